// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the sheet model (sheets, cells, rows, columns, headers, sheet corner and spans).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread.Model;

namespace FarPoint.Web.Spread
{
    internal sealed class CellData
    {
        internal object Value;
        internal object Tag;
        internal string Note;
        internal StyleInfo Style;
    }

    /// <summary>Settings of one row or column.</summary>
    internal sealed class AxisInfo
    {
        internal bool Visible = true;
        internal int Size = -1;
        internal MergePolicy Merge;
        internal StyleInfo Style;
    }

    internal sealed class SpanRect
    {
        internal int Row, Column, RowCount, ColumnCount;

        internal bool Contains(int row, int column)
        {
            return row >= Row && row < Row + RowCount && column >= Column && column < Column + ColumnCount;
        }
    }

    internal sealed class SpanList : ISheetSpanModel
    {
        internal readonly List<SpanRect> Items = new List<SpanRect>();

        /// <summary>Joins rowCount x columnCount cells from (row, column); spans it overlaps are removed.</summary>
        public void Add(int row, int column, int rowCount, int columnCount)
        {
            if (row < 0 || column < 0 || rowCount < 1 || columnCount < 1) return;
            Items.RemoveAll(s => s.Row < row + rowCount && row < s.Row + s.RowCount && s.Column < column + columnCount && column < s.Column + s.ColumnCount);
            if (rowCount == 1 && columnCount == 1) return;
            Items.Add(new SpanRect { Row = row, Column = column, RowCount = rowCount, ColumnCount = columnCount });
        }

        internal SpanRect Find(int row, int column)
        {
            foreach (SpanRect s in Items)
                if (s.Contains(row, column)) return s;
            return null;
        }
    }

    internal enum AreaKind { Data, ColumnHeader, SheetCorner }

    /// <summary>The cells of one part of a sheet.</summary>
    internal sealed class Area
    {
        internal readonly SheetView Sheet;
        internal readonly AreaKind Kind;
        internal readonly Dictionary<long, CellData> Cells = new Dictionary<long, CellData>();
        internal readonly SpanList Spans = new SpanList();

        internal Area(SheetView sheet, AreaKind kind)
        {
            Sheet = sheet;
            Kind = kind;
        }

        internal int RowCount { get { return Kind == AreaKind.Data ? Sheet.rowCount : Sheet.headerRowCount; } }

        internal int ColumnCount { get { return Kind == AreaKind.SheetCorner ? Sheet.rowHeaderColumnCount : Sheet.columnCount; } }

        internal Dictionary<int, AxisInfo> RowAxis { get { return Kind == AreaKind.Data ? Sheet.rowInfo : Sheet.headerRowInfo; } }

        internal Dictionary<int, AxisInfo> ColumnAxis { get { return Kind == AreaKind.SheetCorner ? Sheet.rowHeaderColumnInfo : Sheet.columnInfo; } }

        internal static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }

        /// <summary>The cell's data; a cell outside the area keeps nothing (a detached record is handed out when create is set).</summary>
        internal CellData Get(int row, int column, bool create)
        {
            CellData d;
            if (Cells.TryGetValue(Key(row, column), out d)) return d;
            if (!create) return null;
            d = new CellData();
            if (row >= 0 && column >= 0 && row < RowCount && column < ColumnCount) Cells[Key(row, column)] = d;
            return d;
        }

        internal void TrimRows(int count)
        {
            foreach (long k in new List<long>(Cells.Keys))
                if ((int)(k >> 32) >= count) Cells.Remove(k);
            Spans.Items.RemoveAll(s => s.Row >= count);
        }

        internal void TrimColumns(int count)
        {
            foreach (long k in new List<long>(Cells.Keys))
                if ((int)(k & 0xffffffff) >= count) Cells.Remove(k);
            Spans.Items.RemoveAll(s => s.Column >= count);
        }

        internal StyleInfo RowStyle(int row)
        {
            AxisInfo a;
            return RowAxis.TryGetValue(row, out a) ? a.Style : null;
        }

        internal StyleInfo ColumnStyle(int column)
        {
            AxisInfo a;
            return Kind == AreaKind.Data && ColumnAxis.TryGetValue(column, out a) ? a.Style : null;
        }

        /// <summary>The style the cell is drawn with: cell, then row, then column, then the area's default.</summary>
        internal StyleInfo Composite(int row, int column)
        {
            StyleInfo s = new StyleInfo();
            CellData d = Get(row, column, false);
            if (d != null) s.Under(d.Style);
            s.Under(RowStyle(row));
            s.Under(ColumnStyle(column));
            if (Kind == AreaKind.Data) s.Under(Sheet.defaultStyle);
            else if (Kind == AreaKind.ColumnHeader) s.Under(Sheet.columnHeaderStyle);
            else { s.Under(Sheet.sheetCornerStyle); s.Under(Sheet.columnHeaderStyle); }
            return s;
        }

        internal BaseCellType CellTypeAt(int row, int column)
        {
            return (BaseCellType)(Composite(row, column).cellType ?? GeneralCellType.Instance);
        }
    }

    public class SheetView
    {
        internal int rowCount = 3, columnCount = 4, headerRowCount = 1, rowHeaderColumnCount = 1;
        internal readonly Area data, header, corner;
        internal readonly Dictionary<int, AxisInfo> rowInfo = new Dictionary<int, AxisInfo>();
        internal readonly Dictionary<int, AxisInfo> columnInfo = new Dictionary<int, AxisInfo>();
        internal readonly Dictionary<int, AxisInfo> headerRowInfo = new Dictionary<int, AxisInfo>();
        internal readonly Dictionary<int, AxisInfo> rowHeaderColumnInfo = new Dictionary<int, AxisInfo>();
        internal StyleInfo defaultStyle = new StyleInfo();
        internal StyleInfo columnHeaderStyle;
        internal StyleInfo sheetCornerStyle;
        internal int pageIndex;

        public SheetView()
        {
            data = new Area(this, AreaKind.Data);
            header = new Area(this, AreaKind.ColumnHeader);
            corner = new Area(this, AreaKind.SheetCorner);
            PageSize = 10;
            ColumnHeaderVisible = true;
            RowHeaderVisible = true;
            GridLineColor = ColorTranslator.FromHtml("#d0d7e5");
        }

        public Cells Cells { get { return new Cells(data); } }

        public Columns Columns { get { return new Columns(this, columnInfo); } }

        public Rows Rows { get { return new Rows(data); } }

        public ColumnHeader ColumnHeader { get { return new ColumnHeader(this); } }

        public SheetCorner SheetCorner { get { return new SheetCorner(this); } }

        public RowHeader RowHeader { get { return new RowHeader(this); } }

        public ISheetSpanModel SpanModel { get { return data.Spans; } }

        public ISheetSpanModel ColumnHeaderSpanModel { get { return header.Spans; } }

        public ISheetSpanModel SheetCornerSpanModel { get { return corner.Spans; } }

        /// <summary>Rows of the data area. Lowering it drops the rows past the new count.</summary>
        public int RowCount
        {
            get { return rowCount; }
            set
            {
                if (value < 0) value = 0;
                if (value < rowCount)
                {
                    data.TrimRows(value);
                    TrimAxis(rowInfo, value);
                }
                rowCount = value;
            }
        }

        /// <summary>Columns of the data area and column header. Lowering it drops the columns past the new count.</summary>
        public int ColumnCount
        {
            get { return columnCount; }
            set
            {
                if (value < 0) value = 0;
                if (value < columnCount)
                {
                    data.TrimColumns(value);
                    header.TrimColumns(value);
                    TrimAxis(columnInfo, value);
                }
                columnCount = value;
            }
        }

        internal void SetHeaderRowCount(int value)
        {
            if (value < 0) value = 0;
            if (value < headerRowCount)
            {
                header.TrimRows(value);
                corner.TrimRows(value);
                TrimAxis(headerRowInfo, value);
            }
            headerRowCount = value;
        }

        private static void TrimAxis(Dictionary<int, AxisInfo> axis, int count)
        {
            foreach (int i in new List<int>(axis.Keys))
                if (i >= count) axis.Remove(i);
        }

        /// <summary>Rows a page of the grid shows.</summary>
        public int PageSize { get; set; }

        /// <summary>Any edit in the sheet posts the page back at once.</summary>
        public bool AutoPostBack { get; set; }

        /// <summary>
        /// The name is kept but never shown, and only the active sheet is drawn, with no tabs to
        /// switch sheets; the real control can show sheet names on tabs when it holds several
        /// sheets.
        /// </summary>
        public string SheetName { get; set; }

        public bool AllowTableCorner { get; set; }

        public bool ColumnHeaderVisible { get; set; }

        public bool RowHeaderVisible { get; set; }

        public Color GridLineColor { get; set; }

        /// <summary>
        /// This colour is stored but never drawn, because this stub marks no selection; the real
        /// control paints selected cells with it.
        /// </summary>
        public Color SelectionBackColor { get; set; }

        public string DesignString { get; set; }

        public int EditTemplateColumnCount { get; set; }

        /// <summary>
        /// This text is stored but never shown, because this stub draws no group bar; the real
        /// control shows it in the group bar when grouping is on.
        /// </summary>
        public string GroupBarText { get; set; }

        public StyleInfo DefaultStyle
        {
            get { return defaultStyle; }
            set { defaultStyle = value ?? new StyleInfo(); }
        }

        public StyleInfo SheetCornerStyle
        {
            get { return sheetCornerStyle ?? (sheetCornerStyle = new StyleInfo()); }
            set { sheetCornerStyle = value; }
        }

        /// <summary>The cell last changed or clicked in the browser.</summary>
        public int ActiveRow { get; set; }

        public int ActiveColumn { get; set; }

        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            data.Spans.Add(row, column, rowCount, columnCount);
        }

        public void SetColumnWidth(int column, int width)
        {
            Columns[column].Width = width;
        }

        /// <summary>Always: touching cells of the column with the same text are shown as one cell.</summary>
        public void SetColumnMerge(int column, MergePolicy policy)
        {
            // Only Always is read when the grid is drawn, so any other policy, Restricted
            // included, leaves the column unmerged; the real control also merges under Restricted,
            // within the runs merged in the column to its left.
            Axis(columnInfo, column).Merge = policy;
        }

        internal static AxisInfo Axis(Dictionary<int, AxisInfo> axis, int index)
        {
            AxisInfo a;
            if (!axis.TryGetValue(index, out a)) axis[index] = a = new AxisInfo();
            return a;
        }

        internal static bool IsVisible(Dictionary<int, AxisInfo> axis, int index)
        {
            AxisInfo a;
            return !axis.TryGetValue(index, out a) || a.Visible;
        }
    }

    public class SheetViewCollection
    {
        private readonly List<SheetView> sheets = new List<SheetView>();

        public SheetView this[int index] { get { return sheets[index]; } }

        public int Count { get { return sheets.Count; } }

        public void Add(SheetView sheet)
        {
            sheets.Add(sheet);
        }
    }

    public sealed class Cells
    {
        private readonly Area area;

        internal Cells(Area area)
        {
            this.area = area;
        }

        public Cell this[int row, int column] { get { return new Cell(area, row, column); } }
    }

    /// <summary>One cell. Cells outside the rows and columns of their part keep nothing set on them.</summary>
    public sealed class Cell
    {
        private readonly Area area;
        private readonly int row, column;

        internal Cell(Area area, int row, int column)
        {
            this.area = area;
            this.row = row;
            this.column = column;
        }

        private StyleInfo Style
        {
            get
            {
                CellData d = area.Get(row, column, true);
                return d.Style ?? (d.Style = new StyleInfo());
            }
        }

        private StyleInfo OwnStyle
        {
            get
            {
                CellData d = area.Get(row, column, false);
                return d == null ? null : d.Style;
            }
        }

        public object Value
        {
            get { CellData d = area.Get(row, column, false); return d == null ? null : d.Value; }
            set { area.Get(row, column, true).Value = value; }
        }

        /// <summary>The value as the cell type formats it; set, it is parsed by the cell type into the value.</summary>
        public string Text
        {
            get { return area.CellTypeAt(row, column).Format(Value); }
            set { area.Get(row, column, true).Value = value == null ? null : area.CellTypeAt(row, column).Parse(value); }
        }

        public object Tag
        {
            get { CellData d = area.Get(row, column, false); return d == null ? null : d.Tag; }
            set { area.Get(row, column, true).Tag = value; }
        }

        /// <summary>
        /// The note is only stored and is never drawn; the real control marks a cell that has a
        /// note and can show the note in the browser.
        /// </summary>
        public string Note
        {
            get { CellData d = area.Get(row, column, false); return d == null ? null : d.Note; }
            set { area.Get(row, column, true).Note = value; }
        }

        public ICellType CellType
        {
            get { StyleInfo s = OwnStyle; return s == null ? null : s.cellType; }
            set { Style.cellType = value; }
        }

        /// <summary>A locked cell cannot be edited in the browser (cell, then row, then column, then sheet default).</summary>
        public bool Locked
        {
            get { return area.Composite(row, column).Locked; }
            set { Style.Locked = value; }
        }

        public SpreadFont Font { get { return Style.Font; } }

        public Color BackColor { get { return Style.BackColor; } set { Style.BackColor = value; } }

        public HorizontalAlign HorizontalAlign { get { return Style.HorizontalAlign; } set { Style.HorizontalAlign = value; } }

        public VerticalAlign VerticalAlign { get { return Style.VerticalAlign; } set { Style.VerticalAlign = value; } }

        public Border Border { get { return Style.Border; } }

        /// <summary>The column the cell is in (the row header column for sheet corner cells).</summary>
        public Column Column { get { return new Column(area.Sheet, area.ColumnAxis, column, column); } }
    }

    public sealed class Columns
    {
        private readonly SheetView sheet;
        private readonly Dictionary<int, AxisInfo> axis;

        internal Columns(SheetView sheet, Dictionary<int, AxisInfo> axis)
        {
            this.sheet = sheet;
            this.axis = axis;
        }

        public Column this[int column] { get { return new Column(sheet, axis, column, column); } }

        /// <summary>The columns from first to last, both included.</summary>
        public Column this[int first, int last] { get { return new Column(sheet, axis, first, last); } }
    }

    /// <summary>One column, or a range of columns whose settings are set together.</summary>
    public sealed class Column
    {
        private readonly SheetView sheet;
        private readonly Dictionary<int, AxisInfo> axis;
        private readonly int first, last;

        internal Column(SheetView sheet, Dictionary<int, AxisInfo> axis, int first, int last)
        {
            this.sheet = sheet;
            this.axis = axis;
            this.first = Math.Min(first, last);
            this.last = Math.Max(first, last);
        }

        private AxisInfo Info(int i)
        {
            return SheetView.Axis(axis, i);
        }

        private StyleInfo Style(int i)
        {
            AxisInfo a = Info(i);
            return a.Style ?? (a.Style = new StyleInfo());
        }

        private IEnumerable<int> Range()
        {
            for (int i = Math.Max(first, 0); i <= last; i++) yield return i;
        }

        public bool Visible
        {
            get { return SheetView.IsVisible(axis, first); }
            set { foreach (int i in Range()) Info(i).Visible = value; }
        }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get { AxisInfo a; return axis.TryGetValue(first, out a) && a.Size >= 0 ? a.Size : (axis == sheet.columnInfo ? 100 : 40); }
            set { foreach (int i in Range()) Info(i).Size = value; }
        }

        public SpreadFont Font
        {
            get
            {
                if (first == last) return Style(first).Font;
                List<SpreadFont> fonts = new List<SpreadFont>();
                foreach (int i in Range()) fonts.Add(Style(i).Font);
                return new SpreadFont { targets = fonts.ToArray() };
            }
        }

        public HorizontalAlign HorizontalAlign
        {
            get { return Style(first).HorizontalAlign; }
            set { foreach (int i in Range()) Style(i).HorizontalAlign = value; }
        }

        public VerticalAlign VerticalAlign
        {
            get { return Style(first).VerticalAlign; }
            set { foreach (int i in Range()) Style(i).VerticalAlign = value; }
        }

        public bool Locked
        {
            get { return Style(first).Locked; }
            set { foreach (int i in Range()) Style(i).Locked = value; }
        }

        public Color BackColor
        {
            get { return Style(first).BackColor; }
            set { foreach (int i in Range()) Style(i).BackColor = value; }
        }

        public ICellType CellType
        {
            get { return Style(first).cellType; }
            set { foreach (int i in Range()) Style(i).cellType = value; }
        }
    }

    public sealed class Rows
    {
        private readonly Area area;

        internal Rows(Area area)
        {
            this.area = area;
        }

        public Row this[int row] { get { return new Row(area, row); } }

        public int Count
        {
            get { return area.RowCount; }
            set
            {
                if (area.Kind == AreaKind.Data) area.Sheet.RowCount = value;
                else area.Sheet.SetHeaderRowCount(value);
            }
        }
    }

    public sealed class Row
    {
        private readonly Area area;
        private readonly int row;

        internal Row(Area area, int row)
        {
            this.area = area;
            this.row = row;
        }

        private AxisInfo Info { get { return SheetView.Axis(area.RowAxis, row); } }

        private StyleInfo Style
        {
            get { AxisInfo a = Info; return a.Style ?? (a.Style = new StyleInfo()); }
        }

        public bool Visible
        {
            get { return SheetView.IsVisible(area.RowAxis, row); }
            set { Info.Visible = value; }
        }

        /// <summary>Height in pixels.</summary>
        public int Height
        {
            get { AxisInfo a; return area.RowAxis.TryGetValue(row, out a) && a.Size >= 0 ? a.Size : 22; }
            set { Info.Size = value; }
        }

        public SpreadFont Font { get { return Style.Font; } }

        public HorizontalAlign HorizontalAlign { get { return Style.HorizontalAlign; } set { Style.HorizontalAlign = value; } }

        public Color BackColor { get { return Style.BackColor; } set { Style.BackColor = value; } }

        public Border Border { get { return Style.Border; } }
    }

    public sealed class ColumnHeader
    {
        private readonly SheetView sheet;

        internal ColumnHeader(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cells Cells { get { return new Cells(sheet.header); } }

        public Rows Rows { get { return new Rows(sheet.header); } }

        /// <summary>Rows of the column header; the sheet corner has the same rows.</summary>
        public int RowCount { get { return sheet.headerRowCount; } set { sheet.SetHeaderRowCount(value); } }

        public bool Visible { get { return sheet.ColumnHeaderVisible; } set { sheet.ColumnHeaderVisible = value; } }

        public StyleInfo DefaultStyle
        {
            get { return sheet.columnHeaderStyle ?? (sheet.columnHeaderStyle = new StyleInfo()); }
            set { sheet.columnHeaderStyle = value; }
        }
    }

    public sealed class SheetCorner
    {
        private readonly SheetView sheet;

        internal SheetCorner(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cells Cells { get { return new Cells(sheet.corner); } }

        /// <summary>The row header columns, which the sheet corner sits above.</summary>
        public Columns Columns { get { return new Columns(sheet, sheet.rowHeaderColumnInfo); } }

        /// <summary>Rows of the sheet corner; the column header has the same rows.</summary>
        public int RowCount { get { return sheet.headerRowCount; } set { sheet.SetHeaderRowCount(value); } }
    }

    public sealed class RowHeader
    {
        private readonly SheetView sheet;

        internal RowHeader(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public bool Visible { get { return sheet.RowHeaderVisible; } set { sheet.RowHeaderVisible = value; } }
    }
}
