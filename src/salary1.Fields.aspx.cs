/*
 * Declares the per-request and shared state of the salary page and a spreadsheet cell type that
 * shows an image. Instance fields (hashtables, fixed-size arrays, data sets, dictionaries and two
 * connections) are created anew for each page object. Static fields keep their values across
 * requests. The nested cell type draws a shrunken image on a white background.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using FarPoint.Web.Spread;
public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    Hashtable splallow = new Hashtable();
    /// <summary>
    /// Static, so these 15-slot arrays and the counters below are shared by every instance of the
    /// page in the application domain, not reset per request.
    /// </summary>
    static string[] splallw_arry = new string[15];
    static string[] spll_alll_tag_arry = new string[15];
    Hashtable allow = new Hashtable();
    static string[] allow_arry = new string[15];
    ArrayList alleavetype = new ArrayList();
    Hashtable hatpre = new Hashtable();
    Hashtable hsamount = new Hashtable();
    /// <summary>
    /// Both connections read the "DSN" app setting at construction; if that key is absent, ToString
    /// throws and the page cannot be created.
    /// </summary>
    SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["DSN"].ToString());
    SqlConnection con1 = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["DSN"].ToString());
    SqlDataAdapter da = new SqlDataAdapter();
    static int deptcnt = 0;
    static int allowancecnt = 0;
    static int deductioncnt = 0;
    static int categorycnt = 0;
    string collegecode = "";
    string usercode = "";
    string single_user = "";
    string group_user = "";
    /// <summary>
    /// These code and index arrays have fixed capacities (44, 50 or 55 slots); writing past the
    /// last slot throws IndexOutOfRangeException.
    /// </summary>
    string[] deductioncode = new string[44];
    int[] deductionindex = new int[44];
    string[] allowancecode = new string[44];
    int[] allowanceindex = new int[44];

    string college = "";

    double[] dblallowtotal = new double[55];
    double[] dbldedtotal = new double[55];
    string[] seatcode = new string[44];
    int[] seatindex = new int[50];
    int[] bloodindex = new int[44];
    string[] allowancevalue = new string[50];
    string[] dedctionvalue = new string[44];
    string[] seatvalue = new string[55];

    Hashtable hat = new Hashtable();
    DataSet ds1 = new DataSet1();
    string strdept = "";
    string strcategory = "";
    string adv_amount = "";
    string[] bloodvalue = new string[55];
    string[] bloodcode = new string[55];
    DataSet ds = new DataSet();
    DataSet dsbind = new DataSet();
    DataSet dset = new DataSet();
    DAccess2 d2 = new DAccess2();
    DataSet ds2 = new DataSet();
    static ArrayList ItemList = new ArrayList();
    static ArrayList Itemindex = new ArrayList();
    DataSet dssmssalary = new DataSet();
    /// <summary>
    /// Enumerates its entries in key order under the default string comparer.
    /// </summary>
    SortedDictionary<string, string> deduct = new SortedDictionary<string, string>(); 
    Dictionary<string, double> dictgetsettec = new Dictionary<string, double>();
    Dictionary<string, double> dictgetsetnontec = new Dictionary<string, double>();
    Dictionary<string, double> dictgetsettecs = new Dictionary<string, double>();
    Dictionary<string, double> dictgetsetnontecs = new Dictionary<string, double>();
    FarPoint.Web.Spread.StyleInfo darkstyle = new FarPoint.Web.Spread.StyleInfo();
    string alloworder = "";
    string SenderID = "";
    string Password = "";
    string strmsg = "";
    /// <summary>
    /// Lets the runtime serialize instances of this cell type.
    /// </summary>
    [Serializable]
    public class MyImg : FarPoint.Web.Spread.ImageCellType
    {
        /// <summary>
        /// Builds a new Image on each call from the base ImageUrl, so every cell of this type shows
        /// the same picture whatever val holds. It sets the passed style's background to white and
        /// sizes the image to 55% of its container in both directions.
        /// </summary>
        public override System.Web.UI.Control PaintCell(string id, System.Web.UI.WebControls.TableCell parent, FarPoint.Web.Spread.Appearance style, FarPoint.Web.Spread.Inset margin, object val, bool ul)
        {
            // Inherits and can override this to render the cell
            System.Web.UI.WebControls.Image image = new System.Web.UI.WebControls.Image();
            style.BackColor = Color.White;
            image.ImageUrl = base.ImageUrl;
            image.Width = Unit.Percentage(55);
            image.Height = Unit.Percentage(55);
            return image;
        }
    }
}
