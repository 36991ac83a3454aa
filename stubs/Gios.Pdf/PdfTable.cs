// Stands in for Gios.Pdf, the Gios PDF library (PdfTable, its columns and cells, PdfTablePage, BorderType).
// Written from this program's callers (the salary page's Format 2 salary certificate): only the members they call.
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace Gios.Pdf
{
    // The callers only cast a number to it; every border type draws the whole grid.
    public enum BorderType
    {
    }

    public class PdfTable
    {
        readonly PdfDocument document;
        readonly XFont font;
        readonly double padding;
        readonly PdfCell[,] cells;
        Color borderColor = Color.Black;
        double borderWidth = 1;

        internal PdfTable(PdfDocument document, Font font, int rows, int columns, int cellPadding)
        {
            this.document = document;
            this.font = Text.ToXFont(font);
            padding = cellPadding;
            cells = new PdfCell[rows, columns];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    cells[r, c] = new PdfCell();
                }
            }
            Columns = new PdfColumn[columns];
            for (int c = 0; c < columns; c++)
            {
                Columns[c] = new PdfColumn();
            }
        }

        public PdfColumn[] Columns { get; private set; }

        // The table has no header row drawn; the callers hide it.
        public bool VisibleHeaders { get; set; }

        public void SetBorders(Color color, double width, BorderType type)
        {
            borderColor = color;
            borderWidth = width;
        }

        public PdfCell Cell(int row, int column)
        {
            return cells[row, column];
        }

        // Lays out the rows from the top of the area, as many as fit in its height; the table page's
        // Area is the part of the area the rows take. Column widths share the area's width in
        // proportion to the widths set.
        public PdfTablePage CreateTablePage(PdfArea area)
        {
            double total = 0;
            foreach (PdfColumn column in Columns)
            {
                total += column.Width;
            }
            double[] widths = new double[Columns.Length];
            for (int c = 0; c < Columns.Length; c++)
            {
                widths[c] = area.Width * Columns[c].Width / total;
            }
            List<double> heights = new List<double>();
            double used = 0;
            using (XGraphics measure = XGraphics.CreateMeasureContext(new XSize(area.Width, area.Height), XGraphicsUnit.Point, XPageDirection.Downwards))
            {
                for (int r = 0; r < cells.GetLength(0); r++)
                {
                    int lines = 1;
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        lines = System.Math.Max(lines, Text.Lines(measure, font, widths[c] - 2 * padding, cells[r, c].Content).Count);
                    }
                    double height = lines * font.GetHeight() + 2 * padding;
                    if (used + height > area.Height)
                    {
                        break;
                    }
                    heights.Add(height);
                    used += height;
                }
            }
            return new PdfTablePage(this, new PdfArea(document, area.X, area.Y, area.Width, used), widths, heights);
        }

        internal void Draw(XGraphics g, PdfArea area, double[] widths, List<double> heights)
        {
            XPen pen = new XPen(XColor.FromArgb(borderColor.ToArgb()), borderWidth);
            double y = area.Y;
            for (int r = 0; r < heights.Count; r++)
            {
                double x = area.X;
                for (int c = 0; c < widths.Length; c++)
                {
                    XRect box = new XRect(x, y, widths[c], heights[r]);
                    g.DrawRectangle(pen, box);
                    box.Inflate(-padding, -padding);
                    Text.Draw(g, font, Color.Black, box, cells[r, c].Alignment, cells[r, c].Content);
                    x += widths[c];
                }
                y += heights[r];
            }
        }
    }

    public class PdfColumn
    {
        internal double Width = 1;

        public void SetWidth(double width)
        {
            Width = width;
        }
    }

    public class PdfCell
    {
        internal string Content = "";
        internal ContentAlignment Alignment = ContentAlignment.MiddleLeft;

        public void SetContent(string content)
        {
            Content = content;
        }

        public void SetContentAlignment(ContentAlignment alignment)
        {
            Alignment = alignment;
        }
    }

    public class PdfTablePage
    {
        readonly PdfTable table;
        readonly double[] widths;
        readonly List<double> heights;

        internal PdfTablePage(PdfTable table, PdfArea area, double[] widths, List<double> heights)
        {
            this.table = table;
            Area = area;
            this.widths = widths;
            this.heights = heights;
        }

        public PdfArea Area { get; private set; }

        internal void Draw(XGraphics g)
        {
            table.Draw(g, Area, widths, heights);
        }
    }
}
