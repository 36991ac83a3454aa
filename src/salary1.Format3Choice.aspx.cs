/*
 * Calls clear on the salary1 page whenever the rbfromat3 radio button's checked state changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class salary1 : System.Web.UI.Page
{
    protected void rbfromat3_CheckedChanged(object sender, EventArgs e)
    {
        // Fires on both checking and unchecking, since CheckedChanged reports either change.
        clear();
    }
}
