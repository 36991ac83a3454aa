// Stand-in for FarPoint Spread for ASP.NET, written from this program's callers:
// the command events of the grid.
using System.Web.UI.WebControls;

namespace FarPoint.Web.Spread
{
    /// <summary>
    /// ButtonCommand: CommandName "", CommandArgument a System.Drawing.Point (X = row, Y = column).
    /// UpdateCommand: CommandName "Update", CommandArgument the row (int). SheetView.ActiveRow/ActiveColumn name the cell in both.
    /// </summary>
    public class SpreadCommandEventArgs : CommandEventArgs
    {
        public SpreadCommandEventArgs(string commandName, object commandArgument)
            : base(commandName, commandArgument)
        {
        }
    }

    public delegate void SpreadCommandEventHandler(object sender, SpreadCommandEventArgs e);
}
