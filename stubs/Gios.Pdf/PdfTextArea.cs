// Stands in for Gios.Pdf, the Gios PDF library (PdfArea, PdfTextArea, PdfRectangle).
// Written from this program's callers (the salary page's pay slip and salary certificate PDFs): only the members they call.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;

namespace Gios.Pdf
{
    public class PdfArea
    {
        internal readonly double X;
        internal readonly double Y;
        internal readonly double Width;

        public PdfArea(PdfDocument document, double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double Height { get; private set; }

        internal XRect Rect
        {
            get { return new XRect(X, Y, Width, Height); }
        }
    }

    public class PdfTextArea
    {
        readonly XFont font;
        readonly Color color;
        readonly PdfArea area;
        readonly ContentAlignment alignment;
        readonly string text;

        public PdfTextArea(Font font, Color color, PdfArea area, ContentAlignment alignment, string text)
        {
            this.font = Text.ToXFont(font);
            this.color = color;
            this.area = area;
            this.alignment = alignment;
            this.text = text;
        }

        internal void Draw(XGraphics g)
        {
            Text.Draw(g, font, color, area.Rect, alignment, text);
        }
    }

    public class PdfRectangle
    {
        readonly PdfArea area;
        readonly Color color;

        public PdfRectangle(PdfDocument document, PdfArea area, Color color)
        {
            this.area = area;
            this.color = color;
        }

        internal void Draw(XGraphics g)
        {
            g.DrawRectangle(new XPen(XColor.FromArgb(color.ToArgb()), 1), area.Rect);
        }
    }

    // Text is wrapped at spaces to the width of its box (runs of spaces inside a line are kept)
    // and placed in the box by the ContentAlignment.
    static class Text
    {
        internal static XFont ToXFont(Font font)
        {
            return new XFont(font.OriginalFontName ?? font.Name, font.SizeInPoints, font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
        }

        internal static List<string> Lines(XGraphics g, XFont font, double width, string text)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (Match word in Regex.Matches(paragraph, @"\s*\S+|\s+"))
                {
                    if (line.Trim() != "" && g.MeasureString((line + word.Value).TrimEnd(), font).Width > width)
                    {
                        lines.Add(line);
                        line = word.Value.TrimStart();
                    }
                    else
                    {
                        line += word.Value;
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        internal static void Draw(XGraphics g, XFont font, Color color, XRect box, ContentAlignment alignment, string text)
        {
            List<string> lines = Lines(g, font, box.Width, text);
            double lineHeight = font.GetHeight();
            double y = box.Y;
            // Only the middle alignments move the text down here, so a bottom alignment is drawn
            // from the top of the box like a top one, unlike what ContentAlignment names, which is
            // text against the lower edge.
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
            {
                y += (box.Height - lines.Count * lineHeight) / 2;
            }
            XStringFormat format = XStringFormats.TopLeft;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
            {
                format = XStringFormats.TopCenter;
            }
            else if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
            {
                format = XStringFormats.TopRight;
            }
            XBrush brush = new XSolidBrush(XColor.FromArgb(color.ToArgb()));
            foreach (string line in lines)
            {
                g.DrawString(line, font, brush, new XRect(box.X, y, box.Width, lineHeight), format);
                y += lineHeight;
            }
        }
    }
}
