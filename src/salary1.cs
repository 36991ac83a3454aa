using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Security.Cryptography;

using System.Drawing.Imaging;
using System.Web.Mail;

using FarPoint.Web.Spread;
using AjaxControlToolkit;
using BLL;
using System.Xml.XPath;

public partial class salary1 : System.Web.UI.Page
{

    public void mobile()
     {

    }
}
