// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the style objects (fonts, borders, StyleInfo, Appearance), the pager, command bar and title settings, and the enumerations.
using System;
using System.Drawing;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum PagerMode { Number, Both }

    public enum PagerPosition { Bottom, Top }

    public enum ButtonType { LinkButton, PushButton }

    /// <summary>Font settings of a cell, row, column, style, pager or title. Unset parts come from the level below.</summary>
    public sealed class SpreadFont
    {
        internal string name;
        internal FontUnit size = FontUnit.Empty;
        internal bool? bold;
        // A font reached through a column range passes every setting on to the fonts of the columns.
        internal SpreadFont[] targets;

        public string Name
        {
            get { return name ?? ""; }
            set { name = value; if (targets != null) foreach (SpreadFont f in targets) f.Name = value; }
        }

        public FontUnit Size
        {
            get { return size; }
            set { size = value; if (targets != null) foreach (SpreadFont f in targets) f.Size = value; }
        }

        public bool Bold
        {
            get { return bold ?? false; }
            set { bold = value; if (targets != null) foreach (SpreadFont f in targets) f.Bold = value; }
        }

        internal void Under(SpreadFont lower)
        {
            if (lower == null) return;
            if (name == null) name = lower.name;
            if (size.IsEmpty) size = lower.size;
            if (bold == null) bold = lower.bold;
        }

        internal void CopyTo(FontInfo font)
        {
            if (name != null) font.Name = name;
            if (!size.IsEmpty) font.Size = size;
            if (bold != null) font.Bold = bold.Value;
        }
    }

    /// <summary>Border colours of a cell or row; an empty colour leaves the grid line.</summary>
    public sealed class Border
    {
        internal Color bottom = Color.Empty, right = Color.Empty;

        public Color BorderColorBottom { get { return bottom; } set { bottom = value; } }

        public Color BorderColorRight { get { return right; } set { right = value; } }
    }

    /// <summary>The style of a cell, row, column, header or sheet. Unset parts come from the level below.</summary>
    public class StyleInfo
    {
        internal Color backColor = Color.Empty, foreColor = Color.Empty;
        internal HorizontalAlign hAlign = HorizontalAlign.NotSet;
        internal VerticalAlign vAlign = VerticalAlign.NotSet;
        internal bool? locked;
        internal ICellType cellType;
        internal SpreadFont font;
        internal Border border;

        public StyleInfo()
        {
        }

        public StyleInfo(StyleInfo style)
        {
            if (style != null) Under(style);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; } }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; } }

        public HorizontalAlign HorizontalAlign { get { return hAlign; } set { hAlign = value; } }

        public VerticalAlign VerticalAlign { get { return vAlign; } set { vAlign = value; } }

        public bool Locked { get { return locked ?? false; } set { locked = value; } }

        public SpreadFont Font { get { return font ?? (font = new SpreadFont()); } }

        internal Border Border { get { return border ?? (border = new Border()); } }

        /// <summary>Fills every part not set here from the given style.</summary>
        internal void Under(StyleInfo lower)
        {
            if (lower == null) return;
            if (backColor.IsEmpty) backColor = lower.backColor;
            if (foreColor.IsEmpty) foreColor = lower.foreColor;
            if (hAlign == HorizontalAlign.NotSet) hAlign = lower.hAlign;
            if (vAlign == VerticalAlign.NotSet) vAlign = lower.vAlign;
            if (locked == null) locked = lower.locked;
            if (cellType == null) cellType = lower.cellType;
            if (lower.font != null) Font.Under(lower.font);
            if (lower.border != null)
            {
                if (Border.bottom.IsEmpty) border.bottom = lower.border.bottom;
                if (border.right.IsEmpty) border.right = lower.border.right;
            }
        }
    }

    /// <summary>The looks handed to a cell type when it paints a cell; the cell is drawn with what it holds afterwards.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
    }

    /// <summary>Cell margins handed to a cell type when it paints a cell.</summary>
    public class Inset
    {
    }

    public class PagerInfo
    {
        private readonly SpreadFont font = new SpreadFont();

        public PagerInfo()
        {
            PageCount = 10;
        }

        public PagerPosition Position { get; set; }

        public PagerMode Mode { get; set; }

        public HorizontalAlign Align { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public SpreadFont Font { get { return font; } }

        /// <summary>How many page links the pager shows at a time.</summary>
        public int PageCount { get; set; }
    }

    public class Background
    {
        public string BackgroundImageUrl { get; set; }
    }

    public class CommandBarInfo
    {
        public CommandBarInfo()
        {
            Visible = true;
        }

        public bool Visible { get; set; }

        public Color BackColor { get; set; }

        public bool ShowPDFButton { get; set; }

        public ButtonType ButtonType { get; set; }

        public Background Background { get; set; }
    }

    public class TitleInfo
    {
        private readonly SpreadFont font = new SpreadFont();

        public Color BackColor { get; set; }

        public SpreadFont Font { get { return font; } }

        public Color ForeColor { get; set; }

        public HorizontalAlign HorizontalAlign { get; set; }

        public VerticalAlign VerticalAlign { get; set; }
    }
}

namespace FarPoint.Web.Spread.Model
{
    public enum MergePolicy { None, Always }

    /// <summary>Cell spans of one part of a sheet (data area, column header or sheet corner).</summary>
    public interface ISheetSpanModel
    {
        void Add(int row, int column, int rowCount, int columnCount);
    }
}
