using System.Text;
using System.Web;
using System.Web.UI;

/// <summary>
/// Shows a grid for printing: the heading lines (the heading split on '@') over the grid's shown cells
/// (DAccess2.shownrows) as a table, and opens the browser's print dialog on it when the page has loaded.
/// </summary>
public partial class Usercontrols_GridPrintMaster : System.Web.UI.UserControl
{
    public void loadspreaddetails(FarPoint.Web.Spread.FpSpread spread, string pagename, string heading)
    {
        string id = ClientID + "_print";
        StringBuilder html = new StringBuilder();
        html.Append("<style>@media print { body * { visibility: hidden; } #" + id + ", #" + id + " * { visibility: visible; } #" + id + " { position: absolute; left: 0; top: 0; } }</style>");
        html.Append("<div id=\"" + id + "\">");
        foreach (string line in heading.Split('@'))
        {
            html.Append("<div style=\"text-align: center; font-weight: bold\">" + HttpUtility.HtmlEncode(line.Trim()) + "</div>");
        }
        html.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\" style=\"border-collapse: collapse\">");
        foreach (string[] row in DAccess2.shownrows(spread))
        {
            html.Append("<tr>");
            foreach (string text in row)
            {
                html.Append("<td>" + HttpUtility.HtmlEncode(text) + "</td>");
            }
            html.Append("</tr>");
        }
        html.Append("</table></div><script>window.addEventListener('load', function () { window.print(); });</script>");
        Controls.Add(new LiteralControl(html.ToString()));
    }
}
