// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the cell types, which paint a cell as text, text box, check box or image.
using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    public interface ICellType
    {
        Control PaintCell(string id, TableCell parent, Appearance style, Inset margin, object val, bool ul);
    }

    /// <summary>What the grid knows about a cell it is drawing.</summary>
    internal sealed class CellPaint
    {
        internal FpSpread Spread;
        internal SheetView Sheet;
        internal int Row, Column;
        internal string Name;          // {UniqueID}$r{row}c{col}, the name of the cell's input
        internal TableCell Parent;
        internal Appearance Style;
        internal object Value;
        internal bool Editable;        // unlocked data cell shown with its input

        internal string PostBack(string argument)
        {
            return Spread.Page != null ? Spread.Page.ClientScript.GetPostBackEventReference(Spread, argument) : "";
        }
    }

    [Serializable]
    public abstract class BaseCellType : ICellType
    {
        /// <summary>Shows the value as text.</summary>
        public virtual Control PaintCell(string id, TableCell parent, Appearance style, Inset margin, object val, bool ul)
        {
            string text = Format(val);
            return new LiteralControl(text.Length == 0 ? "&nbsp;" : HttpUtility.HtmlEncode(text));
        }

        public virtual string Format(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
        }

        public virtual object Parse(string text)
        {
            return text;
        }

        internal virtual Control Paint(CellPaint p)
        {
            if (!p.Editable) return PaintCell(p.Name, p.Parent, p.Style, new Inset(), p.Value, true);
            string script = p.Sheet.AutoPostBack ? " onchange=\"" + HttpUtility.HtmlAttributeEncode(p.PostBack("Cell," + p.Row + "," + p.Column)) + "\"" : "";
            return new LiteralControl("<input type=\"text\" name=\"" + HttpUtility.HtmlAttributeEncode(p.Name) + "\" value=\""
                + HttpUtility.HtmlAttributeEncode(Format(p.Value)) + "\" style=\"border:0;background:transparent;width:100%;font:inherit;color:inherit;text-align:inherit\"" + script + " />");
        }

        internal virtual bool IsCheckBox { get { return false; } }
    }

    /// <summary>The cell type of cells given none: text shown as it is, edited in a text box.</summary>
    [Serializable]
    internal sealed class GeneralCellType : BaseCellType
    {
        internal static readonly GeneralCellType Instance = new GeneralCellType();
    }

    [Serializable]
    public class TextCellType : BaseCellType
    {
    }

    [Serializable]
    public class CheckBoxCellType : BaseCellType
    {
        /// <summary>A click posts the page back at once and raises ButtonCommand.</summary>
        public bool AutoPostBack { get; set; }

        public override Control PaintCell(string id, TableCell parent, Appearance style, Inset margin, object val, bool ul)
        {
            return new LiteralControl("<input type=\"checkbox\" disabled=\"disabled\"" + (IsChecked(val) ? " checked=\"checked\"" : "") + " />");
        }

        public override string Format(object value)
        {
            return value == null ? "" : IsChecked(value).ToString();
        }

        public override object Parse(string text)
        {
            return IsChecked(text);
        }

        internal override Control Paint(CellPaint p)
        {
            if (!p.Editable) return PaintCell(p.Name, p.Parent, p.Style, new Inset(), p.Value, true);
            string script = AutoPostBack || p.Sheet.AutoPostBack ? " onclick=\"" + HttpUtility.HtmlAttributeEncode(p.PostBack("Cell," + p.Row + "," + p.Column)) + "\"" : "";
            return new LiteralControl("<input type=\"checkbox\" name=\"" + HttpUtility.HtmlAttributeEncode(p.Name) + "\" value=\"on\""
                + (IsChecked(p.Value) ? " checked=\"checked\"" : "") + script + " />");
        }

        internal override bool IsCheckBox { get { return true; } }

        /// <summary>true, a non-zero number, "true" or "1" tick the box; null, false, 0 and anything else do not.</summary>
        internal static bool IsChecked(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool) return (bool)value;
            string s = value as string;
            if (s != null)
            {
                s = s.Trim();
                double d;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d != 0;
                return string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "on", StringComparison.OrdinalIgnoreCase);
            }
            try
            {
                return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    [Serializable]
    public class ImageCellType : BaseCellType
    {
        public string ImageUrl { get; set; }

        internal override Control Paint(CellPaint p)
        {
            // ImageUrl is never read here, so the cell shows its value as encoded text, unlike
            // FarPoint Spread's ImageCellType, which draws an image in the cell.
            return PaintCell(p.Name, p.Parent, p.Style, new Inset(), p.Value, true);
        }
    }
}
