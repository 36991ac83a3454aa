// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the grid control. It draws the active sheet as an HTML table, keeps its sheets in view state and
// takes back the cells edited in the browser.
//
// Posted fields: each editable cell of the shown page is an input named {UniqueID}$r{row}c{column}
// (text box, or check box posting "on" when ticked); a hidden field named {UniqueID} lists the check box
// cells shown as "row,column;row,column". Postback arguments (__EVENTTARGET = UniqueID):
// "Cell,{row},{column}" a click or change in an AutoPostBack cell, "Page,{index}" a pager link (index from 0),
// "Update" and "Cancel" the command bar buttons.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread.Model;

namespace FarPoint.Web.Spread
{
    public class FpSpread : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private readonly SheetViewCollection sheets = new SheetViewCollection();
        private readonly PagerInfo pager = new PagerInfo();
        private readonly CommandBarInfo commandBar = new CommandBarInfo();
        private readonly TitleInfo titleInfo = new TitleInfo();

        private sealed class Change
        {
            internal int Row, Column;
            internal bool CheckBox, Checked;
            internal string Text;
        }

        // Edits posted by the browser, kept until SaveChanges or the change events.
        private List<Change> pending = new List<Change>();
        private bool postLoaded;
        private int clickedRow = -1, clickedColumn = -1;

        public FpSpread()
            : base(HtmlTextWriterTag.Div)
        {
        }

        public SheetViewCollection Sheets { get { return sheets; } }

        public int ActiveSheetViewIndex { get; set; }

        public SheetView ActiveSheetView
        {
            get { return ActiveSheetViewIndex >= 0 && ActiveSheetViewIndex < sheets.Count ? sheets[ActiveSheetViewIndex] : null; }
        }

        public PagerInfo Pager { get { return pager; } }

        public CommandBarInfo CommandBar { get { return commandBar; } }

        /// <summary>
        /// TitleInfo is kept here but never drawn, so no title shows above the grid; the real
        /// control renders a title bar when the title is made visible.
        /// </summary>
        public TitleInfo TitleInfo { get { return titleInfo; } }

        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }

        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }

        /// <summary>
        /// This setting is stored but not read when drawing, so headers are never highlighted; the
        /// real control highlights the headers of the selected cells when it is set.
        /// </summary>
        public bool ShowHeaderSelection { get; set; }

        /// <summary>An AutoPostBack check box cell was clicked.</summary>
        public event SpreadCommandEventHandler ButtonCommand;

        /// <summary>Cells of a row were changed in the browser; raised once a changed row, after the changes are kept.</summary>
        public event SpreadCommandEventHandler UpdateCommand;

        /// <summary>Puts the edits posted by the browser into the cells of the active sheet.</summary>
        public void SaveChanges()
        {
            SheetView sheet = ActiveSheetView;
            List<Change> changes = pending;
            pending = new List<Change>();
            if (sheet == null) return;
            foreach (Change c in changes)
            {
                Cell cell = sheet.Cells[c.Row, c.Column];
                if (c.CheckBox) cell.Value = c.Checked;
                else cell.Text = c.Text;
                sheet.ActiveRow = c.Row;
                sheet.ActiveColumn = c.Column;
            }
        }

        // ---- view state ----

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), SpreadState.Save(this));
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(p.First);
            string state = p.Second as string;
            if (state != null) SpreadState.Load(this, state);
        }

        // ---- postback ----

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (postLoaded) return false;
            string shown = postCollection[UniqueID];
            SheetView sheet = ActiveSheetView;
            if (shown == null || sheet == null) return false;
            postLoaded = true;
            string argument = postCollection["__EVENTARGUMENT"];
            if (postCollection["__EVENTTARGET"] == UniqueID && argument != null)
            {
                if (argument == "Cancel") return false;
                string[] parts = argument.Split(',');
                if (parts.Length == 3 && parts[0] == "Cell")
                {
                    int.TryParse(parts[1], out clickedRow);
                    int.TryParse(parts[2], out clickedColumn);
                }
            }
            string prefix = UniqueID + "$r";
            HashSet<long> checkBoxes = new HashSet<long>();
            foreach (string item in shown.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] rc = item.Split(',');
                int row, column;
                if (rc.Length != 2 || !int.TryParse(rc[0], out row) || !int.TryParse(rc[1], out column)) continue;
                checkBoxes.Add(Area.Key(row, column));
                if (!Editable(sheet, row, column) || !(sheet.data.CellTypeAt(row, column) is CheckBoxCellType)) continue;
                bool ticked = postCollection[prefix + row + "c" + column] != null;
                if (ticked != CheckBoxCellType.IsChecked(sheet.Cells[row, column].Value))
                    pending.Add(new Change { Row = row, Column = column, CheckBox = true, Checked = ticked });
            }
            foreach (string key in postCollection.AllKeys)
            {
                if (key == null || !key.StartsWith(prefix, StringComparison.Ordinal)) continue;
                string rest = key.Substring(prefix.Length);
                int c = rest.IndexOf('c');
                int row, column;
                if (c < 1 || !int.TryParse(rest.Substring(0, c), out row) || !int.TryParse(rest.Substring(c + 1), out column)) continue;
                if (checkBoxes.Contains(Area.Key(row, column)) || !Editable(sheet, row, column)) continue;
                BaseCellType type = sheet.data.CellTypeAt(row, column);
                if (type.IsCheckBox || type is ImageCellType) continue;
                string text = postCollection[key];
                if (text != sheet.Cells[row, column].Text.Replace("\r", "").Replace("\n", ""))
                    pending.Add(new Change { Row = row, Column = column, Text = text });
            }
            return pending.Count > 0;
        }

        private static bool Editable(SheetView sheet, int row, int column)
        {
            return row >= 0 && column >= 0 && row < sheet.RowCount && column < sheet.ColumnCount && !sheet.data.Composite(row, column).Locked;
        }

        public void RaisePostDataChangedEvent()
        {
            SheetView sheet = ActiveSheetView;
            List<Change> changes = pending;
            SaveChanges();
            if (sheet == null) return;
            // One UpdateCommand a changed row; the clicked cell's row comes last and names the clicked cell.
            List<int> rows = new List<int>();
            Dictionary<int, int> lastColumn = new Dictionary<int, int>();
            foreach (Change c in changes)
            {
                if (!lastColumn.ContainsKey(c.Row)) rows.Add(c.Row);
                lastColumn[c.Row] = c.Column;
            }
            rows.Sort();
            if (rows.Remove(clickedRow))
            {
                rows.Add(clickedRow);
                lastColumn[clickedRow] = clickedColumn;
            }
            foreach (int row in rows)
            {
                sheet.ActiveRow = row;
                sheet.ActiveColumn = lastColumn[row];
                if (UpdateCommand != null) UpdateCommand(this, new SpreadCommandEventArgs("Update", row));
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            SheetView sheet = ActiveSheetView;
            if (sheet == null || eventArgument == null) return;
            string[] parts = eventArgument.Split(',');
            int row, column;
            if (parts.Length == 2 && parts[0] == "Page" && int.TryParse(parts[1], out row))
            {
                sheet.pageIndex = Math.Max(0, row);
            }
            else if (parts.Length == 3 && parts[0] == "Cell" && int.TryParse(parts[1], out row) && int.TryParse(parts[2], out column))
            {
                sheet.ActiveRow = row;
                sheet.ActiveColumn = column;
                CheckBoxCellType check = row >= 0 && column >= 0 && row < sheet.RowCount && column < sheet.ColumnCount ? sheet.data.CellTypeAt(row, column) as CheckBoxCellType : null;
                if (check != null && check.AutoPostBack && ButtonCommand != null)
                    ButtonCommand(this, new SpreadCommandEventArgs("", new Point(row, column)));
            }
        }

        // ---- rendering ----

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.RegisterRequiresPostBack(this);
                Page.ClientScript.GetPostBackEventReference(this, "");
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("overflow-x", Overflow(HorizontalScrollBarPolicy));
            writer.AddStyleAttribute("overflow-y", Overflow(VerticalScrollBarPolicy));
        }

        private static string Overflow(ScrollBarPolicy policy)
        {
            return policy == ScrollBarPolicy.Always ? "scroll" : policy == ScrollBarPolicy.Never ? "hidden" : "auto";
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            SheetView sheet = ActiveSheetView;
            if (sheet == null) return;
            int pageSize = sheet.PageSize;
            int pages = pageSize > 0 && sheet.RowCount > pageSize ? (sheet.RowCount + pageSize - 1) / pageSize : 1;
            if (sheet.pageIndex >= pages) sheet.pageIndex = pages - 1;
            if (sheet.pageIndex < 0) sheet.pageIndex = 0;
            int firstRow = pages > 1 ? sheet.pageIndex * pageSize : 0;
            int endRow = pages > 1 ? Math.Min(sheet.RowCount, firstRow + pageSize) : sheet.RowCount;

            StringBuilder checkBoxes = new StringBuilder();
            Table table = BuildTable(sheet, firstRow, endRow, checkBoxes);

            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, checkBoxes.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            if (pages > 1 && Pager.Position != PagerPosition.Bottom) RenderPager(writer, sheet, pages);
            table.RenderControl(writer);
            if (pages > 1 && Pager.Position != PagerPosition.Top) RenderPager(writer, sheet, pages);
            if (CommandBar.Visible) RenderCommandBar(writer);
        }

        private Table BuildTable(SheetView sheet, int firstRow, int endRow, StringBuilder checkBoxes)
        {
            Table table = new Table();
            table.CellSpacing = 0;
            table.CellPadding = 2;

            List<int> columns = new List<int>();
            for (int c = 0; c < sheet.ColumnCount; c++)
                if (SheetView.IsVisible(sheet.columnInfo, c)) columns.Add(c);
            List<int> headerColumns = new List<int>();
            if (sheet.RowHeaderVisible)
                for (int c = 0; c < sheet.rowHeaderColumnCount; c++)
                    if (SheetView.IsVisible(sheet.rowHeaderColumnInfo, c)) headerColumns.Add(c);
            List<int> headerRows = new List<int>();
            if (sheet.ColumnHeaderVisible)
                for (int r = 0; r < sheet.headerRowCount; r++)
                    if (SheetView.IsVisible(sheet.headerRowInfo, r)) headerRows.Add(r);
            List<int> rows = new List<int>();
            for (int r = firstRow; r < endRow; r++)
                if (SheetView.IsVisible(sheet.rowInfo, r)) rows.Add(r);

            foreach (int r in headerRows)
            {
                TableRow tr = new TableRow();
                foreach (int c in headerColumns)
                    AddCell(tr, sheet, sheet.corner, r, c, headerRows, headerColumns, 0, null);
                foreach (int c in columns)
                    AddCell(tr, sheet, sheet.header, r, c, headerRows, columns, 0, null);
                table.Rows.Add(tr);
            }

            Dictionary<long, int> merged = MergedCells(sheet, rows, columns);
            foreach (int r in rows)
            {
                TableRow tr = new TableRow();
                AxisInfo info;
                if (sheet.rowInfo.TryGetValue(r, out info) && info.Size >= 0) tr.Height = Unit.Pixel(info.Size);
                foreach (int c in headerColumns)
                {
                    TableHeaderCell th = new TableHeaderCell();
                    th.Text = (r + 1).ToString(CultureInfo.InvariantCulture);
                    GridLines(th, sheet, null);
                    StyleInfo hs = new StyleInfo(sheet.columnHeaderStyle);
                    Paint(th, hs);
                    tr.Cells.Add(th);
                }
                foreach (int c in columns)
                {
                    int mergeSpan;
                    if (merged.TryGetValue(Area.Key(r, c), out mergeSpan))
                    {
                        if (mergeSpan > 0) AddCell(tr, sheet, sheet.data, r, c, rows, columns, mergeSpan, checkBoxes);
                        continue;
                    }
                    AddCell(tr, sheet, sheet.data, r, c, rows, columns, 0, checkBoxes);
                }
                table.Rows.Add(tr);
            }
            return table;
        }

        /// <summary>Cells of merged columns: a positive number is the rows the first cell of a run covers, 0 a covered cell.</summary>
        private static Dictionary<long, int> MergedCells(SheetView sheet, List<int> rows, List<int> columns)
        {
            Dictionary<long, int> merged = new Dictionary<long, int>();
            foreach (int c in columns)
            {
                AxisInfo info;
                if (!sheet.columnInfo.TryGetValue(c, out info) || info.Merge != MergePolicy.Always) continue;
                int start = -1;
                string text = null;
                for (int i = 0; i <= rows.Count; i++)
                {
                    bool spanned = i < rows.Count && sheet.data.Spans.Find(rows[i], c) != null;
                    string t = i < rows.Count && !spanned ? sheet.Cells[rows[i], c].Text : null;
                    if (start >= 0 && t != null && t == text) continue;
                    if (start >= 0 && i - start > 1)
                    {
                        merged[Area.Key(rows[start], c)] = i - start;
                        for (int k = start + 1; k < i; k++) merged[Area.Key(rows[k], c)] = 0;
                    }
                    start = t != null ? i : -1;
                    text = t;
                }
            }
            return merged;
        }

        private void AddCell(TableRow tr, SheetView sheet, Area area, int r, int c, List<int> rows, List<int> columns, int mergeSpan, StringBuilder checkBoxes)
        {
            int row = r, column = c, rowSpan = 1, columnSpan = 1;
            SpanRect span = area.Spans.Find(r, c);
            if (span != null)
            {
                int firstRow = -1, firstColumn = -1;
                rowSpan = 0;
                columnSpan = 0;
                foreach (int x in rows)
                    if (x >= span.Row && x < span.Row + span.RowCount) { if (firstRow < 0) firstRow = x; rowSpan++; }
                foreach (int x in columns)
                    if (x >= span.Column && x < span.Column + span.ColumnCount) { if (firstColumn < 0) firstColumn = x; columnSpan++; }
                if (firstRow != r || firstColumn != c) return;
                row = span.Row;
                column = span.Column;
            }
            else if (mergeSpan > 0)
            {
                rowSpan = mergeSpan;
            }

            TableCell cell = area.Kind == AreaKind.Data ? new TableCell() : new TableHeaderCell();
            if (rowSpan > 1) cell.RowSpan = rowSpan;
            if (columnSpan > 1) cell.ColumnSpan = columnSpan;
            else
            {
                AxisInfo info;
                Dictionary<int, AxisInfo> axis = area.ColumnAxis;
                int width = axis.TryGetValue(column, out info) && info.Size >= 0 ? info.Size : (area.Kind == AreaKind.SheetCorner ? 40 : 100);
                cell.Width = Unit.Pixel(width);
            }

            StyleInfo style = area.Composite(row, column);
            CellData data = area.Get(row, column, false);
            object value = data == null ? null : data.Value;
            Appearance appearance = new Appearance { BackColor = style.backColor };

            if (area.Kind == AreaKind.Data)
            {
                BaseCellType type = (BaseCellType)(style.cellType ?? GeneralCellType.Instance);
                bool editable = !style.Locked && mergeSpan == 0 && row < sheet.RowCount && column < sheet.ColumnCount;
                cell.Controls.Add(type.Paint(new CellPaint
                {
                    Spread = this, Sheet = sheet, Row = row, Column = column, Name = UniqueID + "$r" + row + "c" + column,
                    Parent = cell, Style = appearance, Value = value, Editable = editable
                }));
                if (editable && type.IsCheckBox) checkBoxes.Append(row).Append(',').Append(column).Append(';');
            }
            else
            {
                // A column header cell given nothing shows the column's letter in the last header row.
                string text = value == null && area.Kind == AreaKind.ColumnHeader && row == sheet.headerRowCount - 1 && span == null
                    ? ColumnLabel(column) : Convert.ToString(value) ?? "";
                cell.Text = text.Length == 0 ? "&nbsp;" : HttpUtility.HtmlEncode(text);
            }

            style.backColor = appearance.BackColor;
            GridLines(cell, sheet, style.border);
            Paint(cell, style);
            tr.Cells.Add(cell);
        }

        private static void GridLines(TableCell cell, SheetView sheet, Border border)
        {
            cell.Style["border"] = "1px solid " + ColorTranslator.ToHtml(sheet.GridLineColor);
            if (border != null && !border.bottom.IsEmpty) cell.Style["border-bottom-color"] = ColorTranslator.ToHtml(border.bottom);
            if (border != null && !border.right.IsEmpty) cell.Style["border-right-color"] = ColorTranslator.ToHtml(border.right);
        }

        private static void Paint(TableCell cell, StyleInfo style)
        {
            if (!style.backColor.IsEmpty) cell.BackColor = style.backColor;
            else if (cell is TableHeaderCell) cell.BackColor = ColorTranslator.FromHtml("#e4ecf7");
            if (!style.foreColor.IsEmpty) cell.ForeColor = style.foreColor;
            if (style.hAlign != HorizontalAlign.NotSet) cell.HorizontalAlign = style.hAlign;
            if (style.vAlign != VerticalAlign.NotSet) cell.VerticalAlign = style.vAlign;
            if (style.font != null) style.font.CopyTo(cell.Font);
        }

        /// <summary>A, B, ... Z, AA, AB, ...</summary>
        private static string ColumnLabel(int column)
        {
            string label = "";
            for (int n = column + 1; n > 0; n = (n - 1) / 26)
                label = (char)('A' + (n - 1) % 26) + label;
            return label;
        }

        private void RenderPager(HtmlTextWriter writer, SheetView sheet, int pages)
        {
            if (!Pager.BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(Pager.BackColor));
            if (!Pager.ForeColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(Pager.ForeColor));
            if (Pager.Align != HorizontalAlign.NotSet) writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, Pager.Align.ToString().ToLowerInvariant());
            FontStyle(writer, Pager.Font);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            int count = Math.Max(1, Pager.PageCount);
            int first = sheet.pageIndex / count * count;
            int last = Math.Min(pages, first + count);
            // Page numbers are written in every mode here, so NextPrev mode still lists them
            // between the arrows; the real pager shows only the previous and next links in that
            // mode.
            bool nextPrev = Pager.Mode != PagerMode.Number;
            if (nextPrev && sheet.pageIndex > 0) PagerLink(writer, sheet.pageIndex - 1, "&lt;");
            if (first > 0) PagerLink(writer, first - 1, "...");
            for (int p = first; p < last; p++)
            {
                if (p == sheet.pageIndex)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.B);
                    writer.Write(p + 1);
                    writer.RenderEndTag();
                    writer.Write(" ");
                }
                else PagerLink(writer, p, (p + 1).ToString(CultureInfo.InvariantCulture));
            }
            if (last < pages) PagerLink(writer, last, "...");
            if (nextPrev && sheet.pageIndex < pages - 1) PagerLink(writer, sheet.pageIndex + 1, "&gt;");
            writer.RenderEndTag();
        }

        private void PagerLink(HtmlTextWriter writer, int page, string html)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page != null ? Page.ClientScript.GetPostBackClientHyperlink(this, "Page," + page) : "#");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Color, "inherit");
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.Write(html);
            writer.RenderEndTag();
            writer.Write(" ");
        }

        private static void FontStyle(HtmlTextWriter writer, SpreadFont font)
        {
            if (font.name != null) writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, font.name);
            if (!font.size.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.size.ToString(CultureInfo.InvariantCulture));
            if (font.bold != null) writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, font.bold.Value ? "bold" : "normal");
        }

        private void RenderCommandBar(HtmlTextWriter writer)
        {
            if (!CommandBar.BackColor.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(CommandBar.BackColor));
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Only Update and Cancel are drawn, so this command bar has no other buttons; the real
            // command bar also offers buttons such as copy, cut and paste.
            foreach (string command in new[] { "Update", "Cancel" })
            {
                string script = Page != null ? Page.ClientScript.GetPostBackEventReference(this, command) : "";
                if (CommandBar.ButtonType == ButtonType.PushButton)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, command);
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                }
                else
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script + ";return false;");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write(command);
                }
                writer.RenderEndTag();
                writer.Write(" ");
            }
            writer.RenderEndTag();
        }
    }
}
