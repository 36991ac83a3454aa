/*
 * Handles an update on the salary Spread grid by copying the tick in row 0, column 1 down column 1
 * to select or clear every row at once. Any exception is shown as text in a label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Gios.Pdf;
using FarPoint.Web.Spread;

public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void fpsalary_UpdateCommand(object sender, FarPoint.Web.Spread.SpreadCommandEventArgs e)
    {
        try
        {
            string actrow, actcol;

            int allsel, i, tickvalue;
            int activerow = fpsalary.ActiveSheetView.ActiveRow;
            actrow = activerow.ToString();
            actcol = fpsalary.ActiveSheetView.ActiveColumn.ToString();

            // Only the cell at row 0, column 1 starts the copy. Edits elsewhere do nothing.
            if (actrow == "0" && actcol == "1")
            {
                allsel = 0;
                allsel = Convert.ToInt32(fpsalary.Sheets[0].Cells[0, 1].Value);


                tickvalue = 0;

                // Any value other than 1 clears the ticks, including a null cell, which converts
                // to 0.
                if (allsel == 1)
                {
                    tickvalue = 1;
                }

                // The loop stops before the last row, so with 5 rows only rows 1 to 3 are set.
                for (i = 1; i < fpsalary.Sheets[0].RowCount - 1; i++)
                {
                    fpsalary.Sheets[0].Cells[i, 1].Value = tickvalue;
                }


            }
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
