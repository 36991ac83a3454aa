using System;
using System.Web.UI;

public partial class Usercontrols_PrintMaster : System.Web.UI.UserControl
{
    // Issue 7 gives this its body.
    public void loadspreaddetails(FarPoint.Web.Spread.FpSpread spread, string pagename, string heading)
    {
    }
}
