/*
 * Runs load_slip when the pay-slip button on this salary1 page raises its click event, adding no
 * logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class salary1 : System.Web.UI.Page
{
	
    protected void btnslip_Click(object sender, EventArgs e)
    {
       load_slip();
    }
}
