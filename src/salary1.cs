/*
 * Builds the monthly pay bill of the salary page as a FarPoint grid and turns its ticked rows into
 * pay slip PDFs. Small handlers alongside it reset the output controls and prepare the SMS
 * controls. func_format3 reads the page's filters, queries monthlypay with its staff, attendance
 * and contact tables, and writes two grid rows per staff member with page and grand totals. It
 * also stores the pay period in Txtentryfrom and Txtentryto, which loadpayslip later splits for
 * its attendance query, so the grid must be built before slips are made. loadpayslip fills the
 * shared fields dssmssalary, alloworder and deduct, then hands each staff code ticked in fpsalary
 * to loadindstaffpayslip, which adds one page per staff member to a single PDF.
 */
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
using System.Xml.XPath;

public partial class salary1 : System.Web.UI.Page
{

    public void mobile()
     {

    }

    /// <summary>
    /// Hides the statement and everything shown with it after GO, so a changed filter or format
    /// never leaves a stale grid on the page.
    /// </summary>
    public void clear()
    {
        fpsalary.Visible = false;
        lblnorec.Visible = false;
        lblexcel.Visible = false;
        txtexcel.Visible = false;
        btnexcel.Visible = false;
        btnprintmaster.Visible = false;
        Button3.Visible = false;
        Printcontrol.Visible = false;
        GridPrintmaster.Visible = false;
        emailpanel.Visible = false;
        txtsms.Visible = false;
        btnsendsms.Visible = false;
        lblpurpose1.Visible = false;
        ddlpurpose.Visible = false;
        FpSpread2.Visible = false;
        btnaddtemplate.Visible = false;
        btndeletetemplate.Visible = false;
        // The pay slip button goes with the grid because loadpayslip finds its staff only through
        // the ticked rows of fpsalary.
        btnpayslip.Visible = false;
        salcer.Visible = false;
        chkdays.Visible = false;
    }

    /// <summary>
    /// Writes a whole rupee amount in words, as NumToText does.
    /// </summary>
    public string ConvertNumbertoWords(int number)
    {
        return NumToText(number);
    }

    /// <summary>
    /// The box enables the authorized signatory's name, which the pay slip prints when the box is
    /// ticked.
    /// </summary>
    protected void cbAuthor_CheckedChanged(object sender, System.EventArgs e)
    {
        // Enabled follows the box both ways, and changing Enabled leaves the Text alone, so a name
        // typed earlier comes back when the box is ticked again.
        txt_author.Enabled = cbAuthor.Checked;
    }

    /// <summary>
    /// "Format 3", the pay bill of the month in cblmonth and the year in ddlyear2. Rows 0 and 1 hold
    /// the select-all box. From row 2 each staff member takes two rows: the first holds S.No (Tag
    /// the designation, Note the department), the Select box, the staff code (Text and Tag), the
    /// name in column 4, the LOP days in column 10 and the amounts, which span both rows; the second
    /// row holds the department, the desig acronym, the PF and UAN numbers and, in column 13, the
    /// LOP dates. The amounts are Basic Pay, Grade Pay, the allowances checked in cblallowance,
    /// Gross Pay, the deductions checked in cbldeduction, Total Deduction and Net Pay. With "Include
    /// Carry over" ticked, a C/O row (that page's totals) and a B/F row (the totals so far) follow
    /// every txt_staff staff members. The last row is the TOTAL row. The last three columns are
    /// Mobile No, EMail and a hidden one, where the SMS and e-mail senders look for the contacts.
    /// </summary>
    private void func_format3()
    {
        // Any failure lands in the catch below, which prints the exception in lblnorec instead of
        // a grid. Examples are no month selected, a pay period that isn't three '/'-separated
        // numbers, or a non-number in txt_staff.
        try
        {
            // Everything is hidden first and fpsalary is shown again only at the end of a
            // successful build, so an exception part way through leaves no half-built grid on the
            // page.
            fpsalary.Visible = false;
            btnprintmaster.Visible = false;
            Button3.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;
            emailpanel.Visible = false;
            lblnorec.Visible = false;
            fpsalary.Sheets[0].AutoPostBack = false;
            // Zeroing both counts drops the previous run's rows and columns, so the header loop
            // and the row loop below both start from 0.
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.Sheets[0].ColumnCount = 0;
            // Two header rows match the two grid rows each staff member takes.
            fpsalary.Sheets[0].SheetCorner.RowCount = 2;
            fpsalary.Sheets[0].SheetCorner.Columns[0].Visible = false;
            fpsalary.Sheets[0].RowHeader.Visible = false;
            fpsalary.CommandBar.Visible = false;
            fpsalary.Sheets[0].SheetName = " ";

            darkstyle.Font.Bold = true;
            darkstyle.Font.Name = "Book Antiqua";
            darkstyle.Font.Size = FontUnit.Medium;
            darkstyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
            darkstyle.ForeColor = System.Drawing.Color.Black;
            darkstyle.HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.DefaultStyle = darkstyle;

            // Header row 0 names what the first row of a staff pair shows, header row 1 what the
            // second row shows; a column with one name spans both header rows.
            string[] headtop = { "S.No", "Select", "Staff Code", "Designation", "Staff Name", "Dept Acronym", "Account No", "Bank Name", "Staff Type", "Date of Joining", "LOP Days", "Previous Month LOP Days", "Current Month LOP Days", "Working Days", "Basic Pay", "Grade Pay" };
            string[] headbottom = { "", "", "", "Department", "", "Desig Acronym", "PF Number", "UAN No", "", "", "", "", "", "LOP Date(s)", "", "" };
            // The cblsearch items that show each of these columns; a column shows when either of
            // its two items is checked.
            int[] colitem1 = { 0, 14, 30, 1, 0, 3, 9, 42, 15, 8, 6, 6, 6, 20, 21, 32 };
            // For example, column 3 (Designation over Department) shows when item 1 or item 2 is
            // checked. Column 0 names item 0 twice, but the visibility loop starts at column 1, so
            // S.No always shows.
            int[] colitem2 = { 0, 14, 30, 2, 0, 4, 12, 44, 15, 8, 6, 6, 6, 7, 21, 32 };
            fpsalary.Sheets[0].ColumnCount = headtop.Length;
            for (int hc = 0; hc < headtop.Length; hc++)
            {
                fpsalary.Sheets[0].ColumnHeader.Cells[0, hc].Text = headtop[hc];
                fpsalary.Sheets[0].ColumnHeader.Cells[0, hc].HorizontalAlign = HorizontalAlign.Center;
                // A column with nothing for the second row spans both header rows. So "S.No" fills
                // column 0 top to bottom, while column 3 shows Designation above Department.
                if (headbottom[hc] == "")
                {
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, hc, 2, 1);
                }
                else
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[1, hc].Text = headbottom[hc];
                    fpsalary.Sheets[0].ColumnHeader.Cells[1, hc].HorizontalAlign = HorizontalAlign.Center;
                }
                fpsalary.ActiveSheetView.Columns[hc].Font.Name = "Book Antiqua";
            }
            fpsalary.Sheets[0].SetColumnWidth(0, 50);
            fpsalary.Sheets[0].SetColumnWidth(1, 50);
            fpsalary.Sheets[0].SetColumnWidth(2, 100);
            fpsalary.Sheets[0].SetColumnWidth(4, 250);
            fpsalary.Sheets[0].SetColumnWidth(13, 150);

            // Tables[0] is the college's incentives_master row. Tables[1] is the pay period of the
            // month, with style 103 giving dd/MM/yyyy text.
            SqlDataAdapter daset = new SqlDataAdapter("select * from incentives_master where college_code=@collegecode;select distinct CONVERT(VARCHAR(10),from_date,103) as from_date,convert(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum=@paymonth and PayYear=@payyear and college_Code=@collegecode", con);
            daset.SelectCommand.Parameters.AddWithValue("@collegecode", System.Convert.ToString(Session["collegecode"]));
            // SelectedItem is the first ticked month, so only one month is reported even if more
            // are ticked.
            daset.SelectCommand.Parameters.AddWithValue("@paymonth", cblmonth.SelectedItem.Value.ToString());
            daset.SelectCommand.Parameters.AddWithValue("@payyear", ddlyear2.SelectedItem.Text.ToString());
            System.Data.DataSet dsset = new System.Data.DataSet();
            daset.Fill(dsset);

            // "Show Description" heads the allowance and deduction columns with the descriptions
            // of incentives_master (the third part of an allowance, the second of a deduction).
            System.Collections.Hashtable allowdesc = new System.Collections.Hashtable();
            System.Collections.Hashtable deducdesc = new System.Collections.Hashtable();
            // Each ';'-separated allowance entry has '\'-separated fields: the code first, the
            // description third. If a code repeats, its first description is kept.
            if (dsset.Tables[0].Rows.Count > 0)
            {
                foreach (string allowentry in System.Convert.ToString(dsset.Tables[0].Rows[0]["allowances"]).Split(';'))
                {
                    string[] allowpart = allowentry.Split('\\');
                    // Entries with fewer than three fields, such as the empty piece after a
                    // trailing ';', are skipped.
                    if (allowpart.Length > 2 && !allowdesc.ContainsKey(allowpart[0]))
                    {
                        allowdesc.Add(allowpart[0], allowpart[2]);
                    }
                }
                foreach (string deducentry in System.Convert.ToString(dsset.Tables[0].Rows[0]["deductions"]).Split(';'))
                {
                    string[] deducpart = deducentry.Split('\\');
                    if (deducpart.Length > 1 && !deducdesc.ContainsKey(deducpart[0]))
                    {
                        deducdesc.Add(deducpart[0], deducpart[1]);
                    }
                }
            }
            // With no hrpaymonths row the two boxes keep whatever they held before, and the date
            // parsing below uses that.
            if (dsset.Tables[1].Rows.Count > 0)
            {
                Txtentryfrom.Text = dsset.Tables[1].Rows[0]["from_date"].ToString();
                Txtentryto.Text = dsset.Tables[1].Rows[0]["to_date"].ToString();
            }

            // amountcols lists every money column. Only these get a right-aligned "0.00" value, a
            // two-row span and a place in the page and grand totals.
            System.Collections.Generic.List<int> amountcols = new System.Collections.Generic.List<int>();
            amountcols.Add(14);
            amountcols.Add(15);
            // Adds an amount column for each item checked in the list, headed by its name (or its
            // description), under the caption; colhdrtag takes each item's column.
            void itemcolumns(CheckBoxList cbl, System.Collections.Hashtable desc, System.Collections.Hashtable colhdrtag, string caption)
            {
                int start = fpsalary.Sheets[0].ColumnCount;
                for (int i = 0; i < cbl.Items.Count; i++)
                {
                    string itemname = cbl.Items[i].Text;
                    // Items are keyed by their Text, so a second item with the same text gets no
                    // column. The row loop looks amounts up by the code stored in monthlypay, so
                    // an item's text must equal that code for its column to fill.
                    if (cbl.Items[i].Selected == true && !colhdrtag.ContainsKey(itemname))
                    {
                        fpsalary.Sheets[0].ColumnCount++;
                        int itemcol = fpsalary.Sheets[0].ColumnCount - 1;
                        string itemhead = itemname;
                        if (cbAllowdeduc.Checked && desc.ContainsKey(itemname) && System.Convert.ToString(desc[itemname]).Trim() != "")
                        {
                            itemhead = System.Convert.ToString(desc[itemname]);
                        }
                        fpsalary.Sheets[0].ColumnHeader.Cells[1, itemcol].Text = itemhead;
                        fpsalary.Sheets[0].ColumnHeader.Cells[1, itemcol].HorizontalAlign = HorizontalAlign.Center;
                        colhdrtag.Add(itemname, itemcol);
                        amountcols.Add(itemcol);
                    }
                }
                if (fpsalary.Sheets[0].ColumnCount > start)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, start].Text = caption;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, start].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, start, 1, fpsalary.Sheets[0].ColumnCount - start);
                }
            }
            // Separate tables let a code that is both an allowance and a deduction get a column
            // under each caption.
            System.Collections.Hashtable itemcolhdrtag = new System.Collections.Hashtable();
            itemcolumns(cblallowance, allowdesc, itemcolhdrtag, "Earnings");
            fpsalary.Sheets[0].ColumnCount++;
            int colgrosspay = fpsalary.Sheets[0].ColumnCount - 1;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, colgrosspay].Text = "Gross Pay";
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgrosspay, 2, 1);
            amountcols.Add(colgrosspay);
            System.Collections.Hashtable dedcolhdrtag = new System.Collections.Hashtable();
            itemcolumns(cbldeduction, deducdesc, dedcolhdrtag, "Deductions");
            // Six columns close the sheet: Total Deduction, Net Pay, Signature, Mobile No, EMail
            // and a last one left without a header. Example: 16 fixed columns, 2 earnings, Gross
            // Pay and 1 deduction give 20 columns; after the +6, coltotded is 20, colnet 21,
            // colsign 22, colmobile 23, colmail 24 and the last is 25.
            fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 6;
            int coltotded = fpsalary.Sheets[0].ColumnCount - 6;
            int colnet = fpsalary.Sheets[0].ColumnCount - 5;
            int colsign = fpsalary.Sheets[0].ColumnCount - 4;
            int colmobile = fpsalary.Sheets[0].ColumnCount - 3;
            int colmail = fpsalary.Sheets[0].ColumnCount - 2;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, coltotded].Text = "Total Deduction";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, colnet].Text = "Net Pay";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, colsign].Text = "Signature";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, colmobile].Text = "Mobile No";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, colmail].Text = "EMail";
            // Only Gross Pay and the closing six columns span both header rows; the item columns
            // keep their caption above and their name below.
            for (int hc = colgrosspay; hc < fpsalary.Sheets[0].ColumnCount; hc++)
            {
                if (hc == colgrosspay || hc >= coltotded)
                {
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, hc, 2, 1);
                }
                fpsalary.Sheets[0].ColumnHeader.Cells[0, hc].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.ActiveSheetView.Columns[hc].Font.Name = "Book Antiqua";
            }
            amountcols.Add(coltotded);
            amountcols.Add(colnet);
            fpsalary.Sheets[0].SetColumnWidth(colnet, 120);
            fpsalary.Sheets[0].SetColumnWidth(colsign, 150);

            // The pay period from hrpaymonths, dd/MM/yyyy, also as MM/dd/yyyy for the relieving
            // dates and as "M/yyyy" for the attendance months.
            string[] fromsplit = Txtentryfrom.Text.ToString().Split('/');
            string[] tosplit = Txtentryto.Text.ToString().Split('/');
            // The DateTime constructor throws on a part that isn't a valid day, month or year,
            // which sends the method to the catch.
            System.DateTime periodfrom = new System.DateTime(System.Convert.ToInt32(fromsplit[2]), System.Convert.ToInt32(fromsplit[1]), System.Convert.ToInt32(fromsplit[0]));
            System.DateTime periodto = new System.DateTime(System.Convert.ToInt32(tosplit[2]), System.Convert.ToInt32(tosplit[1]), System.Convert.ToInt32(tosplit[0]));
            System.Collections.Generic.List<SqlParameter> sqlParams = new System.Collections.Generic.List<SqlParameter>();
            sqlParams.Add(new SqlParameter("@payyear", ddlyear2.SelectedValue.ToString()));
            sqlParams.Add(new SqlParameter("@paymonth", cblmonth.SelectedValue.ToString()));
            sqlParams.Add(new SqlParameter("@collegecode", System.Convert.ToString(Session["collegecode"])));
            // The period bounds are rearranged from dd/MM/yyyy to MM/dd/yyyy for the relieve_date
            // comparisons.
            sqlParams.Add(new SqlParameter("@startdate", fromsplit[1] + "/" + fromsplit[0] + "/" + fromsplit[2]));
            sqlParams.Add(new SqlParameter("@enddate", tosplit[1] + "/" + tosplit[0] + "/" + tosplit[2]));
            // The month has no leading zero here, the same form the attendance row filter builds
            // for each day below, so the months fetched and the months filtered match.
            sqlParams.Add(new SqlParameter("@frommonyear", periodfrom.Month + "/" + periodfrom.Year));
            sqlParams.Add(new SqlParameter("@tomonyear", periodto.Month + "/" + periodto.Year));
            // Only each staff member's latest stafftrans record is joined, so one row per staff.
            // Resigned staff stay in when not settled, or when relieved on or after the period end
            // or inside the period.
            string paysql = " SELECT monthlypay.*,dept_acronym,staff_name,bankaccount,pfnumber,UAN_No,isnull(staffmaster.bank_name,'') as bank_name,CONVERT(VARCHAR(10),staffmaster.join_date,103) as joindate,desig_master.desig_acronym,hrdept_master.dept_name as deptname,desig_master.desig_name as designame,staffmaster.resign from monthlypay,desig_master,stafftrans,staffmaster,hrdept_master Where hrdept_master.dept_code=stafftrans.dept_code and stafftrans.staff_code=monthlypay.staff_code and stafftrans.latestrec=1 and desig_master.desig_code=stafftrans.desig_code and monthlypay.PayYear=@payyear and monthlypay.PayMonth=@paymonth and monthlypay.college_code=@collegecode and desig_master.collegecode=@collegecode and staffmaster.staff_code=monthlypay.staff_code and ((staffmaster.resign=0 or staffmaster.settled=0) or(staffmaster.resign=1 and staffmaster.relieve_date>=@enddate) or (staffmaster.resign=1 and staffmaster.relieve_date between @startdate and @enddate))  ";
            // The ticked items of a list as the parameters "@name0,@name1,...".
            string inlist(CheckBoxList cbl, string name)
            {
                string list = "";
                for (int i = 0; i < cbl.Items.Count; i++)
                {
                    if (cbl.Items[i].Selected == true)
                    {
                        sqlParams.Add(new SqlParameter(name + i, cbl.Items[i].Value.ToString()));
                        list = list + (list == "" ? "" : ",") + name + i;
                    }
                }
                return list;
            }
            // The department and category lists filter only when their summary boxes show
            // something other than "---Select---".
            string filter = tbseattype.Text != "---Select---" ? inlist(cbldepttype, "@dept") : "";
            if (filter != "")
            {
                paysql = paysql + " and hrdept_master.dept_code in(" + filter + ")";
            }
            filter = inlist(cbl_Designation, "@desig");
            if (filter != "")
            {
                paysql = paysql + " and desig_master.desig_code in(" + filter + ")";
            }
            filter = inlist(cblstafftype, "@stftype");
            if (filter != "")
            {
                paysql = paysql + " and stafftrans.stftype in(" + filter + ")";
            }
            filter = tbblood.Text != "---Select---" ? inlist(cblcategory, "@category") : "";
            if (filter != "")
            {
                paysql = paysql + " and stafftrans.category_code in (" + filter + ")";
            }
            if (ddlpfcategory.SelectedItem.Text != "All")
            {
                sqlParams.Add(new SqlParameter("@ispf", ddlpfcategory.SelectedItem.Value.ToString()));
                paysql = paysql + " and isnull(staffmaster.is_pf,0)=@ispf";
            }
            // A bank value of "0" adds no bank filter.
            if (ddl_colbank.Items.Count > 0 && ddl_colbank.SelectedItem.Value != "0")
            {
                sqlParams.Add(new SqlParameter("@clgbank", ddl_colbank.SelectedItem.Value.ToString()));
                paysql = paysql + " and isnull(staffmaster.clgbankcode,'0')=@clgbank";
            }
            // With cb_hold ticked, rows whose staffholdSet is '1' are included too; otherwise only
            // blank and '2' are.
            if (cb_hold.Checked == true)
            {
                paysql += " and isnull(monthlypay.staffholdSet,'') in('','1','2')";
            }
            else
            {
                paysql += " and isnull(monthlypay.staffholdSet,'') in('','2')";
            }
            if (ddlorder.SelectedItem.Text.ToString() == "Priority")
            {
                // Ordering by the length of the staff code before the code itself sorts codes of
                // mixed width numerically, for example "S9" before "S10".
                paysql += " order by hrdept_master.priority,desig_master.priority,hrdept_master.dept_name,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code ";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-1")
            {
                paysql += " order by hrdept_master.priority, desig_Master.priority,  staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-2")
            {
                paysql += " order by hrdept_master.priority1,  desig_master.print_pri, staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Account No")
            {
                // The CASE puts staff without an account number last.
                paysql += " order by case when staffmaster.bankaccount is null then 1 else 0 end,len(staffmaster.bankaccount), staffmaster.bankaccount";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Staff Wise Priority")
            {
                paysql += " order by isnull(staffmaster.PrintPriority,0)";
            }
            else
            {
                paysql += " order by hrdept_master.dept_name,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            // Tables[1] the attendance of the period's months, Tables[2] the comp leave short
            // names that count as LOP days with "A", Tables[3] the staff contacts.
            paysql += ";select * from staff_attnd where mon_year in(@frommonyear,@tomonyear)";
            paysql += ";select shortname from leave_category where status ='comp' and college_code =@collegecode";
            // The contacts query is not limited to the college; the per-staff row filter below
            // picks the one needed.
            paysql += ";select sa.per_mobileno,sa.email,sm.staff_code from staff_appl_master sa,staffmaster sm where sm.appl_no=sa.appl_no";
            SqlDataAdapter dapay = new SqlDataAdapter(paysql, con);
            // The parameters are attached only after the SQL text is complete, because inlist adds
            // its parameters while the filters are being built.
            dapay.SelectCommand.Parameters.AddRange(sqlParams.ToArray());
            System.Data.DataSet dspay = new System.Data.DataSet();
            dapay.Fill(dspay);

            System.Data.DataTable paytable = dspay.Tables[0];
            if (paytable.Rows.Count > 0)
            {
                // compleave holds the comp leave short names that mark a day as LOP, as an "A"
                // does.
                System.Collections.ArrayList compleave = new System.Collections.ArrayList();
                for (int i = 0; i < dspay.Tables[2].Rows.Count; i++)
                {
                    compleave.Add(System.Convert.ToString(dspay.Tables[2].Rows[i]["shortname"]));
                }
                // Both arrays are indexed by column number, so the amount columns index them
                // directly; they are sized after all columns exist.
                double[] grandtotal = new double[fpsalary.Sheets[0].ColumnCount];
                double[] pagetotal = new double[fpsalary.Sheets[0].ColumnCount];
                // txt_staff is parsed even when carry over is off, so a non-number there ends in
                // the catch.
                int stff = System.Convert.ToInt32(txt_staff.Text);
                FarPoint.Web.Spread.CheckBoxCellType chkall = new FarPoint.Web.Spread.CheckBoxCellType();
                // Only the select-all box posts back when clicked; the per-row boxes don't.
                chkall.AutoPostBack = true;
                FarPoint.Web.Spread.CheckBoxCellType check = new FarPoint.Web.Spread.CheckBoxCellType();
                FarPoint.Web.Spread.TextCellType txt = new FarPoint.Web.Spread.TextCellType();
                // Adds a totals row: the caption over the first fourteen columns, then the totals
                // of the amount columns.
                void totalrow(string caption, double[] totals)
                {
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                    int tr = fpsalary.Sheets[0].RowCount - 1;
                    fpsalary.Sheets[0].Cells[tr, 0].Text = caption;
                    fpsalary.Sheets[0].Cells[tr, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[tr, 0].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].SpanModel.Add(tr, 0, 1, 14);
                    foreach (int ac in amountcols)
                    {
                        fpsalary.Sheets[0].Cells[tr, ac].Text = totals[ac].ToString("0.00");
                        fpsalary.Sheets[0].Cells[tr, ac].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[tr, ac].HorizontalAlign = HorizontalAlign.Right;
                    }
                }

                // Rows 0 and 1 form the select-all band, and its S.No and Select cells span both
                // rows like a staff pair.
                fpsalary.Sheets[0].RowCount = 2;
                fpsalary.Sheets[0].Cells[0, 1].CellType = chkall;
                fpsalary.Sheets[0].Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].SpanModel.Add(0, 0, 2, 1);
                fpsalary.Sheets[0].SpanModel.Add(0, 1, 2, 1);

                int sno = 0;
                int pagecount = 0;
                for (int row = 0; row < paytable.Rows.Count; row++)
                {
                    // The C/O and B/F rows go in before the next staff member once a page is full,
                    // so the last page gets no C/O, only the TOTAL. Example: txt_staff 10 with 25
                    // staff puts C/O and B/F after staff 10 and 20, and the second B/F shows the
                    // totals of 20. A value of 0 turns the breaks off.
                    if (cbkincludeCarryTot.Checked && stff > 0 && pagecount == stff)
                    {
                        totalrow("C/O", pagetotal);
                        totalrow("B/F", grandtotal);
                        // Only the page totals restart; grandtotal keeps running into each B/F and
                        // the TOTAL row.
                        pagetotal = new double[fpsalary.Sheets[0].ColumnCount];
                        pagecount = 0;
                    }
                    System.Data.DataRow dr = paytable.Rows[row];
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                    // r is the first row of the staff pair and r + 1 the second.
                    int r = fpsalary.Sheets[0].RowCount - 2;
                    sno++;
                    pagecount++;
                    string staffcode = System.Convert.ToString(dr["staff_code"]);
                    string designame = System.Convert.ToString(dr["designame"]);
                    string deptname = System.Convert.ToString(dr["deptname"]);

                    fpsalary.Sheets[0].Cells[r, 0].Text = sno.ToString();
                    fpsalary.Sheets[0].Cells[r, 0].Tag = designame;
                    fpsalary.Sheets[0].Cells[r, 0].Note = deptname;
                    fpsalary.Sheets[0].Cells[r, 0].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[r, 1].CellType = check;
                    fpsalary.Sheets[0].Cells[r, 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].AddSpanCell(r, 0, 2, 1);
                    fpsalary.Sheets[0].AddSpanCell(r, 1, 2, 1);
                    fpsalary.Sheets[0].AddSpanCell(r, 2, 2, 1);
                    fpsalary.Sheets[0].AddSpanCell(r, 4, 2, 1);
                    fpsalary.Sheets[0].Cells[r, 2].CellType = txt;
                    fpsalary.Sheets[0].Cells[r, 2].Text = staffcode;
                    // loadpayslip reads the staff code from this Tag, not from the Text.
                    fpsalary.Sheets[0].Cells[r, 2].Tag = staffcode;
                    fpsalary.Sheets[0].Cells[r, 3].Text = designame;
                    fpsalary.Sheets[0].Cells[r + 1, 3].Text = deptname;
                    fpsalary.Sheets[0].Cells[r, 4].Text = System.Convert.ToString(dr["staff_name"]);
                    fpsalary.Sheets[0].Cells[r, 4].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[r, 5].Text = System.Convert.ToString(dr["dept_acronym"]);
                    fpsalary.Sheets[0].Cells[r + 1, 5].Text = System.Convert.ToString(dr["desig_acronym"]);
                    fpsalary.Sheets[0].Cells[r, 6].CellType = txt;
                    fpsalary.Sheets[0].Cells[r, 6].Text = System.Convert.ToString(dr["bankaccount"]);
                    fpsalary.Sheets[0].Cells[r + 1, 6].CellType = txt;
                    fpsalary.Sheets[0].Cells[r + 1, 6].Text = System.Convert.ToString(dr["pfnumber"]);
                    fpsalary.Sheets[0].Cells[r, 7].Text = System.Convert.ToString(dr["bank_name"]);
                    fpsalary.Sheets[0].Cells[r + 1, 7].CellType = txt;
                    fpsalary.Sheets[0].Cells[r + 1, 7].Text = System.Convert.ToString(dr["UAN_No"]);
                    fpsalary.Sheets[0].Cells[r, 8].Text = System.Convert.ToString(dr["stftype"]);
                    fpsalary.Sheets[0].Cells[r, 9].Text = System.Convert.ToString(dr["joindate"]);

                    // The LOP days are the previous and the current month's LOP days together.
                    double prelop = 0;
                    double curlop = 0;
                    // TryParse leaves 0 for a blank or non-numeric value, so a missing figure
                    // counts as no LOP. Example: 1.5 previous and 2 current show 3.5 in column 10.
                    double.TryParse(System.Convert.ToString(dr["Pre_Lop"]), out prelop);
                    double.TryParse(System.Convert.ToString(dr["Cur_Lop"]), out curlop);
                    fpsalary.Sheets[0].Cells[r, 10].Text = System.Convert.ToString(prelop + curlop);
                    fpsalary.Sheets[0].Cells[r, 11].Text = System.Convert.ToString(prelop);
                    fpsalary.Sheets[0].Cells[r, 12].Text = System.Convert.ToString(curlop);
                    // Columns 8–12 hold one value per staff member, so each spans the pair.
                    for (int lc = 8; lc <= 12; lc++)
                    {
                        fpsalary.Sheets[0].AddSpanCell(r, lc, 2, 1);
                        fpsalary.Sheets[0].Cells[r, lc].HorizontalAlign = HorizontalAlign.Center;
                    }
                    // Working days are the first field of leavedetail. The LOP dates are the days of
                    // the period with a half marked "A" or a comp leave, as day/month/year.
                    fpsalary.Sheets[0].Cells[r, 13].Text = System.Convert.ToString(dr["leavedetail"]).Split(';')[0];
                    fpsalary.Sheets[0].Cells[r, 13].HorizontalAlign = HorizontalAlign.Center;
                    string lopdates = "";
                    // Every day of the period is checked, both ends included, against the
                    // attendance row for that day's month and staff. A month with no row for the
                    // staff adds no dates.
                    for (System.DateTime day = periodfrom; day <= periodto; day = day.AddDays(1))
                    {
                        // Doubling a quote keeps a staff code that contains an apostrophe from
                        // breaking the filter expression.
                        dspay.Tables[1].DefaultView.RowFilter = "staff_code='" + staffcode.Replace("'", "''") + "' and mon_year='" + day.Month + "/" + day.Year + "'";
                        if (dspay.Tables[1].DefaultView.Count > 0)
                        {
                            bool lopday = false;
                            // Day d is read from column d + 3, so day 1 is the fifth column of the
                            // staff_attnd row. A day's value is split on '-' into its halves, and
                            // either half being "A" or a comp leave makes it an LOP date; for
                            // example "P-A" counts.
                            foreach (string half in System.Convert.ToString(dspay.Tables[1].DefaultView[0][3 + day.Day]).Split('-'))
                            {
                                if (half.Trim() == "A" || compleave.Contains(half.Trim()))
                                {
                                    lopday = true;
                                }
                            }
                            if (lopday)
                            {
                                // Dates are joined as day/month/year without zero padding,
                                // separated by commas.
                                lopdates = lopdates + (lopdates == "" ? "" : ",") + day.Day + "/" + day.Month + "/" + day.Year;
                            }
                        }
                    }
                    fpsalary.Sheets[0].Cells[r + 1, 13].Text = lopdates;

                    // Basic Pay is the actual basic when "Actual basic" is checked in cblsearch.
                    double[] amounts = new double[fpsalary.Sheets[0].ColumnCount];
                    bool[] hasamount = new bool[fpsalary.Sheets[0].ColumnCount];
                    // hasamount is false when a value is blank or not a number. The cell is then
                    // left empty and adds nothing to the totals, instead of showing 0.00.
                    hasamount[14] = double.TryParse(System.Convert.ToString(cblsearch.Items[10].Selected ? dr["Actual_Basic"] : dr["bsalary"]), out amounts[14]);
                    hasamount[15] = double.TryParse(System.Convert.ToString(dr["G_Pay"]), out amounts[15]);
                    hasamount[colgrosspay] = double.TryParse(System.Convert.ToString(dr["netadd"]), out amounts[colgrosspay]);
                    hasamount[coltotded] = double.TryParse(System.Convert.ToString(dr["netded"]), out amounts[coltotded]);
                    hasamount[colnet] = double.TryParse(System.Convert.ToString(dr["netsal"]), out amounts[colnet]);
                    // The month's allowances and deductions are '\'-separated entries of
                    // ';'-separated fields: the code first, the amount paid fourth.
                    foreach (string allowentry in System.Convert.ToString(dr["allowances"]).Split('\\'))
                    {
                        string[] allowpart = allowentry.Split(';');
                        // Entries need at least four fields. Codes without a ticked column are
                        // ignored, and a code that appears twice keeps its last amount.
                        if (allowpart.Length > 3 && itemcolhdrtag.ContainsKey(allowpart[0]))
                        {
                            int allowcol = System.Convert.ToInt32(itemcolhdrtag[allowpart[0]]);
                            hasamount[allowcol] = double.TryParse(allowpart[3], out amounts[allowcol]);
                        }
                    }
                    foreach (string deducentry in System.Convert.ToString(dr["deductions"]).Split('\\'))
                    {
                        string[] deducpart = deducentry.Split(';');
                        if (deducpart.Length > 3 && dedcolhdrtag.ContainsKey(deducpart[0]))
                        {
                            int deduccol = System.Convert.ToInt32(dedcolhdrtag[deducpart[0]]);
                            hasamount[deduccol] = double.TryParse(deducpart[3], out amounts[deduccol]);
                        }
                    }
                    // Every amount cell spans the pair and is right-aligned even when empty, so
                    // the second row never shows loose amount cells.
                    foreach (int ac in amountcols)
                    {
                        if (hasamount[ac])
                        {
                            fpsalary.Sheets[0].Cells[r, ac].Text = amounts[ac].ToString("0.00");
                            pagetotal[ac] = pagetotal[ac] + amounts[ac];
                            grandtotal[ac] = grandtotal[ac] + amounts[ac];
                        }
                        fpsalary.Sheets[0].Cells[r, ac].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].AddSpanCell(r, ac, 2, 1);
                    }
                    fpsalary.Sheets[0].AddSpanCell(r, colsign, 2, 1);

                    // Only the first contact row found for the staff code is used.
                    dspay.Tables[3].DefaultView.RowFilter = "staff_code='" + staffcode.Replace("'", "''") + "'";
                    if (dspay.Tables[3].DefaultView.Count > 0)
                    {
                        fpsalary.Sheets[0].Cells[r, colmobile].CellType = txt;
                        fpsalary.Sheets[0].Cells[r, colmobile].Text = System.Convert.ToString(dspay.Tables[3].DefaultView[0]["per_mobileno"]);
                        fpsalary.Sheets[0].Cells[r, colmail].Text = System.Convert.ToString(dspay.Tables[3].DefaultView[0]["email"]);
                    }
                    string resign = System.Convert.ToString(dr["resign"]);
                    // resign is accepted both as "True" and as "1", and either colours both rows
                    // of the pair pink.
                    if (resign.Trim().ToLower() == "true" || resign.Trim() == "1")
                    {
                        fpsalary.Sheets[0].Rows[r].BackColor = System.Drawing.Color.Pink;
                        fpsalary.Sheets[0].Rows[r + 1].BackColor = System.Drawing.Color.Pink;
                    }
                }
                // The TOTAL row uses grandtotal, so it equals the last B/F plus the last page.
                totalrow("TOTAL", grandtotal);

                // The loop starts at 1, so S.No is never hidden by cblsearch.
                for (int hc = 1; hc < headtop.Length; hc++)
                {
                    fpsalary.Sheets[0].Columns[hc].Visible = cblsearch.Items[colitem1[hc]].Selected || cblsearch.Items[colitem2[hc]].Selected;
                }
                // The previous and current month's LOP days show only for a period over two months.
                if (periodfrom.Month == periodto.Month)
                {
                    fpsalary.Sheets[0].Columns[11].Visible = false;
                    fpsalary.Sheets[0].Columns[12].Visible = false;
                }
                // The fixed item numbers decide these columns: 23 Gross Pay, 28 Total Deduction,
                // 27 Signature. Net Pay has no switch and always shows.
                fpsalary.Sheets[0].Columns[colgrosspay].Visible = cblsearch.Items[23].Selected;
                fpsalary.Sheets[0].Columns[coltotded].Visible = cblsearch.Items[28].Selected;
                fpsalary.Sheets[0].Columns[colsign].Visible = cblsearch.Items[27].Selected;
                fpsalary.Sheets[0].Columns[colmobile].Visible = chksms.Checked;
                fpsalary.Sheets[0].Columns[colmail].Visible = chkEmail.Checked;
                // The last of the six closing columns is always hidden.
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 1].Visible = false;
                // All columns but Select are locked, so the tick boxes are the only cells a user
                // can change.
                for (int hc = 0; hc < fpsalary.Sheets[0].ColumnCount; hc++)
                {
                    if (hc != 1)
                    {
                        fpsalary.Sheets[0].Columns[hc].Locked = true;
                    }
                }
                fpsalary.Visible = true;
                lblexcel.Visible = true;
                txtexcel.Visible = true;
                btnexcel.Visible = true;
                btnprintmaster.Visible = true;
                Button3.Visible = true;
                btnpayslip.Visible = true;
                emailpanel.Visible = chkEmail.Checked;
            }
            else
            {
                lblexcel.Visible = false;
                txtexcel.Visible = false;
                btnexcel.Visible = false;
                btnpayslip.Visible = false;
                lblnorec.Visible = true;
                lblnorec.Text = "No Records Found";
            }
            // PageSize equal to RowCount keeps the whole bill on one page of the spread. Above 20
            // rows the height grows 20 per row; for example, 42 rows give 300 + 840 = 1140.
            fpsalary.Sheets[0].PageSize = fpsalary.Sheets[0].RowCount;
            if (fpsalary.Sheets[0].RowCount > 20)
            {
                fpsalary.Height = 300 + fpsalary.Sheets[0].RowCount * 20;
            }
        }
        catch (System.Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }


    /// <summary>
    /// "Pay Slip": the pay slips of the month in cblmonth and the year in ddlyear2 for the staff
    /// ticked in fpsalary (a ticked Select box in column 1 beside a staff code in the Tag of column
    /// 2), one page each as loadindstaffpayslip draws them, in one PDF saved to ~/Report/ and sent
    /// to the browser; a slip that fails shows its error in lblnorec instead of the PDF. dssmssalary
    /// (the tables loadindstaffpayslip reads, in btnsendsms_Click's order, table 6 with the date of
    /// join for the "Date of Join" option), alloworder and deduct are loaded as btnsendsms_Click
    /// loads them.
    /// </summary>
    private void loadpayslip()
    {
        try
        {
            // The pay period comes from the boxes func_format3 filled, so the grid must have been
            // built for the same month first.
            string[] fromsplit = Txtentryfrom.Text.Split('/');
            string[] tosplit = Txtentryto.Text.Split('/');
            // The order of this batch fixes the table indexes: 0 collinfo, 1 leave categories, 2
            // monthlypay, 3 the LOP setting, 4 attendance, 5 staff details, 6 birth and join
            // dates, 7 incentives_master. Inserting a query shifts the indexes this method and
            // loadindstaffpayslip read.
            string sqlcommand = "select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode,college_code from collinfo where college_code=@collegecode;";
            sqlcommand = sqlcommand + " select shortname,college_code from leave_category where college_code=@collegecode;";
            sqlcommand = sqlcommand + " select * from monthlypay where PayYear=@payyear and PayMonth=@paymonth and college_code=@collegecode;";
            sqlcommand = sqlcommand + " select linkvalue,college_code from inssettings where linkname='Calculate LOP from Attendance' and college_code=@collegecode;";
            sqlcommand = sqlcommand + " select * from staff_attnd where mon_year in (@frommonth, @tomonth);";
            // Table 5 holds only staff who have neither resigned nor settled.
            sqlcommand = sqlcommand + " select sm.staff_name,sm.staff_code,hd.dept_name,dm.desig_name,sm.pfnumber,sm.bankaccount,ct.category_name,st.allowances as actallowance,st.dept_code,st.payscale as payscale from staffmaster sm,stafftrans st,hrdept_master hd,desig_master dm,staffcategorizer ct where sm.staff_code=st.staff_code and hd.dept_code=st.dept_code and st.desig_code=dm.desig_code and st.category_code=ct.category_code and sm.resign=0 and sm.settled=0 and st.latestrec=1 and sm.college_code=@collegecode;";
            sqlcommand = sqlcommand + " select sm.staff_code,convert(nvarchar(15),sa.date_of_birth,103) as dob,convert(nvarchar(15),sm.join_date,103) as doj from staffmaster sm,staff_appl_master sa where sm.appl_no=sa.appl_no;";
            sqlcommand = sqlcommand + " select * from incentives_master where college_code=@collegecode";
            SqlDataAdapter dasalary = new SqlDataAdapter(sqlcommand, con);
            dasalary.SelectCommand.Parameters.AddWithValue("@collegecode", System.Convert.ToString(Session["collegecode"]));
            dasalary.SelectCommand.Parameters.AddWithValue("@payyear", ddlyear2.SelectedValue);
            dasalary.SelectCommand.Parameters.AddWithValue("@paymonth", cblmonth.SelectedValue);
            // Convert.ToInt16 drops a leading zero, so "04" becomes "4", the month form
            // func_format3 uses for mon_year.
            dasalary.SelectCommand.Parameters.AddWithValue("@frommonth", System.Convert.ToInt16(fromsplit[1]) + "/" + fromsplit[2]);
            dasalary.SelectCommand.Parameters.AddWithValue("@tomonth", System.Convert.ToInt16(tosplit[1]) + "/" + tosplit[2]);
            // Reset empties the shared DataSet first, so the indexes refer to this fill alone and
            // not to tables from an earlier request.
            dssmssalary.Reset();
            dasalary.Fill(dssmssalary);
            if (dssmssalary.Tables[7].Rows.Count > 0)
            {
                alloworder = dssmssalary.Tables[7].Rows[0]["allowances"].ToString();
                // deduct isn't cleared here. ContainsKey keeps a code from being added twice, and
                // a code already present keeps its first description.
                foreach (string dedentry in dssmssalary.Tables[7].Rows[0]["deductions"].ToString().Split(';'))
                {
                    string[] dedpart = dedentry.Split('\\');
                    if (dedpart.Length > 1 && !deduct.ContainsKey(dedpart[0]))
                    {
                        deduct.Add(dedpart[0], dedpart[1]);
                    }
                }
            }

            // All slips go into one document 30 by 40 centimetres, one page per staff member.
            Gios.Pdf.PdfDocument pdfdocument = new Gios.Pdf.PdfDocument(Gios.Pdf.PdfDocumentFormat.InCentimeters(30, 40));
            int slipcount = 0;
            // Every grid row is scanned. Rows without a Tag in column 2 give "" and are skipped:
            // the select-all band, the second row of each pair and the totals rows. An unticked or
            // never-set box converts to false.
            for (int r = 0; r < fpsalary.Sheets[0].RowCount; r++)
            {
                string staffcode = System.Convert.ToString(fpsalary.Sheets[0].Cells[r, 2].Tag);
                if (staffcode != "" && System.Convert.ToBoolean(fpsalary.Sheets[0].Cells[r, 1].Value))
                {
                    loadindstaffpayslip(staffcode, pdfdocument);
                    slipcount++;
                }
            }
            // The PDF is sent only when some slip was drawn and no slip reported an error in
            // lblnorec.
            if (slipcount > 0 && lblnorec.Visible == false)
            {
                // The name carries the time to the second with AM/PM, because hh is a 12-hour
                // clock.
                string filename = System.DateTime.Now.ToString("ddMMyyyyhhmmsstt") + "PaySlip.pdf";
                pdfdocument.SaveToFile(Server.MapPath("~/Report/") + filename);
                Response.ClearHeaders();
                Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
                Response.ContentType = "application/pdf";
                Response.WriteFile(Server.MapPath("~/Report/") + filename);
                Response.Flush();
                // SuppressContent stops the page markup from being written after the PDF bytes.
                Response.SuppressContent = true;
            }
            else if (slipcount == 0)
            {
                ScriptManager.RegisterStartupScript(this, typeof(Page), this.UniqueID, "alert('Please Select Staff and then Proceed')", true);
            }
        }
        catch (System.Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }

    /// <summary>
    /// Lays out FpSpread2, the SMS template list shown beside txtsms for the template choices of
    /// ddlsmstype: the serial number and the template text. The page keeps no saved templates, so
    /// the list starts empty.
    /// </summary>
    private void Spread2Go()
    {
        // Setting RowCount to 0 empties the list each time it is laid out.
        FpSpread2.Sheets[0].RowCount = 0;
        FpSpread2.Sheets[0].ColumnCount = 2;
        FpSpread2.Sheets[0].RowHeader.Visible = false;
        FpSpread2.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";
        FpSpread2.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Template";
        FpSpread2.Sheets[0].SetColumnWidth(1, 400);
    }

    /// <summary>
    /// Loads the SMS choices that btnsendsms_Click composes for the chosen format ("Template With
    /// LOP" only for Format 3), keeping the current choice, and the template purpose.
    /// </summary>
    private void Dropdownload()
    {
        // The current choice is saved before Clear and restored only if the new list still offers
        // it. For example, leaving Format 3 with "Template With LOP" chosen falls back to the
        // first item, "Automatic".
        string smstype = ddlsmstype.SelectedValue;
        ddlsmstype.Items.Clear();
        ddlsmstype.Items.Add("Automatic");
        ddlsmstype.Items.Add("Template With Salary");
        if (ddlreport.SelectedItem.Text == "Format 3")
        {
            ddlsmstype.Items.Add("Template With LOP");
        }
        // Items added by text alone have their value equal to their text, so FindByValue finds
        // them by their text.
        if (ddlsmstype.Items.FindByValue(smstype) != null)
        {
            ddlsmstype.SelectedValue = smstype;
        }
        ddlpurpose.Items.Clear();
        ddlpurpose.Items.Add("Salary");
    }
}
