/*
 * Shows and edits the daily attendance of a college's staff over a date range and writes it back
 * to staff_attnd, one row per staff member and month with a column per day. The college, month and
 * year set the range, from the college's pay period or else the calendar month, while department,
 * category and type filters, or a single staff code, choose the staff; a change of college, month,
 * year or staff hides the grid and save button through cleargrid until Go runs again. Go reads the
 * month rows through loadattendance and shows one "FN-AN" cell per day, with row 0 as the
 * select-all box handled by FpSpread_Command. Save checks each ticked row's cells against
 * leavecodes, groups them by staff and month, and updates each month row or inserts one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Staff_ManualAttnd : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Field Declaration

    protected ScriptManager ScriptManager1;
    protected DropDownList ddlcollege;
    protected DropDownList ddlmon;
    protected DropDownList ddlyear;
    protected TextBox txtfrmdate;
    protected AjaxControlToolkit.CalendarExtender calfrmdate;
    protected TextBox txttodate;
    protected AjaxControlToolkit.CalendarExtender caltodate;
    protected DropDownList ddldept;
    protected DropDownList ddlstfcat;
    protected DropDownList ddlstftype;
    protected TextBox txt_stfcode;
    protected AjaxControlToolkit.AutoCompleteExtender AutoCompleteExtender2;
    protected TextBox txt_stfname;
    protected AjaxControlToolkit.AutoCompleteExtender AutoCompleteExtender1;
    protected CheckBox chkmanuallop;
    protected Button btn_go;
    protected Button btnsave;
    protected HtmlTable Table1;
    protected Label lbldayscount;
    protected Label mainerr;
    protected Label lbldatespecify;
    protected FarPoint.Web.Spread.FpSpread FpSpread;
    protected HtmlGenericControl spdiv;
    protected Label lblalerterr;
    protected Button btnerrclose;
    protected HtmlGenericControl pnl2;
    protected HtmlGenericControl alertpopwindow;

    /// <summary>
    /// Used for the college list and the staff types; the other queries go through getdata with
    /// parameters.
    /// </summary>
    DAccess2 d2 = new DAccess2();
    /// <summary>
    /// The session college, read on every request and used to preselect the college list.
    /// </summary>
    string collegecode = "";

    // The first columns of the grid: S.No, Select, Staff Code, Staff Name. Day columns follow.
    const int daycol = 4;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["collegecode"] == null)
        {
            Response.Redirect("~/Default.aspx");
        }
        collegecode = Session["collegecode"].ToString();
        // Hidden on every request, so an error shows only on the request that raised it.
        mainerr.Visible = false;
        if (!IsPostBack)
        {
            loadcollege();
            // The month is set before loadcollegedetails, whose loaddates reads it together with
            // the year that method selects.
            ddlmon.SelectedValue = DateTime.Now.Month.ToString();
            loadcollegedetails();
        }
    }

    #region Filters

    private void loadcollege()
    {
        DataSet dsclg = d2.select_method_wo_parameter("select collname,college_code from collinfo order by college_code", "Text");
        ddlcollege.DataSource = dsclg.Tables[0];
        ddlcollege.DataTextField = "collname";
        ddlcollege.DataValueField = "college_code";
        ddlcollege.DataBind();
        // Preselects the session's college only when it is in the list; otherwise the first
        // college stays selected.
        if (ddlcollege.Items.FindByValue(collegecode) != null)
        {
            ddlcollege.SelectedValue = collegecode;
        }
    }

    private void loadcollegedetails()
    {
        string college = ddlcollege.SelectedValue;
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", college);

        ddlyear.Items.Clear();
        DataSet dsyear = getdata("select distinct year(To_Date) as year from HrPayMonths where College_Code =@collegecode order by year asc", hat);
        foreach (DataRow dr in dsyear.Tables[0].Rows)
        {
            ddlyear.Items.Add(Convert.ToString(dr["year"]));
        }
        // Years come from the pay months' end dates; the current year is added when missing,
        // because selecting a value that isn't in the list would fail.
        if (ddlyear.Items.FindByValue(DateTime.Now.Year.ToString()) == null)
        {
            ddlyear.Items.Add(DateTime.Now.Year.ToString());
        }
        ddlyear.SelectedValue = DateTime.Now.Year.ToString();

        // The department and category queries share the one @collegecode parameter.
        bindlist(ddldept, getdata("select dept_code,dept_name from hrdept_master where college_code=@collegecode order by dept_name", hat), "dept_name", "dept_code");
        bindlist(ddlstfcat, getdata("select  distinct category_code,category_name from  staffcategorizer where college_code=@collegecode  ", hat), "category_name", "category_code");
        bindlist(ddlstftype, d2.loadstafftype(college), "StfType", "StfType");
        loaddates();
    }

    private void bindlist(DropDownList ddl, DataSet dsbind, string text, string value)
    {
        ddl.Items.Clear();
        ddl.DataSource = dsbind.Tables[0];
        ddl.DataTextField = text;
        ddl.DataValueField = value;
        ddl.DataBind();
        // "All" at index 0 is the value Go treats as no filter on that list.
        ddl.Items.Insert(0, new ListItem("All", "All"));
    }

    // The from and to dates of the chosen month: the college's pay period when one is set, else the calendar month.
    private void loaddates()
    {
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", ddlcollege.SelectedValue);
        hat.Add("@paymonth", ddlmon.SelectedValue);
        hat.Add("@payyear", ddlyear.SelectedValue);
        // Style 103 gives dd/mm/yyyy, the form getrange parses back.
        DataSet dspay = getdata("select CONVERT(VARCHAR(10),from_date,103) as from_date,CONVERT(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum=@paymonth and PayYear=@payyear and college_Code=@collegecode", hat);
        if (dspay.Tables[0].Rows.Count > 0)
        {
            txtfrmdate.Text = Convert.ToString(dspay.Tables[0].Rows[0]["from_date"]);
            txttodate.Text = Convert.ToString(dspay.Tables[0].Rows[0]["to_date"]);
        }
        else
        {
            // Without a pay month the calendar month is used: month 4 gives the 1st to the 30th,
            // the first of the next month minus one day.
            DateTime first = new DateTime(Convert.ToInt32(ddlyear.SelectedValue), Convert.ToInt32(ddlmon.SelectedValue), 1);
            txtfrmdate.Text = first.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            txttodate.Text = first.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
        // New dates make a shown grid stale, so it is hidden.
        cleargrid();
    }

    protected void ddlcollege_change(object sender, EventArgs e)
    {
        loadcollegedetails();
    }

    protected void ddlmon_change(object sender, EventArgs e)
    {
        loaddates();
    }

    protected void ddlyear_change(object sender, EventArgs e)
    {
        loaddates();
    }

    /// <summary>
    /// A code with no staff in the selected college blanks the name; the grid is hidden because Go
    /// filters on this code.
    /// </summary>
    protected void txt_stfcode_change(object sender, EventArgs e)
    {
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", ddlcollege.SelectedValue);
        hat.Add("@staffcode", txt_stfcode.Text.Trim());
        DataSet dsstaff = getdata("select staff_code,staff_name from staffmaster where staff_code=@staffcode and college_code=@collegecode", hat);
        txt_stfname.Text = dsstaff.Tables[0].Rows.Count > 0 ? Convert.ToString(dsstaff.Tables[0].Rows[0]["staff_name"]) : "";
        cleargrid();
    }

    /// <summary>
    /// Matches the full name exactly; with several staff of that name the first returned row's code
    /// is used.
    /// </summary>
    protected void txt_stfname_change(object sender, EventArgs e)
    {
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", ddlcollege.SelectedValue);
        hat.Add("@staffname", txt_stfname.Text.Trim());
        DataSet dsstaff = getdata("select staff_code,staff_name from staffmaster where staff_name=@staffname and college_code=@collegecode", hat);
        txt_stfcode.Text = dsstaff.Tables[0].Rows.Count > 0 ? Convert.ToString(dsstaff.Tables[0].Rows[0]["staff_code"]) : "";
        cleargrid();
    }

    /// <summary>
    /// Page methods for the two autocomplete boxes; the college comes from the session, since
    /// static methods have no page state.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string[] GetStaffCode(string prefixText, int count)
    {
        return getstafflist("staff_code", prefixText, count);
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string[] GetStaffName(string prefixText, int count)
    {
        return getstafflist("staff_name", prefixText, count);
    }

    /// <summary>
    /// column is "staff_code" or "staff_name" as passed by the two callers; only staff neither
    /// resigned nor settled whose value starts with prefixText are returned, in order of that
    /// column.
    /// </summary>
    private static string[] getstafflist(string column, string prefixText, int count)
    {
        List<string> list = new List<string>();
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", Convert.ToString(HttpContext.Current.Session["collegecode"]));
        hat.Add("@prefix", prefixText + "%");
        DataSet dsstaff = getdata("select " + column + " from staffmaster where resign=0 and settled=0 and college_code=@collegecode and " + column + " like @prefix order by " + column, hat);
        foreach (DataRow dr in dsstaff.Tables[0].Rows)
        {
            // Stops once count values are collected, so a count of 0 returns an empty array.
            if (list.Count == count)
            {
                break;
            }
            list.Add(Convert.ToString(dr[0]));
        }
        return list.ToArray();
    }

    #endregion

    #region Attendance

    protected void btn_go_click(object sender, EventArgs e)
    {
        try
        {
            // Hidden first, so a failed check or an error leaves no earlier grid to save.
            cleargrid();
            DateTime fromdate, todate;
            if (!getrange(out fromdate, out todate))
            {
                return;
            }
            Hashtable hat = new Hashtable();
            hat.Add("@collegecode", ddlcollege.SelectedValue);
            string sql = "select sm.staff_code,sm.staff_name from staffmaster sm,stafftrans st,hrdept_master h where sm.staff_code=st.staff_code and st.latestrec=1 and h.dept_code=st.dept_code and h.college_code=sm.college_code and sm.resign=0 and sm.settled=0 and sm.college_code=@collegecode";
            // A staff code overrides the department, category and type filters; the name box
            // matters only through the code it fills in.
            if (txt_stfcode.Text.Trim() != "")
            {
                sql += " and sm.staff_code=@staffcode";
                hat.Add("@staffcode", txt_stfcode.Text.Trim());
            }
            else
            {
                if (ddldept.SelectedValue != "All")
                {
                    sql += " and st.dept_code=@deptcode";
                    hat.Add("@deptcode", ddldept.SelectedValue);
                }
                if (ddlstfcat.SelectedValue != "All")
                {
                    sql += " and st.category_code=@categorycode";
                    hat.Add("@categorycode", ddlstfcat.SelectedValue);
                }
                if (ddlstftype.SelectedValue != "All")
                {
                    sql += " and st.stftype=@stftype";
                    hat.Add("@stftype", ddlstftype.SelectedValue);
                }
            }
            // Code length before code puts S9 ahead of S10 within a department.
            sql += " order by h.dept_name,len(sm.staff_code),sm.staff_code";
            DataSet dsstaff = getdata(sql, hat);
            // Read once for the whole range, then looked up per staff member and day.
            Dictionary<string, DataRow> attnd = loadattendance(fromdate, todate);

            // Inclusive count: the 1st to the 30th gives 30 day columns after the four fixed ones.
            int days = (todate - fromdate).Days + 1;
            FarPoint.Web.Spread.SheetView sheet = FpSpread.Sheets[0];
            sheet.RowCount = 0;
            sheet.ColumnCount = daycol + days;
            sheet.RowHeader.Visible = false;
            FpSpread.CommandBar.Visible = false;
            sheet.ColumnHeader.Cells[0, 0].Text = "S.No";
            sheet.ColumnHeader.Cells[0, 1].Text = "Select";
            sheet.ColumnHeader.Cells[0, 2].Text = "Staff Code";
            sheet.ColumnHeader.Cells[0, 3].Text = "Staff Name";
            sheet.SetColumnWidth(0, 40);
            sheet.SetColumnWidth(1, 50);
            sheet.SetColumnWidth(2, 90);
            sheet.SetColumnWidth(3, 200);
            for (int day = 0; day < days; day++)
            {
                DateTime date = fromdate.AddDays(day);
                sheet.ColumnHeader.Cells[0, daycol + day].Text = date.ToString("dd/MM", CultureInfo.InvariantCulture);
                // Save parses the full date in this Tag to place each cell in its month and day;
                // the header text shows only day and month.
                sheet.ColumnHeader.Cells[0, daycol + day].Tag = date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                sheet.SetColumnWidth(daycol + day, 60);
            }

            FarPoint.Web.Spread.CheckBoxCellType check = new FarPoint.Web.Spread.CheckBoxCellType();
            // Only row 0's checkbox posts back; the staff rows get fresh checkbox types that
            // don't.
            check.AutoPostBack = true;
            FarPoint.Web.Spread.TextCellType txt = new FarPoint.Web.Spread.TextCellType();
            // Row 0 ticks or unticks every staff row through FpSpread_Command.
            sheet.RowCount = 1;
            sheet.Cells[0, 1].CellType = check;
            // The select-all box and every staff row start ticked.
            sheet.Cells[0, 1].Value = 1;
            sheet.Cells[0, 3].Text = "Select All";
            for (int col = 0; col < sheet.ColumnCount; col++)
            {
                if (col != 1)
                {
                    sheet.Cells[0, col].Locked = true;
                }
            }
            foreach (DataRow dr in dsstaff.Tables[0].Rows)
            {
                string staffcode = Convert.ToString(dr["staff_code"]);
                string[] values = new string[days];
                bool lop = false;
                for (int day = 0; day < days; day++)
                {
                    DateTime date = fromdate.AddDays(day);
                    DataRow drattnd;
                    if (attnd.TryGetValue(staffcode + "|" + monyear(date), out drattnd))
                    {
                        // Day N is column 3 + N of the month row, so day 1 is the fifth column; a
                        // missing month row shows an empty cell.
                        values[day] = Convert.ToString(drattnd[3 + date.Day]);
                    }
                    else
                    {
                        values[day] = "";
                    }
                    // Either half counts: "P-A" and "LOP-P" mark loss of pay, while "P-P" and an
                    // empty cell don't.
                    foreach (string half in values[day].Split('-'))
                    {
                        if (half.Trim() == "A" || half.Trim() == "LOP")
                        {
                            lop = true;
                        }
                    }
                }
                // Manual LOP Staff: only the staff with a loss-of-pay half day in the range.
                if (chkmanuallop.Checked && !lop)
                {
                    continue;
                }
                int row = sheet.RowCount;
                sheet.RowCount = row + 1;
                // The grid row index doubles as S.No, since staff rows start at 1 below the
                // select-all row.
                sheet.Cells[row, 0].Text = row.ToString();
                sheet.Cells[row, 0].Locked = true;
                sheet.Cells[row, 1].CellType = new FarPoint.Web.Spread.CheckBoxCellType();
                sheet.Cells[row, 1].Value = 1;
                sheet.Cells[row, 2].Text = staffcode;
                // Save reads the staff code from this Tag.
                sheet.Cells[row, 2].Tag = staffcode;
                sheet.Cells[row, 2].Locked = true;
                sheet.Cells[row, 3].Text = Convert.ToString(dr["staff_name"]);
                sheet.Cells[row, 3].Locked = true;
                for (int day = 0; day < days; day++)
                {
                    sheet.Cells[row, daycol + day].CellType = txt;
                    sheet.Cells[row, daycol + day].Text = values[day];
                    sheet.Cells[row, daycol + day].HorizontalAlign = HorizontalAlign.Center;
                }
            }
            // Only the select-all row means no staff matched, or none had loss of pay with Manual
            // LOP ticked; that row is removed too.
            if (sheet.RowCount == 1)
            {
                sheet.RowCount = 0;
                showalert("No Records Found");
                return;
            }
            FpSpread.Visible = true;
            btnsave.Visible = true;
            lbldayscount.Text = "No of Days : " + days;
            lbldayscount.Visible = true;
            // The caption lists every accepted code in its stored spelling, the same set Save
            // checks against.
            lbldatespecify.Text = "Attendance from " + fromdate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " to " + todate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + " (" + string.Join(", ", leavecodes().Values) + ")";
            lbldatespecify.Visible = true;
        }
        catch (Exception ex)
        {
            // Any failure, a database error included, shows its message in the page's error label.
            mainerr.Text = ex.Message;
            mainerr.Visible = true;
        }
    }

    protected void FpSpread_Command(object sender, FarPoint.Web.Spread.SpreadCommandEventArgs e)
    {
        if (FpSpread.ActiveSheetView.ActiveRow == 0 && FpSpread.ActiveSheetView.ActiveColumn == 1)
        {
            // Row 0's value, 1 or 0, is copied to every staff row.
            int allsel = Convert.ToInt32(FpSpread.Sheets[0].Cells[0, 1].Value);
            for (int row = 1; row < FpSpread.Sheets[0].RowCount; row++)
            {
                FpSpread.Sheets[0].Cells[row, 1].Value = allsel;
            }
        }
    }

    protected void btnsave_click(object sender, EventArgs e)
    {
        try
        {
            // Applies the edits posted from the browser to the sheet before ticks and cells are
            // read.
            FpSpread.SaveChanges();
            FarPoint.Web.Spread.SheetView sheet = FpSpread.Sheets[0];
            Dictionary<string, string> codes = leavecodes();
            // One entry a staff member and month: day number -> cell value.
            Dictionary<string, Dictionary<int, string>> changes = new Dictionary<string, Dictionary<int, string>>();
            for (int row = 1; row < sheet.RowCount; row++)
            {
                // Unticked rows are skipped, so whatever was typed in them is not written.
                if (Convert.ToInt32(sheet.Cells[row, 1].Value) != 1)
                {
                    continue;
                }
                string staffcode = Convert.ToString(sheet.Cells[row, 2].Tag);
                for (int col = daycol; col < sheet.ColumnCount; col++)
                {
                    string header = Convert.ToString(sheet.ColumnHeader.Cells[0, col].Tag);
                    DateTime date = DateTime.ParseExact(header, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                    string value = sheet.Cells[row, col].Text.Trim();
                    if (value != "")
                    {
                        string[] halves = value.Split('-');
                        // A cell is one code or two joined by "-", compared without case; more
                        // than two parts or an unknown half stops the save before anything is
                        // written.
                        if (halves.Length > 2 || !codes.ContainsKey(halves[0].Trim().ToUpper()) || !codes.ContainsKey(halves[halves.Length - 1].Trim().ToUpper()))
                        {
                            showalert("Invalid attendance \"" + value + "\" for staff " + staffcode + " on " + header);
                            return;
                        }
                        // Each half is replaced by its stored spelling, and a single code fills
                        // both halves: "cl" with a leave "CL" becomes "CL-CL", and " p - a "
                        // becomes "P-A".
                        value = codes[halves[0].Trim().ToUpper()] + "-" + codes[halves[halves.Length - 1].Trim().ToUpper()];
                        sheet.Cells[row, col].Text = value;
                    }
                    // Each day goes under its own month, so a range crossing a month end makes two
                    // entries for one staff member; an empty cell stays "" and clears that day.
                    string key = staffcode + "|" + monyear(date);
                    if (!changes.ContainsKey(key))
                    {
                        changes.Add(key, new Dictionary<int, string>());
                    }
                    changes[key][date.Day] = value;
                }
            }
            // Empty only when no row is ticked, since every ticked row adds at least one day.
            if (changes.Count == 0)
            {
                showalert("Please Select Staff");
                return;
            }
            foreach (KeyValuePair<string, Dictionary<int, string>> change in changes)
            {
                string[] key = change.Key.Split('|');
                Hashtable hat = new Hashtable();
                hat.Add("@staffcode", key[0]);
                hat.Add("@monyear", key[1]);
                string set = "";
                string cols = "";
                string vals = "";
                bool filled = false;
                // Days 5 and 6 give "[5]=@d5,[6]=@d6" for the update and ",[5],[6]" with
                // ",@d5,@d6" for the insert; empty days are written as NULL.
                foreach (KeyValuePair<int, string> day in change.Value)
                {
                    filled = filled || day.Value != "";
                    hat.Add("@d" + day.Key, day.Value == "" ? (object)DBNull.Value : day.Value);
                    set += (set == "" ? "" : ",") + "[" + day.Key + "]=@d" + day.Key;
                    cols += ",[" + day.Key + "]";
                    vals += ",@d" + day.Key;
                }
                // A month with no row yet gets one only when a day of it is filled.
                if (execute("update staff_attnd set " + set + " where staff_code=@staffcode and mon_year=@monyear", hat) == 0 && filled)
                {
                    // The college code is added only here, as only the insert uses it; the
                    // update's parameters are reused.
                    hat.Add("@collegecode", ddlcollege.SelectedValue);
                    execute("insert into staff_attnd (staff_code,mon_year,college_code" + cols + ") values (@staffcode,@monyear,@collegecode" + vals + ")", hat);
                }
            }
            showalert("Saved Successfully");
        }
        catch (Exception ex)
        {
            mainerr.Text = ex.Message;
            mainerr.Visible = true;
        }
    }

    protected void btnerrclose_Click(object sender, EventArgs e)
    {
        alertpopwindow.Visible = false;
    }

    // The attendance rows of the range, keyed by staff_code|mon_year.
    private Dictionary<string, DataRow> loadattendance(DateTime fromdate, DateTime todate)
    {
        Hashtable hat = new Hashtable();
        string keys = "";
        // One parameter per month from from's month through to's, named by the count so far: the
        // 20th of one month to the 10th of the next gives @m0 and @m1.
        for (DateTime month = new DateTime(fromdate.Year, fromdate.Month, 1); month <= todate; month = month.AddMonths(1))
        {
            keys += (keys == "" ? "" : ",") + "@m" + hat.Count;
            hat.Add("@m" + hat.Count, monyear(month));
        }
        // Rows of every college for those months are read; the key uses only staff code and month.
        DataSet dsattnd = getdata("select * from staff_attnd where mon_year in (" + keys + ")", hat);
        Dictionary<string, DataRow> attnd = new Dictionary<string, DataRow>();
        foreach (DataRow dr in dsattnd.Tables[0].Rows)
        {
            // On a repeated key the later row replaces the earlier one.
            attnd[Convert.ToString(dr["staff_code"]) + "|" + Convert.ToString(dr["mon_year"])] = dr;
        }
        return attnd;
    }

    // The codes a half day may hold: P, A, LOP, LA, PER, H and the college's leave short names.
    private Dictionary<string, string> leavecodes()
    {
        Dictionary<string, string> codes = new Dictionary<string, string>();
        // Built-in codes go in first, so a leave short name equal to one of them doesn't replace
        // it.
        foreach (string code in new string[] { "P", "A", "LOP", "LA", "PER", "H" })
        {
            codes[code] = code;
        }
        Hashtable hat = new Hashtable();
        hat.Add("@collegecode", ddlcollege.SelectedValue);
        DataSet dsleave = getdata("select shortname from leave_category where college_code=@collegecode", hat);
        foreach (DataRow dr in dsleave.Tables[0].Rows)
        {
            // Keys are upper case for lookup, while values keep the stored spelling that Save
            // writes; blank names are skipped.
            string code = Convert.ToString(dr["shortname"]).Trim();
            if (code != "" && !codes.ContainsKey(code.ToUpper()))
            {
                codes[code.ToUpper()] = code;
            }
        }
        return codes;
    }

    private bool getrange(out DateTime fromdate, out DateTime todate)
    {
        // todate needs a value for the case where the first parse fails and the second never runs.
        todate = DateTime.MinValue;
        if (!DateTime.TryParseExact(txtfrmdate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fromdate)
            || !DateTime.TryParseExact(txttodate.Text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out todate))
        {
            showalert("Please Select From Date and To Date");
            return false;
        }
        // Equal dates are allowed and give a single day.
        if (todate < fromdate)
        {
            showalert("To Date must not be before From Date");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Month and year without a leading zero, such as "3/" plus the year, the form used for
    /// mon_year in reads, keys and writes.
    /// </summary>
    private static string monyear(DateTime date)
    {
        return date.Month + "/" + date.Year;
    }

    /// <summary>
    /// Hides the grid, save button and captions; a successful Go shows them again.
    /// </summary>
    private void cleargrid()
    {
        FpSpread.Visible = false;
        btnsave.Visible = false;
        lbldayscount.Visible = false;
        lbldatespecify.Visible = false;
    }

    /// <summary>
    /// One label, so a later call in the same request replaces an earlier message.
    /// </summary>
    private void showalert(string message)
    {
        lblalerterr.Text = message;
        alertpopwindow.Visible = true;
    }

    #endregion

    #region Data access with parameters

    /// <summary>
    /// Static so the page methods can call it; each Hashtable entry becomes a named parameter, so
    /// entry order doesn't matter, and each call opens its own connection.
    /// </summary>
    private static DataSet getdata(string sql, Hashtable hat)
    {
        DataSet dsget = new DataSet();
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            foreach (DictionaryEntry p in hat)
            {
                cmd.Parameters.AddWithValue(p.Key.ToString(), p.Value);
            }
            new SqlDataAdapter(cmd).Fill(dsget);
        }
        return dsget;
    }

    /// <summary>
    /// Returns the rows affected; btnsave_click takes 0 from its update to mean the month row is
    /// missing.
    /// </summary>
    private static int execute(string sql, Hashtable hat)
    {
        using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["DSN"].ToString()))
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            foreach (DictionaryEntry p in hat)
            {
                cmd.Parameters.AddWithValue(p.Key.ToString(), p.Value);
            }
            con.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    #endregion
}
