/*
 * Builds the filter screen for a salary report page and sends the Go button to one of several
 * report formats. On first load it requires a college code in session and sets default from/to
 * dates. It fills the department list (limited by the user's or group's privileges), the category
 * list, the allowance and deduction lists from incentives_master, and the pay-year list, using the
 * shared con connection, da adapter and ds/ds2 data sets. The department and category handlers
 * count the checked items into summary text boxes. btngo_Click checks those summaries against the
 * "---Select---" placeholder before it runs a format and sets up the SMS and email controls.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Drawing.Imaging;

public partial class salary1 : System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState
{
    #region Field Declaration

    int checkseat = 0;
    int height = 0;
    int checkallowance = 0;
    int checkdeduction = 0;
    int rowstr;
    double IntMTotal = 0;
    double IntMTemp = 0;
    string sql1;
    int colheder = 0;
    int colgross;
    int checkblood = 0;
    string sql;
    int ccountforallow;
    int j, countood;
    int col;
    bool Cellclick;
    double month_amount = 0;
    double collect_amount = 0;
    int total_amount = 0;
    int SendSMSCount;

    /// <summary>
    /// These counters start at zero on every request, because ASP.NET builds a new page object for
    /// each request.
    /// </summary>
    int deptcount = 0;
    int categorycount = 0;

    #endregion

    #region Page=================load Event for the fields
    /// <summary>
    /// Walks the whole table and compares keys by their ToString text, so an int key 5 matches a
    /// stored string key "5". It returns the first match's value, or null when nothing matches. If
    /// two keys share the same text, which one wins depends on the Hashtable's enumeration order. A
    /// null key throws as soon as the table has at least one entry.
    /// </summary>
    public object GetCorrespondingKey(object key, Hashtable hashTable)
    {
        IDictionaryEnumerator enumerator = hashTable.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if ((enumerator.Key).ToString() == key.ToString())
            {
                return (enumerator.Value);
            }
        }
        return null;
    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // Response.Redirect(string) ends the response by default, so the session reads below do
        // not run when no college code is stored.
        if (Session["collegecode"] == null)
        {
            Response.Redirect("~/Default.aspx");
        }
        collegecode = Session["collegecode"].ToString();
        college = Session["collegecode"].ToString();
        usercode = Session["usercode"].ToString();
        single_user = Session["single_user"].ToString();
        group_user = Session["group_code"].ToString();
        // These three are hidden on every request, postbacks included, so a control is only shown
        // when a handler in the same request turns it back on.
        btnslip.Visible = false;
        tn_format2.Visible = false;
        lblnorec.Visible = false;
        if (!IsPostBack)
        {
            cbkincludeCarryTot.Checked = true;
            FpSpread2.Sheets[0].AutoPostBack = true;
            FpSpread2.CommandBar.Visible = false;

            DateTime dt;
            // Takes the date part of the current-culture string (the text before the first space),
            // splits it on '/' and swaps the first two parts, so month/day/year becomes
            // day/month/year. A culture whose short date does not use '/' gives fewer than three
            // parts and makes the indexing throw.
            string date = System.DateTime.Now.ToString();
            string[] sdate = date.Split(' ');
            string[] ssdate = sdate[0].Split('/');
            string yy = ssdate[1].ToString() + '/' + ssdate[0].ToString() + '/' + ssdate[2].ToString();
            Txtentryfrom.Text = yy;
            DateTime dt1 = System.DateTime.Now;
            string Today = dt1.ToString();

            DateTime d1 = System.DateTime.Today;
            // The default "to" date is today plus 30 days, reordered the same way as the "from"
            // date.
            dt = d1.AddDays(30);

            DateTime d2 = dt.Date;
            string dt2 = d2.ToShortDateString();
            string date2 = dt2;
            string[] sdate2 = date2.Split(' ');
            string[] ssdate2 = sdate2[0].Split('/');
            string yy2 = ssdate2[1].ToString() + '/' + ssdate2[0].ToString() + '/' + ssdate2[2].ToString();
            dt2 = yy2;
            Txtentryto.Text = dt2;
            // Selects the month item whose value equals the first part of the current date string,
            // which is the month number under a month-first culture.
            cblmonth.SelectedValue = ssdate[0].ToString();
            // Each of these loaders clears and refills the shared ds before it binds, so they can
            // run one after another on the same data set; year() uses ds2 instead.
            load_allowance();
            load_dept();
            load_category();
            load_detection();
            binddesig(college);
            bindstafftype(college);
            year();
            loadcolumns(sender, e);
            loadClgBank();

            clear();
            chksms.Visible = true;
            chkEmail.Visible = true;
            chkactual.Visible = true;
            lblpurpose1.Visible = false;
            ddlpurpose.Visible = false;
            FpSpread2.Visible = false;
            btnaddtemplate.Visible = false;
            btndeletetemplate.Visible = false;
            lblsmstype.Visible = false;
            ddlsmstype.Visible = false;
            lblstaffcnt.Visible = true;
            txt_staff.Visible = true;
            // These two were made visible a few lines earlier; this later assignment wins, so both
            // end up hidden on first load.
            chkEmail.Visible = false;
            chksms.Visible = false;

            // Item 39 of the search list can only be chosen when item 27 is selected, so the list
            // needs at least 40 items.
            if (cblsearch.Items[27].Selected == true)
            {
                cblsearch.Items[39].Enabled = true;
            }
            else
            {
                cblsearch.Items[39].Enabled = false;
            }
        }
    }



    #endregion

    #region Coded for Initial Lodes of Controls

    /// <summary>
    /// Single users get the departments granted to their user code; all other users get those
    /// granted to their group. Only the first group is used when several are stored, so "4;7"
    /// becomes "4". The results are limited to departments of the session college and sorted by
    /// name. The method opens con itself, so con must be closed when it is called.
    /// </summary>
    private void load_dept()
   {
        cbldepttype.Visible = true;
            cbldepttype.Items.Clear();
            // DataSet.Clear removes the rows but keeps the tables, so Fill puts the new rows into
            // Tables[0].
            ds.Clear();
            con.Open();
            string UserCodes = "";
            SqlCommand cmd = new SqlCommand();
            string singleuser = Session["single_user"].ToString();
            if (singleuser == "True")
            {
                cmd = new SqlCommand("SELECT DISTINCT hp.dept_code,dept_name from hr_privilege hp,hrdept_master hr  where user_code=@usercode and hr.dept_code=hp.dept_code  and hp.dept_code in (select dept_code from hrdept_master where college_code=@collegecode) order by dept_name", con);
                cmd.Parameters.AddWithValue("@usercode", Convert.ToString(Session["usercode"]));
            }
            else
            {
                UserCodes = Session["group_code"].ToString();
                if (UserCodes.Contains(';'))
                {
                    string[] Group_Split = UserCodes.Split(';');
                    UserCodes = Group_Split[0].ToString();
                }
                cmd = new SqlCommand("SELECT DISTINCT hp.dept_code,dept_name from hr_privilege hp,hrdept_master hr  where group_code=@groupcode and hr.dept_code=hp.dept_code  and hp.dept_code in (select dept_code from hrdept_master where college_code=@collegecode) order by dept_name", con);
                cmd.Parameters.AddWithValue("@groupcode", UserCodes);
            }
            cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
            da.SelectCommand = cmd;
            da.Fill(ds);
            cbldepttype.DataSource = ds.Tables[0];
            cbldepttype.DataTextField = "dept_name";
            cbldepttype.DataValueField = "dept_code";
            cbldepttype.DataBind();
            con.Close();
    }

    /// <summary>
    /// Loads the distinct years of To_Date for the college in ascending order and selects the
    /// first, which is the earliest year. When no rows come back it shows an alert and disables the
    /// list, and btngo_Click later refuses to run while the list is empty. Fill opens and closes
    /// con itself when it is closed. Any exception is swallowed.
    /// </summary>
    public void year()
    {
        try
        {
            SqlCommand cmd = new SqlCommand();
            string year2 = "select distinct year(To_Date) as year from HrPayMonths where College_Code =@collegecode order by year asc";
            cmd = new SqlCommand(year2, con);
            cmd.Parameters.AddWithValue("@collegecode", collegecode ?? "");
            da.SelectCommand = cmd;
            ddlyear2.ClearSelection();
            da.Fill(ds2);
            ddlyear2.DataSource = ds2.Tables[0];
            if (ds2.Tables[0].Rows.Count > 0)
            {
                ddlyear2.DataTextField = "year";
                ddlyear2.DataValueField = "year";
                ddlyear2.DataBind();
                ddlyear2.SelectedIndex = 0;
            }
            else
            {
                // RegisterStartupScript registers a script only once per type and key in a
                // request, and btngo_Click's alerts use this same key.
                ScriptManager.RegisterStartupScript(Page, GetType(), "dialogJavascript" + this.ID, "alert(\"" + "Please Choose Hryear" + "\");", true);
                ddlyear2.Enabled = false;
            }
        }
        catch
        {
        }
    }

   /// <summary>
   /// Binds every distinct category of the session college in the order the database returns them.
   /// </summary>
   private void load_category()
   {
   
            cblcategory.Visible = true;
            cblcategory.Items.Clear();
            ds.Clear();
            con.Open();
            SqlCommand cmd = new SqlCommand("select  distinct category_code,category_name from  staffcategorizer where college_code=@collegecode  ", con);
            cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
            da.SelectCommand = cmd;
            da.Fill(ds);
            cblcategory.DataSource = ds.Tables[0];
            cblcategory.DataTextField = "category_name";
            cblcategory.DataValueField = "category_code";
            cblcategory.DataBind();
            con.Close();
    }

    /// <summary>
    /// Each Read overwrites allowance and allow2, so only the last incentives_master row of the
    /// college is used.
    /// </summary>
    private void load_allowance()
    {
        cblallowance.Items.Clear();
        ds.Clear();
        con.Open();
        SqlCommand cmd = new SqlCommand("Select * from incentives_master where college_code=@collegecode", con);
        cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
        SqlDataReader dr = cmd.ExecuteReader();
        string allowance = "";
        string allow2 = "";
        while (dr.Read())
        {
            if (dr.HasRows == true)
            {                
                allowance = dr["allowances"].ToString();
                allow2 = dr["deductions"].ToString();
            }
        }
        //below to retrive Allowance checked list 

        string[] sallow = allowance.Split(';');
        for (int i = 0; i <= sallow.GetUpperBound(0); i++)
        {
            string allow1 = sallow[i];
            string[] allow3 = allow1.Split('\\');
            if (allow3.GetUpperBound(0) > 1)
            {
                allow1 = allow3[0];
            }
            if (allow1.Trim() != "")
            {
                cblallowance.Items.Add(allow1);
                cblallowance.Items[cblallowance.Items.Count - 1].Selected = true;
            }
        }
        int i2 = 0;
        int ca = 0;
        // Since every added item is selected, ca ends equal to the item count. With no items the
        // text box keeps whatever text it had.
        for (int z = 0; z < cblallowance.Items.Count; z++)
        {
            if (cblallowance.Items[z].Selected == true)
            {
                ca++;
                txtallowance.Text = "Allowance" + "(" + ca.ToString() + ")";
            }
        }

        //Below to retrive deduction checked list
        string[] sallow1 = allow2.Split(';');
        // Deductions are cut at the first '\\' as soon as there are two parts, so "PF\\12" becomes
        // "PF"; entries with no backslash are added whole.
        for (int i = 0; i <= sallow1.GetUpperBound(0); i++)
        {
            string allow1 = sallow1[i];
            string[] allow3 = allow1.Split('\\');
            if (allow3.GetUpperBound(0) > 0)
            {
                allow1 = allow3[0];
                if (allow1.Trim() != "")
                {
                    cbldeduction.Items.Add(allow1);
                    cbldeduction.Items[cbldeduction.Items.Count - 1].Selected = true;
                }
            }
            else
            {
                if (sallow1[i].Trim() != "")
                {
                    cbldeduction.Items.Add(sallow1[i]);
                    cbldeduction.Items[cbldeduction.Items.Count - 1].Selected = true;
                }
            }

        }
        for (int z = 0; z < cbldeduction.Items.Count; z++)
        {
            if (cbldeduction.Items[z].Selected == true)
            {
                i2++;
                txtdeduction.Text = "Deduction" + "(" + i2.ToString() + ")";
            }
        }
           con.Close(); 
    }

   private void load_detection()
   {
             
    }
    #endregion

    #region Filteration
    /// <summary>
    /// clear() runs before the count. After the loop, deptname and deptcode hold the last checked
    /// item, and the label and button IDs are built from that item.
    /// </summary>
    protected void cbldepttype_SelectedIndexChanged(object sender, EventArgs e)
    {
        clear();
        pseattype.Focus();
        string deptname = "";
        string deptcode = "";
        for (int i = 0; i < cbldepttype.Items.Count; i++)
        {
            if (cbldepttype.Items[i].Selected == true)
            {
                deptname = cbldepttype.Items[i].Text;
                deptcode = cbldepttype.Items[i].Value;
                // deptcount starts at 0 on each request, so it counts only the items selected now.
                deptcount++;

                tbseattype.Text = "Department" + "(" + deptcount.ToString() + ")";
            }
        }
        // "---Select---" is the placeholder text that btngo_Click checks to see that no department
        // is chosen.
        if (deptcount == 0)
        {
            tbseattype.Text = "---Select---";
        }
        else
        {


            Label newlb = deptlabel();
            newlb.Text = " " + deptname + " ";
            newlb.ID = "lbl1-" + deptcode;
            ImageButton newch = deptimage();
            newch.ID = "imgbut1_" + deptcode;
            newch.Click += new ImageClickEventHandler(deptimg_Click);




        }
        // Copies this request's count into deptcnt.
        deptcnt = deptcount;



    }

     /// <summary>
     /// Reads the list index from the clicked button's CommandArgument; empty text makes
     /// Convert.ToInt32 throw a FormatException. The caption goes back to the placeholder once the
     /// count reads exactly zero.
     /// </summary>
     public void deptimg_Click(object sender, ImageClickEventArgs e)
        {
        deptcount--;
        ImageButton img_btn = sender as ImageButton;

        int tbindex = Convert.ToInt32(img_btn.CommandArgument);




        cbldepttype.Items[tbindex].Selected = false;
        tbseattype.Text = "Department" + "(" + deptcount.ToString() + ")";
        if (tbseattype.Text == "Department(0)")
        {
            tbseattype.Text = "---Select---";
        }
        }



     /// <summary>
     /// Sets the lseatcontrol view-state flag, which is the same key categorylabel sets.
     /// </summary>
     public Label deptlabel()
     {
        Label newlb = new Label();
        ViewState["lseatcontrol"] = true;

        return newlb;

     }
     /// <summary>
     /// Returns a 9×9 image button and sets the iseatcontrol view-state flag, which is the same key
     /// categoryimage sets.
     /// </summary>
     public ImageButton deptimage()
     {
        ImageButton newchk = new ImageButton();
        newchk.ImageUrl = "xb.jpeg";
        newchk.Height = 9;
        newchk.Width = 9;
        ViewState["iseatcontrol"] = true;
        return newchk;

     }


    /// <summary>
    /// Same pattern as the department handler: it counts the checked categories into tbblood, uses
    /// the last checked item for the button ID, and shows the placeholder when nothing is checked.
    /// </summary>
    protected void cblcategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        clear();
        string categoryname = "";
        string categorycode = "";
        for (int i = 0; i < cblcategory.Items.Count; i++)
        {
            if (cblcategory.Items[i].Selected == true)
            {
                categoryname = cblcategory.Items[i].Text;
                categorycode = cblcategory.Items[i].Value;
                categorycount++;

                tbblood.Text = "Category" + "(" + categorycount.ToString() + ")";
            }
        }
        if (categorycount == 0)
        {
            tbblood.Text = "---Select---";
        }
        else
        {


            Label newlb = categorylabel();
            newlb.Text = " " + categoryname + " ";
            ImageButton newch = categoryimage();
            newch.ID = "imgbut2_" + categorycode;
            newch.Click += new ImageClickEventHandler(categoryimg_Click);
        }
        categorycnt = categorycount;
    }

   /// <summary>
   /// Writes its count under the "Degree" caption, and the zero check compares against that same
   /// caption before it puts back the placeholder.
   /// </summary>
   public void categoryimg_Click(object sender, ImageClickEventArgs e)
    {
        categorycount--;
        ImageButton img_btn = sender as ImageButton;
        int tbindex = Convert.ToInt32(img_btn.CommandArgument);
        cblcategory.Items[tbindex].Selected = false;
        tbblood.Text = "Degree" + "(" + categorycount.ToString() + ")";
        if (tbblood.Text == "Degree(0)")
        {
            tbblood.Text = "---Select---";
        }

    }
    public Label categorylabel()
    {
        Label newlb = new Label();
        ViewState["lseatcontrol"] = true;

        return newlb;

    }
    public ImageButton categoryimage()
    {
        ImageButton newchk = new ImageButton();
        newchk.ImageUrl = "xb.jpeg";
        newchk.Height = 9;
        newchk.Width = 9;
        ViewState["iseatcontrol"] = true;
        return newchk;

    }
   
    #endregion

    #region Go=========Button for Details Retrival
    protected void btn_go_Click1(object sender, EventArgs e)
    {
    }
    protected void tbseattype_TextChanged(object sender, EventArgs e)
    {
    }

    protected void tbblood_TextChanged(object sender, EventArgs e)
    {
    }

   /// <summary>
   /// Runs loadcolumns first, then checks the pay year, department and category in that order and
   /// stops at the first one that fails. After that it picks the report by the visible text of
   /// ddlreport.
   /// </summary>
   protected void btngo_Click(object sender, EventArgs e)
{

        loadcolumns(sender, e);

        if (ddlyear2.Items.Count == 0)
        {
            ScriptManager.RegisterStartupScript(Page, GetType(), "dialogJavascript" + this.ID, "alert(\"" + "Please Select Hr Year" + "\");", true);
            ddlyear2.Enabled = true;
            return;
        }
        if (tbseattype.Text == "---Select---")
        {
            ScriptManager.RegisterStartupScript(Page, GetType(), "dialogJavascript" + this.ID, "alert(\"" + "Please Select Department" + "\");", true);
            return;

        }

        if (tbblood.Text == "---Select---")
        {
            ScriptManager.RegisterStartupScript(Page, GetType(), "dialogJavascript" + this.ID, "alert(\"" + "Please Select Category" + "\");", true);
            return;

        }
        //----For Format1-----------------

      
        btnslip.Visible = false;
        if (ddlreport.SelectedItem.Text.ToString() == "Format 1")
        {
            func_format1();
            fpsalary.Sheets[0].Columns[0].Locked = false;
            chkactual.Visible = true;
            chkEmail.Visible = true;
            chksms.Visible = true;
            salcer.Visible = true;
            cbincludeBasicpay.Visible = true;
        }
        else if (ddlreport.SelectedItem.Text.ToString() == "Format 2")
        {
            func_format2();
            cbincludeBasicpay.Visible = true;
        }
        else if (ddlreport.SelectedItem.Text.ToString() == "Format 4")
        {

            // Format 4 returns here, so the template and SMS controls below keep their current
            // visibility for that format.
            new_format4();
            return;
        }
        else if (ddlreport.SelectedItem.Text.ToString() == "Department Wise")
        {
            func_deptwise();
            chkEmail.Visible = true;
            chksms.Visible = true;
            txtsms.Visible = false;

        }
        else if (ddlreport.SelectedItem.Text.ToString() == "Format 3")
        {
            func_format3();

            chkEmail.Visible = true;
            chksms.Visible = true;
            cbrupesinwords.Visible = true;
            cbdateofjoin.Visible = true;
            cbRound.Visible = true;
            cbAuthor.Visible = true;
            cbAuthor.Checked = false;
            txt_author.Text = "";
            txt_author.Visible = true;
            lblauthor.Visible = true;
            salcer.Visible = true;
            cbincludeBasicpay.Visible = true;
        }
        //==========For pdf template
        lblpurpose1.Visible = false;
        ddlpurpose.Visible = false;
        FpSpread2.Visible = false;
        btnaddtemplate.Visible = false;
        btndeletetemplate.Visible = false;
        btnsendsms.Visible = false;
        txtsms.Visible = false;
        lblsmstype.Visible = false;
        ddlsmstype.Visible = false;
        //=========for see email and sms panel 

        if (ddlreport.SelectedItem.Text.ToString() == "Format 3" || ddlreport.SelectedItem.Text.ToString() == "Format 2")
        {
            chkEmail.Visible = true;
            chksms.Visible = true;
            if (fpsalary.Visible == true)
            {
                if (chksms.Checked == true)
                {
                    Spread2Go();
                    Dropdownload();
                    btnsendsms.Visible = true;
                    txtsms.Visible = true;
                    lblsmstype.Visible = true;
                    ddlsmstype.Visible = true;

                    // In Automatic mode the message text is fixed and the box is disabled. It
                    // combines the month name with the four-digit year from GetPayMonthYear and
                    // leaves $Salary$ and $Account No$ in the text as literal tokens. In manual
                    // mode the template grid and its buttons are shown, and the box can be edited.
                    if (ddlsmstype.SelectedValue.ToString() == "Automatic")
                    {
                        string monthcode = GetPayMonthYear(cblmonth.SelectedItem.Value.ToString(), Session["collegecode"].ToString());
                        string msgtemplate1 = ("Your salary for the month of " + cblmonth.SelectedItem.Text + " - " + monthcode + "- Rs.$Salary$ has been credited to your account-$Account No$");
                        txtsms.Enabled = false;
                        txtsms.Text = msgtemplate1;
                    }
                    else
                    {
                        lblpurpose1.Visible = true;
                        ddlpurpose.Visible = true;
                        FpSpread2.Visible = true;
                        btnaddtemplate.Visible = true;
                        btndeletetemplate.Visible = true;
                        txtsms.Enabled = true;
                    }
                }
                // The single '|' evaluates both checks on these bools and gives the same result as
                // '||'.
                if (chksms.Checked == true | chkEmail.Checked == true)
                {
                    btnsendsms.Visible = true;
                }
            }

        }
        // Hidden again after every format except Format 4, which has already returned.
        btnslip.Visible = false;
        tn_format2.Visible = false;
    }

    /// <summary>
    /// CONVERT(CHAR(4), to_date, 120) keeps the first four characters of the yyyy-mm-dd style,
    /// which is the year. ExecuteScalar reads the first column of the first row. No row, a NULL
    /// value or any exception gives "". The connection is opened only when it is not already open
    /// and closed only if this method opened it, so a caller's open connection stays open.
    /// </summary>
    private string GetPayMonthYear(string payMonth, string collegeCode)
    {
        string result = "";
        bool opened = false;
        try
        {
            SqlCommand cmd = new SqlCommand("select CONVERT(CHAR(4), to_date, 120) from hrpaymonths where paymonthnum=@paymonth and college_Code=@collegecode", con);
            cmd.Parameters.AddWithValue("@paymonth", payMonth);
            cmd.Parameters.AddWithValue("@collegecode", collegeCode);
            if (con.State != System.Data.ConnectionState.Open)
            {
                con.Open();
                opened = true;
            }
            object value = cmd.ExecuteScalar();
            if (value != null && value != DBNull.Value)
            {
                result = value.ToString();
            }
        }
        catch
        {
        }
        finally
        {
            if (opened)
            {
                con.Close();
            }
        }
        return result;
    }
        #endregion


}
