// Stands in for Gios.Pdf, the Gios PDF library (PdfDocumentFormat, PdfDocument, PdfPage).
// Written from this program's callers (the salary page's pay slip and salary certificate PDFs): only the members they call.
// The drawing is handed on to PDFsharp; areas are in points from the top-left corner of the page.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Gios.Pdf
{
    public class PdfDocumentFormat
    {
        internal double Width;
        internal double Height;

        public static PdfDocumentFormat InCentimeters(double width, double height)
        {
            return new PdfDocumentFormat { Width = width * 72 / 2.54, Height = height * 72 / 2.54 };
        }
    }

    public class PdfDocument
    {
        internal readonly PdfDocumentFormat Format;
        internal readonly PdfSharp.Pdf.PdfDocument Output = new PdfSharp.Pdf.PdfDocument();

        static PdfDocument()
        {
            GlobalFontSettings.FontResolver = new InstalledFontResolver();
        }

        public PdfDocument(PdfDocumentFormat format)
        {
            Format = format;
        }

        public PdfPage NewPage()
        {
            return new PdfPage(this);
        }

        public PdfImage NewImage(string path)
        {
            return new PdfImage(XImage.FromFile(path));
        }

        public PdfTable NewTable(Font font, int rows, int columns, int cellPadding)
        {
            return new PdfTable(this, font, rows, columns, cellPadding);
        }

        public void SaveToFile(string path)
        {
            Output.Save(path);
        }
    }

    // A page collects what is added to it and goes into the document only when SaveToDocument is called.
    public class PdfPage
    {
        readonly PdfDocument document;
        readonly List<System.Action<XGraphics>> drawings = new List<System.Action<XGraphics>>();

        internal PdfPage(PdfDocument document)
        {
            this.document = document;
        }

        public void Add(PdfTextArea textArea)
        {
            drawings.Add(textArea.Draw);
        }

        public void Add(PdfRectangle rectangle)
        {
            drawings.Add(rectangle.Draw);
        }

        public void Add(PdfTablePage tablePage)
        {
            drawings.Add(tablePage.Draw);
        }

        // The image is placed with its top-left corner at (x, y), its size its pixels at the given dots per inch.
        public void Add(PdfImage image, double x, double y, double dpi)
        {
            drawings.Add(g => g.DrawImage(image.Image, x, y, image.Image.PixelWidth * 72 / dpi, image.Image.PixelHeight * 72 / dpi));
        }

        public void SaveToDocument()
        {
            PdfSharp.Pdf.PdfPage page = document.Output.AddPage();
            page.Width = XUnit.FromPoint(document.Format.Width);
            page.Height = XUnit.FromPoint(document.Format.Height);
            using (XGraphics g = XGraphics.FromPdfPage(page))
            {
                foreach (System.Action<XGraphics> draw in drawings)
                {
                    draw(g);
                }
            }
        }
    }

    public class PdfImage
    {
        internal readonly XImage Image;

        internal PdfImage(XImage image)
        {
            Image = image;
        }
    }

    // The callers' font, Book Antiqua, is taken from DejaVu Serif of Debian's fonts-dejavu-core.
    class InstalledFontResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("DejaVuSerif" + (isBold ? "-Bold" : ""));
        }

        public byte[] GetFont(string faceName)
        {
            return System.IO.File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
        }
    }
}
