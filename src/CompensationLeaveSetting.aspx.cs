/*
 * Lists staff, chosen through cascading checkbox filters, with the days in a date range whose
 * staff_attnd cells hold a compensation-leave code, and writes that code into one chosen day for
 * the ticked staff. The college list feeds bindcollegelists, which rebuilds the department,
 * designation, category and type lists, which in turn rebuild the staff list through bindstaff,
 * and each rebuild ticks every item. Go reads the ticked staff, their month rows and each
 * college's 'comp' categories, and fills the grid, whose row 0 is a select-all box handled by
 * FpSpread_Command. Save reads the grid's ticks and the college codes kept in the staff-code
 * cells' Tag, writes the chosen day, then reruns Go.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FarPoint.Web.Spread;

public partial class HRMOD_CompensatonLeaveSetting : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Field Declaration

    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected HtmlGenericControl maindiv, sp_div, divPopAlertContent, divPopAlert;
    protected UpdatePanel UpdatePanelclg, UpdatePanel1, UpdatePanel2, UpdatePanel3, UpdatePanel4, UpdatePanel5, UpdatePanel6, UpdatePanel7, UpdatePanel8;
    protected Label lbl_College, lbl_dept, lbl_desig, lbl_staffc, lbl_stype, lbl_staffCode, lblfrom, lblto, lbl_compDate, lblAlertMsg;
    protected TextBox txt_clg, txt_dept, txt_desig, txt_staffc, txt_stype, txt_staffCode, txtfrom, txtto, txt_CompDate;
    protected CheckBox cb_clg, cb_dept, cb_desig, cb_staffc, cb_stype, cb_staffCode;
    protected CheckBoxList cbl_clg, cbl_dept, cbl_desig, cbl_staffc, cbl_stype, cbl_staffCode;
    protected Panel p1, Panel1, P2, P3, P4, pstaffcode;
    protected global::AjaxControlToolkit.PopupControlExtender PopupControlExtender1, PopupControlExtender2, PopupControlExtender3, PopupControlExtender4, PopupControlExtender5, PopupControlExtender6;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1, CalendarExtender2, CalendarExtender4;
    protected Button btn_go, btn_save, btnPopAlertClose;
    /// <summary>
    /// Sheet 0 holds the select-all box in row 0 and one staff member per row from row 1, with the
    /// staff's college code in the Tag of column 2.
    /// </summary>
    protected FpSpread FpSpread;

    /// <summary>
    /// Shared by fill, whose adapter opens and closes it around each read, and by the save loop,
    /// which opens and closes it around each write.
    /// </summary>
    SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["DSN"].ToString());
    /// <summary>
    /// Reused by every fill call; only its SelectCommand is swapped.
    /// </summary>
    SqlDataAdapter da = new SqlDataAdapter();
    /// <summary>
    /// Used here only for the college list, which needs no parameters.
    /// </summary>
    DAccess2 d2 = new DAccess2();

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["collegecode"] == null)
        {
            Response.Redirect("~/Default.aspx");
        }
        if (!IsPostBack)
        {
            // Both dates start at today, in the dd/MM/yyyy form that getdate parses, so a first Go
            // covers a single day.
            txtfrom.Text = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            txtto.Text = txtfrom.Text;
            bindcollege();
        }
    }

    #region Filteration

    /// <summary>
    /// Binds the colleges with all ticked, then cascades into every list that depends on them.
    /// </summary>
    private void bindcollege()
    {
        DataSet ds = d2.select_method_wo_parameter("select college_code,collname from collinfo order by college_code", "Text");
        bindlist(cbl_clg, cb_clg, txt_clg, "College", ds.Tables[0], "collname", "college_code");
        bindcollegelists();
    }

    /// <summary>
    /// Runs four queries as one batch over the ticked colleges, so Tables[0] to Tables[3] are
    /// departments, designations, categories and staff types in the order they are appended; all
    /// four share the same college parameters.
    /// </summary>
    private void bindcollegelists()
    {
        SqlCommand cmd = new SqlCommand();
        string clg = inlist(cmd, "@clg", cbl_clg);
        // Departments come from hr_privilege: for a single user by user code, otherwise by the
        // first ';'-separated part of the session's group code, so "7;12" gives "7".
        if (Convert.ToString(Session["single_user"]) == "True")
        {
            cmd.CommandText = "SELECT DISTINCT hp.dept_code,dept_name from hr_privilege hp,hrdept_master hr where user_code=@usercode and hr.dept_code=hp.dept_code and hr.college_code in (" + clg + ") order by dept_name";
            cmd.Parameters.AddWithValue("@usercode", Convert.ToString(Session["usercode"]));
        }
        else
        {
            cmd.CommandText = "SELECT DISTINCT hp.dept_code,dept_name from hr_privilege hp,hrdept_master hr where group_code=@groupcode and hr.dept_code=hp.dept_code and hr.college_code in (" + clg + ") order by dept_name";
            cmd.Parameters.AddWithValue("@groupcode", Convert.ToString(Session["group_code"]).Split(';')[0]);
        }
        cmd.CommandText += " ;select distinct desig_code,desig_name from desig_master where collegecode in (" + clg + ") order by desig_name";
        cmd.CommandText += " ;select distinct category_code,category_name from staffcategorizer where college_code in (" + clg + ") order by category_name";
        cmd.CommandText += " ;select distinct st.stftype from stafftrans st,staffmaster sm where sm.staff_code=st.staff_code and st.latestrec=1 and isnull(st.stftype,'')<>'' and sm.college_code in (" + clg + ") order by st.stftype";
        DataSet ds = fill(cmd);
        bindlist(cbl_dept, cb_dept, txt_dept, "Department", ds.Tables[0], "dept_name", "dept_code");
        bindlist(cbl_desig, cb_desig, txt_desig, "Designation", ds.Tables[1], "desig_name", "desig_code");
        bindlist(cbl_staffc, cb_staffc, txt_staffc, "Staff Category", ds.Tables[2], "category_name", "category_code");
        bindlist(cbl_stype, cb_stype, txt_stype, "Staff Type", ds.Tables[3], "stftype", "stftype");
        // Staff depend on all five lists, so they are rebound last, after each list above is
        // refilled and ticked.
        bindstaff();
    }

    /// <summary>
    /// Takes current postings (latestrec=1) of staff neither resigned nor settled that match the
    /// ticks of all five lists; each list gets its own parameter prefix so names don't collide in
    /// the one command, and ordering by code length first puts S9 before S10.
    /// </summary>
    private void bindstaff()
    {
        SqlCommand cmd = new SqlCommand();
        cmd.CommandText = "select sm.staff_code,sm.staff_name from staffmaster sm,stafftrans st where sm.staff_code=st.staff_code and st.latestrec=1 and sm.resign=0 and sm.settled=0 and sm.college_code in (" + inlist(cmd, "@clg", cbl_clg) + ") and st.dept_code in (" + inlist(cmd, "@dept", cbl_dept) + ") and st.desig_code in (" + inlist(cmd, "@desig", cbl_desig) + ") and st.category_code in (" + inlist(cmd, "@category", cbl_staffc) + ") and st.stftype in (" + inlist(cmd, "@stype", cbl_stype) + ") order by len(sm.staff_code),sm.staff_code";
        bindlist(cbl_staffCode, cb_staffCode, txt_staffCode, "Staff Name", fill(cmd).Tables[0], "staff_name", "staff_code");
    }

    // Fills the list with every item ticked, as the salary page's filters do.
    private void bindlist(CheckBoxList cbl, CheckBox cb, TextBox txt, string name, DataTable dt, string textField, string valueField)
    {
        cbl.Items.Clear();
        cbl.DataSource = dt;
        cbl.DataTextField = textField;
        cbl.DataValueField = valueField;
        cbl.DataBind();
        // Ticking cb before checkall makes checkall select every item and show the count, e.g.
        // "Department(4)" for four departments.
        cb.Checked = true;
        checkall(cb, cbl, txt, name);
    }

    // The ticked values as parameters "@name0,@name1"; with nothing ticked, NULL, which matches no row.
    private string inlist(SqlCommand cmd, string name, CheckBoxList cbl)
    {
        string list = "";
        for (int i = 0; i < cbl.Items.Count; i++)
        {
            if (cbl.Items[i].Selected == true)
            {
                // The item index, not a running count, names the parameter: ticking items 0 and 2
                // of the college list gives "@clg0,@clg2".
                cmd.Parameters.AddWithValue(name + i, cbl.Items[i].Value);
                list = list + (list == "" ? "" : ",") + name + i;
            }
        }
        return list == "" ? "NULL" : list;
    }

    /// <summary>
    /// Copies the select-all box to every item; the text shows the name and item count, or
    /// "--Select--" when unticked or when the list is empty.
    /// </summary>
    private void checkall(CheckBox cb, CheckBoxList cbl, TextBox txt, string name)
    {
        for (int i = 0; i < cbl.Items.Count; i++)
        {
            cbl.Items[i].Selected = cb.Checked;
        }
        txt.Text = cb.Checked && cbl.Items.Count > 0 ? name + "(" + cbl.Items.Count + ")" : "--Select--";
    }

    /// <summary>
    /// Recounts after a single item changes: with 3 of 5 ticked the text reads "Department(3)" and
    /// the select-all box clears, with 5 of 5 it is ticked again, and with none the text is
    /// "--Select--".
    /// </summary>
    private void countlist(CheckBox cb, CheckBoxList cbl, TextBox txt, string name)
    {
        int ticked = 0;
        for (int i = 0; i < cbl.Items.Count; i++)
        {
            if (cbl.Items[i].Selected == true)
            {
                ticked = ticked + 1;
            }
        }
        txt.Text = ticked > 0 ? name + "(" + ticked + ")" : "--Select--";
        cb.Checked = ticked > 0 && ticked == cbl.Items.Count;
    }

    /// <summary>
    /// A college change rebuilds every list below it, so those lists return to all ticked and any
    /// earlier narrower choice is lost.
    /// </summary>
    protected void cb_clg_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_clg, cbl_clg, txt_clg, "College");
        bindcollegelists();
    }

    protected void cbl_clg_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_clg, cbl_clg, txt_clg, "College");
        bindcollegelists();
    }

    /// <summary>
    /// Changes to the middle lists rebind only the staff list.
    /// </summary>
    protected void cb_dept_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_dept, cbl_dept, txt_dept, "Department");
        bindstaff();
    }

    protected void cbl_dept_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_dept, cbl_dept, txt_dept, "Department");
        bindstaff();
    }

    protected void cb_desig_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_desig, cbl_desig, txt_desig, "Designation");
        bindstaff();
    }

    protected void cbl_desig_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_desig, cbl_desig, txt_desig, "Designation");
        bindstaff();
    }

    protected void cb_staffc_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_staffc, cbl_staffc, txt_staffc, "Staff Category");
        bindstaff();
    }

    protected void cbl_staffc_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_staffc, cbl_staffc, txt_staffc, "Staff Category");
        bindstaff();
    }

    protected void cb_stype_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_stype, cbl_stype, txt_stype, "Staff Type");
        bindstaff();
    }

    protected void cbl_stype_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_stype, cbl_stype, txt_stype, "Staff Type");
        bindstaff();
    }

    /// <summary>
    /// The staff list is the last level, so its changes rebind nothing.
    /// </summary>
    protected void cb_staffcode_CheckedChange(object sender, EventArgs e)
    {
        checkall(cb_staffCode, cbl_staffCode, txt_staffCode, "Staff Name");
    }

    protected void cbl_staffcode_SelectedIndexChange(object sender, EventArgs e)
    {
        countlist(cb_staffCode, cbl_staffCode, txt_staffCode, "Staff Name");
    }

    // A bad or reversed range puts the other date back into the changed box.
    protected void txtfrom_TextChanged(object sender, EventArgs e)
    {
        checkrange(txtfrom, txtto);
    }

    protected void txtto_TextChanged(object sender, EventArgs e)
    {
        checkrange(txtto, txtfrom);
    }

    /// <summary>
    /// Both boxes are reparsed, not only the changed one: with from on the 10th and to changed to
    /// the 5th of the same month, to is set back to from's text, a one-day range.
    /// </summary>
    private void checkrange(TextBox changed, TextBox other)
    {
        DateTime from, to;
        if (!getdate(txtfrom.Text, out from) || !getdate(txtto.Text, out to) || from > to)
        {
            changed.Text = other.Text;
            alert("Please Enter a Valid Date Range (dd/MM/yyyy)");
        }
    }

    /// <summary>
    /// Parses with the invariant culture so the result doesn't depend on the server's regional
    /// settings; any other form returns false.
    /// </summary>
    private bool getdate(string text, out DateTime date)
    {
        return DateTime.TryParseExact(text.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
    }

    #endregion

    #region Go and Save

    /// <summary>
    /// Hides the grid and save button first, so any failed check below leaves nothing from an
    /// earlier Go to save.
    /// </summary>
    protected void btn_go_Click(object sender, EventArgs e)
    {
        FpSpread.Visible = false;
        btn_save.Visible = false;
        CheckBoxList[] lists = { cbl_clg, cbl_dept, cbl_desig, cbl_staffc, cbl_stype, cbl_staffCode };
        Label[] names = { lbl_College, lbl_dept, lbl_desig, lbl_staffc, lbl_stype, lbl_staffCode };
        for (int l = 0; l < lists.Length; l++)
        {
            // SelectedIndex is -1 when no item is ticked; the label's own text names the list in
            // the message.
            if (lists[l].SelectedIndex < 0)
            {
                alert("Please Select " + names[l].Text);
                return;
            }
        }
        DateTime from, to;
        if (!getdate(txtfrom.Text, out from) || !getdate(txtto.Text, out to) || from > to)
        {
            alert("Please Enter a Valid Date Range (dd/MM/yyyy)");
            return;
        }

        // The staff, their attendance rows of the months in the range, and the leave categories
        // with status 'comp' that the salary page counts as leave in the attendance cells.
        SqlCommand cmd = new SqlCommand();
        // One parameter per ticked staff member, as "@staff0,@staff3", shared by the first two
        // queries of the batch.
        string staff = inlist(cmd, "@staff", cbl_staffCode);
        string monyear = "";
        int k = 0;
        // One mon_year parameter per calendar month the range touches: starting at the first of
        // from's month and testing against to includes to's month, so the 20th of January to the
        // 5th of March gives January, February and March, each as month/year without a leading
        // zero, such as "3/" plus the year.
        for (DateTime m = new DateTime(from.Year, from.Month, 1); m <= to; m = m.AddMonths(1), k++)
        {
            cmd.Parameters.AddWithValue("@monyear" + k, m.Month + "/" + m.Year);
            monyear = monyear + (k == 0 ? "" : ",") + "@monyear" + k;
        }
        cmd.CommandText = "select sm.staff_code,sm.staff_name,sm.college_code,hd.dept_name,dm.desig_name from staffmaster sm,stafftrans st,hrdept_master hd,desig_master dm where sm.staff_code=st.staff_code and st.latestrec=1 and hd.dept_code=st.dept_code and hd.college_code=sm.college_code and dm.desig_code=st.desig_code and dm.collegecode=sm.college_code and sm.staff_code in (" + staff + ") order by len(sm.staff_code),sm.staff_code";
        cmd.CommandText += " ;select * from staff_attnd where staff_code in (" + staff + ") and mon_year in (" + monyear + ")";
        cmd.CommandText += " ;select shortname,college_code from leave_category where status='comp' and college_code in (" + inlist(cmd, "@clg", cbl_clg) + ")";
        DataSet ds = fill(cmd);
        // Only the staff query decides "No Records Found"; staff without any month row are still
        // listed, with an empty date column.
        if (ds.Tables[0].Rows.Count == 0)
        {
            alert("No Records Found");
            return;
        }

        FpSpread.Sheets[0].RowCount = 0;
        FpSpread.Sheets[0].ColumnCount = 7;
        FpSpread.Sheets[0].RowHeader.Visible = false;
        FpSpread.CommandBar.Visible = false;
        string[] header = { "S.No", "Select", "Staff Code", "Staff Name", "Department", "Designation", "Compensation Leave Date(s)" };
        for (int c = 0; c < header.Length; c++)
        {
            FpSpread.Sheets[0].ColumnHeader.Cells[0, c].Text = header[c];
            FpSpread.Sheets[0].ColumnHeader.Cells[0, c].HorizontalAlign = HorizontalAlign.Center;
            // Every column but Select is read-only.
            FpSpread.Sheets[0].Columns[c].Locked = c != 1;
        }
        FpSpread.Sheets[0].SetColumnWidth(3, 200);
        FpSpread.Sheets[0].SetColumnWidth(6, 200);

        // Row 0 holds the select-all checkbox that posts back to FpSpread_Command.
        CheckBoxCellType chkall = new CheckBoxCellType();
        chkall.AutoPostBack = true;
        FpSpread.Sheets[0].RowCount = 1;
        FpSpread.Sheets[0].Cells[0, 1].CellType = chkall;
        FpSpread.Sheets[0].Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
        // One shared checkbox type without postback for the staff rows; only row 0's box posts
        // back.
        CheckBoxCellType chk = new CheckBoxCellType();
        for (int r = 0; r < ds.Tables[0].Rows.Count; r++)
        {
            DataRow dr = ds.Tables[0].Rows[r];
            string staffcode = Convert.ToString(dr["staff_code"]);
            string clg = Convert.ToString(dr["college_code"]);
            ArrayList compcodes = new ArrayList();
            // The comp codes of this staff member's own college only, so a code that is 'comp' in
            // one college isn't counted for another.
            foreach (DataRow lr in ds.Tables[2].Select("college_code='" + clg + "'"))
            {
                compcodes.Add(Convert.ToString(lr["shortname"]));
            }
            // A day is listed when either half of its "FN-AN" cell is a 'comp' leave code.
            string dateWise = "";
            for (DateTime d = from; d <= to; d = d.AddDays(1))
            {
                // The month row is looked up for each day; the day's value is column 3 + day of
                // staff_attnd, so day 1 is the fifth column, and a missing month row counts as an
                // empty cell.
                DataRow[] att = ds.Tables[1].Select("staff_code='" + staffcode.Replace("'", "''") + "' and mon_year='" + d.Month + "/" + d.Year + "'");
                string cell = att.Length > 0 ? Convert.ToString(att[0][3 + d.Day]) : "";
                // A cell without "-" is never listed; with a comp code "CO", both "CO-P" and
                // "P-CO" list the day, while "P-P" doesn't.
                if (cell.Contains("-") && (compcodes.Contains(cell.Split('-')[0]) || compcodes.Contains(cell.Split('-')[1])))
                {
                    dateWise = dateWise + (dateWise == "" ? "" : ",") + d.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                }
            }
            // The select-all row comes first, so staff row r lands at grid row r + 1, the same
            // number shown as S.No.
            FpSpread.Sheets[0].RowCount = FpSpread.Sheets[0].RowCount + 1;
            int row = FpSpread.Sheets[0].RowCount - 1;
            FpSpread.Sheets[0].Cells[row, 0].Text = Convert.ToString(r + 1);
            FpSpread.Sheets[0].Cells[row, 1].CellType = chk;
            FpSpread.Sheets[0].Cells[row, 1].Value = 0;
            FpSpread.Sheets[0].Cells[row, 1].HorizontalAlign = HorizontalAlign.Center;
            FpSpread.Sheets[0].Cells[row, 2].Text = staffcode;
            // The college code rides in the Tag so Save can find the 'comp' category of the right
            // college.
            FpSpread.Sheets[0].Cells[row, 2].Tag = clg;
            FpSpread.Sheets[0].Cells[row, 3].Text = Convert.ToString(dr["staff_name"]);
            FpSpread.Sheets[0].Cells[row, 4].Text = Convert.ToString(dr["dept_name"]);
            FpSpread.Sheets[0].Cells[row, 5].Text = Convert.ToString(dr["desig_name"]);
            FpSpread.Sheets[0].Cells[row, 6].Text = dateWise;
        }
        // Page size equals the row count, so all staff show on one page.
        FpSpread.Sheets[0].PageSize = FpSpread.Sheets[0].RowCount;
        FpSpread.Visible = true;
        btn_save.Visible = true;
    }

    protected void FpSpread_Command(object sender, SpreadCommandEventArgs e)
    {
        // Only the select-all cell changes the rows below it.
        if (FpSpread.ActiveSheetView.ActiveRow == 0 && FpSpread.ActiveSheetView.ActiveColumn == 1)
        {
            // 1 when ticked and 0 when not; the value is copied to every staff row.
            int allsel = Convert.ToInt32(FpSpread.Sheets[0].Cells[0, 1].Value);
            for (int i = 1; i < FpSpread.Sheets[0].RowCount; i++)
            {
                FpSpread.Sheets[0].Cells[i, 1].Value = allsel;
            }
        }
    }

    // Writes the 'comp' leave code of the staff's college into both halves of the day's
    // staff_attnd cell, where the salary and attendance pages read leave.
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        // Applies the edits posted from the browser, such as ticks, to the sheet before the ticks
        // are read.
        FpSpread.SaveChanges();
        DateTime compdate;
        // The compensation date's day picks the staff_attnd column and its month picks the row.
        if (!getdate(txt_CompDate.Text, out compdate))
        {
            alert("Please Enter the Compensation Leave Date (dd/MM/yyyy)");
            return;
        }
        ArrayList rows = new ArrayList();
        for (int i = 1; i < FpSpread.Sheets[0].RowCount; i++)
        {
            // Only value 1 counts as ticked; the loop starts at 1 to skip the select-all row.
            if (Convert.ToInt32(FpSpread.Sheets[0].Cells[i, 1].Value) == 1)
            {
                rows.Add(i);
            }
        }
        if (rows.Count == 0)
        {
            alert("Please Select the Staff");
            return;
        }
        string monyear = compdate.Month + "/" + compdate.Year;
        // Every ticked staff member's 'comp' category is found before any day is written.
        ArrayList cmds = new ArrayList(), sets = new ArrayList();
        foreach (int i in rows)
        {
            string staffcode = FpSpread.Sheets[0].Cells[i, 2].Text;
            SqlCommand cmd = new SqlCommand("select shortname from leave_category where status='comp' and college_code=@collegecode ;select * from staff_attnd where staff_code=@staffcode and mon_year=@monyear");
            cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(FpSpread.Sheets[0].Cells[i, 2].Tag));
            cmd.Parameters.AddWithValue("@staffcode", staffcode);
            cmd.Parameters.AddWithValue("@monyear", monyear);
            DataSet ds = fill(cmd);
            // One college without a 'comp' category stops the save with nothing written, since
            // writes begin only after this loop.
            if (ds.Tables[0].Rows.Count == 0)
            {
                alert("No Compensation Leave Category Found");
                return;
            }
            cmds.Add(cmd);
            sets.Add(ds);
        }
        for (int k = 0; k < cmds.Count; k++)
        {
            // Each command already carries its staff, college and month parameters from the
            // lookup; the write only swaps its text and adds @value.
            SqlCommand cmd = (SqlCommand)cmds[k];
            DataSet ds = (DataSet)sets[k];
            // With more than one 'comp' category for a college, the first returned row is used.
            string shortname = Convert.ToString(ds.Tables[0].Rows[0]["shortname"]);
            // select * returns the column list even when no month row exists, so the day's column
            // name is known for the insert too; day 7 names column 10.
            string day = "[" + ds.Tables[1].Columns[3 + compdate.Day].ColumnName + "]";
            // An existing month row is updated in that one column; otherwise a new row holds only
            // the staff, month, college and that day.
            if (ds.Tables[1].Rows.Count > 0)
            {
                cmd.CommandText = "update staff_attnd set " + day + "=@value where staff_code=@staffcode and mon_year=@monyear";
            }
            else
            {
                cmd.CommandText = "insert into staff_attnd (staff_code,mon_year,college_code," + day + ") values (@staffcode,@monyear,@collegecode,@value)";
            }
            // Both halves get the code, so "CO" is stored as "CO-CO", the form Go splits on "-".
            cmd.Parameters.AddWithValue("@value", shortname + "-" + shortname);
            cmd.Connection = con;
            // The shared connection is opened and closed around each single write.
            con.Open();
            cmd.ExecuteNonQuery();
            con.Close();
        }
        // Go reruns with the current filters and range, so the new day shows in the list when it
        // falls inside the range.
        btn_go_Click(sender, e);
        alert("Saved Successfully");
    }

    #endregion

    #region Alert

    /// <summary>
    /// One label holds the message, so a later call in the same request replaces an earlier one.
    /// </summary>
    private void alert(string msg)
    {
        lblAlertMsg.Text = msg;
        divPopAlert.Visible = true;
    }

    protected void btnPopAlertClose_Click(object sender, EventArgs e)
    {
        divPopAlert.Visible = false;
    }

    #endregion

    /// <summary>
    /// Fills a new DataSet with every result set of cmd's batch, in order, through the shared
    /// adapter and connection.
    /// </summary>
    private DataSet fill(SqlCommand cmd)
    {
        DataSet ds = new DataSet();
        cmd.Connection = con;
        da.SelectCommand = cmd;
        da.Fill(ds);
        return ds;
    }
}
