/*
 * Builds a monthly salary statement in the fpsalary grid. It first lays out fixed staff and pay
 * columns, then appends one column per ticked allowance and deduction, with subtotal, FPF and
 * Difference columns placed among them. It then writes one row per staff member returned by the
 * monthly pay query. While the headings are built, their column positions are recorded in
 * hashtables, and the row loop reads them back, so the heading pass must finish before any row is
 * filled. Filters come from the page's list and drop-down controls and the session college code.
 * Any exception ends the build and is shown in lblnorec.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Drawing;

public partial class salary1 : System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Rebuilds the grid from nothing on every call, driven by the current control selections. The
    /// grid's rows, columns and headings from an earlier build are cleared before anything is
    /// added.
    /// </summary>
    public void new_format4()
    {
        // Every failure lands in the single catch at the end, leaving the grid in whatever partial
        // state it had reached. This covers query errors, date text without two slashes,
        // non-numeric amounts, null FPF or PF values and repeated column names.
        try
        {
            // Clearing rows and columns removes every heading and cell from a previous build. The
            // header is then fixed at one row, which every later ColumnHeader.Cells[0, n] call
            // assumes.
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.Sheets[0].ColumnCount = 0;
            fpsalary.Sheets[0].ColumnHeader.RowCount = 1;
            // darkstyle becomes the default column-header style, so every heading inherits this
            // bold, centred, coloured look as well as its own per-cell font settings.
            darkstyle.Font.Bold = true;
            darkstyle.Font.Name = "Book Antiqua";
            darkstyle.Font.Size = FontUnit.Medium;
            darkstyle.BackColor = ColorTranslator.FromHtml("#0CA6CA");
            darkstyle.ForeColor = System.Drawing.Color.Black;
            darkstyle.HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.DefaultStyle = darkstyle;
            // allow and deduct hold the display text of ticked allowance and deduction items in
            // list order. That order becomes the left-to-right order of their grid columns.
            ArrayList allow = new ArrayList();
            ArrayList deduct = new ArrayList();
            // itemcolhdrtag maps an allowance name to its grid column and dedcolhdrtag does the
            // same for deductions. othcolhdrtag keeps the TOT 2 and TOT 3 positions, and
            // otdcolhdrtag keeps the FPF and Difference positions. The row loop looks columns up
            // here instead of recomputing them.
            Hashtable itemcolhdrtag = new Hashtable();
            Hashtable dedcolhdrtag = new Hashtable();
            itemcolhdrtag.Clear();
            Hashtable othcolhdrtag = new Hashtable();
            Hashtable otdcolhdrtag = new Hashtable();
            // hidcolhdrtag collects column indexes to hide. They are applied only after all rows
            // are filled, so hidden columns still receive their values.
            ArrayList hidcolhdrtag = new ArrayList();
            FarPoint.Web.Spread.TextCellType textheader = new FarPoint.Web.Spread.TextCellType();
            // checkcolcount ends as the number of ticked allowances minus one, never below zero.
            // v_column_count ends as the number of ticked deductions. Either being zero hides its
            // matching subtotal column.
            int checkcolcount = 0;
            int v_column_count = 0;
            allow.Clear();
            deduct.Clear();
            int incdeduccount = 0;
            int i;
            // Item text rather than item value is stored, because the row loop compares these
            // names with the first field of each allowance head in the pay record.
            for (i = 0; i < cblallowance.Items.Count; i++)
            {
                if (cblallowance.Items[i].Selected == true)
                {
                    ccountforallow++;
                    allow.Add(Convert.ToString(cblallowance.Items[i].ToString()));
                }
            }
            int j;
            for (j = 0; j < cbldeduction.Items.Count; j++)
            {
                if (cbldeduction.Items[j].Selected == true)
                {
                    incdeduccount++;
                    deduct.Add(Convert.ToString(cbldeduction.Items[j].ToString()));
                }
            }
            // Each unticked search option queues one fixed column for hiding. Option 1 hides
            // column 6 (Designation), 2 hides 4, 3 hides 5, 4 hides 7 (Design Acronym) and 30
            // hides 2. The option list must hold at least 31 items, or the last check throws.
            if (cblsearch.Items[1].Selected == false)
            {
                hidcolhdrtag.Add(6);
            }
            if (cblsearch.Items[2].Selected == false)
            {
                hidcolhdrtag.Add(4);//dept name
            }
            if (cblsearch.Items[3].Selected == false)
            {
                hidcolhdrtag.Add(5);//dept acronym
            }
            if (cblsearch.Items[4].Selected == false)
            {
                hidcolhdrtag.Add(7);
            }
            if (cblsearch.Items[30].Selected == false)
            {
                hidcolhdrtag.Add(2);//staff code
            }
            // The row count is reset again here, and the row header, command bar and whole grid
            // are hidden while the layout is rebuilt.
            fpsalary.Sheets[0].AutoPostBack = false;
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.Sheets[0].RowHeader.Visible = false;
            fpsalary.CommandBar.Visible = false;
            // The grid stays hidden during construction. It is shown again once the headings
            // exist, and its final visibility depends on whether any row was written.
            fpsalary.Visible = false;
            // Columns 0 to 13 are fixed. Every later column is appended with ColumnCount++, so the
            // column just added is always at ColumnCount - 1, and that index is what gets stored
            // in the hashtables.
            fpsalary.Sheets[0].ColumnCount = 14;
            // For example, ticking DA and HRA gives allow.Count 2 and checkcolcount 1. Ticking
            // only DA, or nothing, gives 0.
            checkcolcount = allow.Count;
            if (checkcolcount > 0)
            {
                checkcolcount--;
            }
            fpsalary.Sheets[0].DefaultStyle.Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].DefaultStyle.Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].DefaultStyle.Font.Bold = true;
            // Data cells default to bold medium Book Antiqua and to the locked state unless a cell
            // overrides them.
            fpsalary.Sheets[0].DefaultStyle.Locked = true;
            fpsalary.Height = 600;
            //for header and its setting
            //S.No
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlign = HorizontalAlign.Left;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Font.Bold = true;
            //staff name
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Staff Name";
            fpsalary.Sheets[0].Columns[2].Width = 130;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Font.Bold = true;
            //staff code
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Staff Code";
            fpsalary.Sheets[0].Columns[2].Width = 130;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Font.Bold = true;
            //SB no
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Text = "SB NO";
            // Column 2 holds staff codes, and the text cell type keeps them as text. Each row also
            // sets this type on its own staff code and account number cells.
            fpsalary.Sheets[0].Columns[2].CellType = textheader;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Font.Bold = true;
            //dept
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Text = "Dept";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Font.Bold = true;
            //dept acronym
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Text = "Dept Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Font.Bold = true;
            //desig
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Text = "Designation";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Font.Bold = true;
            //desig acronym
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Text = "Design Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Font.Bold = true;
            //basic pay
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Text = "Basic Pay";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Font.Bold = true;
            //gp pay
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Text = "Grade Pay";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Font.Bold = true;
            //pay+gp
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Text = "Pay + GP";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Font.Bold = true;
            //DA
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Text = "DA";
            // DA is the only allowance with a fixed column. Registering it here means the row loop
            // shows and adds DA whether or not it was ticked. The allowance loop below skips DA so
            // it is not added twice.
            itemcolhdrtag.Add("DA", 11);
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Font.Bold = true;
            //PFSAL
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Text = "PFSAL";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Font.Bold = true;
            //TOT 1
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Text = "TOT 1";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Font.Bold = true;
            int allowanceacount = 0;
            int serlnk = 14;
            fpsalary.Width = 960;
            fpsalary.Sheets[0].GridLineColor = Color.Black;
            int i1;
            // Each ticked allowance other than DA gets a column from 14 upward. For example, DA,
            // HRA and CCA put HRA at 14 and CCA at 15.
            for (i1 = 0; i1 < allow.Count; i1++)
            {
                // The DA test is exact and case-sensitive, so an item whose text differs from "DA"
                // in case or spacing gets its own dynamic column.
                if (Convert.ToString(allow[i1]) != "DA")
                {
                    fpsalary.Sheets[0].ColumnCount++;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = Convert.ToString(allow[i1]);
                    // Hashtable.Add throws on a name already present, so two ticked items with the
                    // same text end the build in the catch block.
                    itemcolhdrtag.Add(Convert.ToString(allow[i1]), fpsalary.Sheets[0].ColumnCount - 1);
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
                    serlnk++;
                    allowanceacount++;
                }
            }
            // TOT 2 follows the last allowance column. With HRA and CCA it lands at 16, and its
            // index is stored under tot2 for the row loop.
            fpsalary.Sheets[0].ColumnCount++;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "TOT 2";
            othcolhdrtag.Add("tot2", fpsalary.Sheets[0].ColumnCount - 1);
            // With no allowance beyond DA, TOT 2 would always equal TOT 1, so it is queued for
            // hiding.
            if (checkcolcount == 0)
            {
                hidcolhdrtag.Add(fpsalary.Sheets[0].ColumnCount - 1);
            }
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
            //PF
            fpsalary.Sheets[0].ColumnCount++;
            // FPF and Difference are always created. So otdcolhdrtag always holds both keys, and
            // the FPF block in the row loop runs for every row.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "FPF";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
            otdcolhdrtag.Add("FPF", fpsalary.Sheets[0].ColumnCount - 1);
            //Difference
            fpsalary.Sheets[0].ColumnCount++;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Difference";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
            otdcolhdrtag.Add("Difference", fpsalary.Sheets[0].ColumnCount - 1);
            serlnk++;
            int i2;
            // Deduction columns follow Difference in list order, and none is skipped. Continuing
            // the example, FPF is 17, Difference 18 and a ticked LIC 19. A repeated deduction name
            // throws from Hashtable.Add.
            for (i2 = 0; i2 < deduct.Count; i2++)
            {
                fpsalary.Sheets[0].ColumnCount++;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = Convert.ToString(deduct[i2]);
                dedcolhdrtag.Add(Convert.ToString(deduct[i2]), fpsalary.Sheets[0].ColumnCount - 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
                v_column_count++;
                serlnk++;
            }
            // TOT 3 follows the last deduction, at 20 in the example. It is hidden when no
            // deduction is ticked, because it would then always show 0.
            fpsalary.Sheets[0].ColumnCount++;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "TOT 3";
            othcolhdrtag.Add("tot3", fpsalary.Sheets[0].ColumnCount - 1);
            if (v_column_count == 0)
            {
                hidcolhdrtag.Add(fpsalary.Sheets[0].ColumnCount - 1);
            }
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
            // Net Salary must stay directly after TOT 3, because the row loop writes it at the TOT
            // 3 index plus one instead of looking it up. In the example that is column 21.
            fpsalary.Sheets[0].ColumnCount++;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Net Salary";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
            // Visibility is set on here but is decided again after the rows are written, depending
            // on whether any staff row exists.
            fpsalary.Visible = true;
            // The four statements are sent as one batch and come back as four result tables. The
            // second table gives the selected pay month's from and to dates as dd/mm/yyyy text
            // (style 103).
            sql1 = "select * from incentives_master where college_code=" + Session["collegecode"] + "";
            sql1 = sql1 + " ;select CONVERT(VARCHAR(10),from_date,103) as from_date,convert(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum='" + cblmonth.SelectedItem.Value.ToString().Replace("'", "''") + "' and college_Code=" + Session["collegecode"].ToString() + "";
            sql1 = sql1 + " ;select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode from collinfo where college_code='" + Session["collegecode"].ToString() + "'";
            sql1 = sql1 + " ;select shortname from leave_category where status<>'pres' and college_code='" + Session["collegecode"] + "'";
            DataSet ds5 = d2.select_method_wo_parameter(sql1, "Text");
            string fromday = "";
            string today = "";
            // When the month has no hrpaymonths row, the date text boxes keep whatever they
            // already held, and those values drive the relieve-date filter below.
            if (ds5.Tables[1].Rows.Count > 0)
            {
                fromday = ds5.Tables[1].Rows[0]["from_date"].ToString();
                Txtentryfrom.Text = fromday;
                today = ds5.Tables[1].Rows[0]["to_date"].ToString();
                Txtentryto.Text = today;
            }
            // The dd/mm/yyyy text is reordered to mm/dd/yyyy by swapping the first two parts. Day
            // 31, month 01 becomes 01/31/yyyy. Text with fewer than two slashes makes the index
            // access throw.
            string frm = Txtentryfrom.Text.ToString();
            string[] f1 = frm.Split('/');
            // f3 and d3 are the reordered start and end of the pay month, with quotes doubled, and
            // are embedded in the staff query's relieve-date conditions.
            string f2 = f1[1].ToString() + "/" + f1[0].ToString() + "/" + f1[2].ToString();
            string f3 = f2.Replace("'", "''");
            string t = Txtentryto.Text.ToString();
            string[] d1 = t.Split('/');
            string tomdy = d1[1].ToString() + "/" + d1[0].ToString() + "/" + d1[2].ToString();
            string d3 = tomdy.Replace("'", "''");
            // A staff member is included when not resigned, or when resigned but not settled. A
            // resigned staff member is also included if relieved on or after the month's end or
            // inside the month. The join uses only stafftrans rows with latestrec=1, which supply
            // department, designation and the deduct setup string.
            sql = " SELECT monthlypay.*,desig_master.priority,dept_acronym,staff_name,bankaccount,pfnumber,CONVERT(VARCHAR(10),staffmaster.join_date,103) as joindate,monthlypay.pay_band,monthlypay.grade_pay,desig_master.desig_acronym,monthlypay.LOP,len(staffmaster.staff_code),staffmaster.staff_code,desig_master.print_pri,monthlypay.PF_Salary,monthlypay.ESI_Salary,hrdept_master.dept_name as deptname,desig_master.desig_name as designame,stafftrans.deductions as deduct,staffmaster.resign  from monthlypay,desig_master,stafftrans,staffmaster,hrdept_master Where hrdept_master.dept_code=stafftrans.dept_code and stafftrans.staff_code=monthlypay.staff_code and stafftrans.latestrec=1 and desig_master.desig_code=stafftrans.desig_code and monthlypay.PayYear='" + ddlyear2.SelectedValue.ToString().Replace("'", "''") + "' and monthlypay.PayMonth='" + cblmonth.SelectedValue.ToString().Replace("'", "''") + "' and monthlypay.college_code=" + Session["collegecode"] + " and desig_master.collegecode=" + Session["collegecode"] + " and staffmaster.staff_code=monthlypay.staff_code   and ((staffmaster.resign=0 or staffmaster.settled=0) or(staffmaster.resign=1 and staffmaster.relieve_date>='" + d3 + "') or (staffmaster.resign=1 and staffmaster.relieve_date between '" + f3 + "' and '" + d3 + "'))  ";
            // The department filter applies only when the department box shows something other
            // than the placeholder text. Ticked department codes are quoted, with embedded quotes
            // doubled, and joined into an IN list.
            if (tbseattype.Text != "---Select---")
            {
                int sec;
                for (sec = 0; sec < cbldepttype.Items.Count; sec++)
                {
                    if (cbldepttype.Items[sec].Selected == true)
                    {
                        // strdept is a class field and is not cleared in this method, so the list
                        // starts from whatever it held on entry. It must be empty on entry for the
                        // filter to reflect only the current ticks.
                        if (strdept == "")
                        {
                            strdept = "'" + Convert.ToString(cbldepttype.Items[sec].Value.ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            strdept = strdept + ",'" + Convert.ToString(cbldepttype.Items[sec].Value.ToString()).Replace("'", "''") + "'";
                        }
                    }
                }
                if (strdept != "")
                {
                    strdept = " in(" + strdept + ")";
                }
                // The IN clause is appended to the staff query as a condition on the department
                // code of the current transfer row.
                sql = sql + " and hrdept_master.dept_code " + strdept + "";
            }
            // Staff category uses the same pattern, keyed on tbblood's text and cblcategory.
            // strcategory is likewise a class field carried in from outside this method.
            if (tbblood.Text != "---Select---")
            {
                int bb;
                for (bb = 0; bb < cblcategory.Items.Count; bb++)
                {
                    if (cblcategory.Items[bb].Selected == true)
                    {
                        if (strcategory == "")
                        {
                            strcategory = "'" + Convert.ToString(cblcategory.Items[bb].Value.ToString()).Replace("'", "''") + "'";
                        }
                        else
                        {
                            strcategory = strcategory + ",'" + Convert.ToString(cblcategory.Items[bb].Value.ToString()).Replace("'", "''") + "'";
                        }
                    }
                }
                if (strcategory != "")
                {
                    strcategory = " in (" + strcategory + ")";
                }
                sql = sql + "  and stafftrans.category_code" + strcategory + "";
            }
            // Any PF category other than All compares isnull(is_pf,0) with the selected value, so
            // staff with no is_pf value match a selection of 0.
            if (ddlpfcategory.SelectedItem.Text != "All")
            {
                sql = sql + " and isnull(staffmaster.is_pf,0)='" + ddlpfcategory.SelectedItem.Value.ToString().Replace("'", "''") + "'";
            }
            // Null or blank hold flags count as not held. Rows flagged 2 are always included, and
            // ticking cb_hold also admits rows flagged 1.
            if (cb_hold.Checked)
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','1','2')";
            }
            else
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','2')";
            }
            // Most orderings end on code length, then code, so codes of equal prefix sort
            // numerically: S2 comes before S10. Any choice not listed falls to department name
            // order.
            if (ddlorder.SelectedItem.Text.ToString() == "Priority")
            {
                sql += " order by hrdept_master.priority,desig_master.priority,hrdept_master.dept_name,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code ";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-1")
            {
                sql += " order by hrdept_master.priority,  desig_Master.priority,  staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-2")
            {
                sql += " order by hrdept_master.priority1, desig_master.print_pri,  staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Account No")
            {
                // Staff without an account number come last. Shorter account numbers sort before
                // longer ones, so 99 precedes 100.
                sql += " order by case when staffmaster.bankaccount is null then 1 else 0 end,len(staffmaster.bankaccount), staffmaster.bankaccount";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Staff Wise Priority")
            {
                sql += "order by isnull(staffmaster.PrintPriority,0) ";
            }
            else
            {
                sql += " order by hrdept_master.dept_name,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            // ds5 is reused for the staff query, so the batch tables are discarded once the month
            // dates have been copied into the text boxes.
            ds5.Reset();
            ds5.Dispose();
            ds5 = d2.select_method_wo_parameter(sql, "Text");
            // Grid row ic always matches query row ic, because one grid row is appended per record
            // before that row is filled.
            if (ds5.Tables[0].Rows.Count > 0)
            {
                int staffcount = 0;
                int ic;
                for (ic = 0; ic < ds5.Tables[0].Rows.Count; ic++)
                {
                    fpsalary.Sheets[0].RowCount++;
                    staffcount++;
                    // Per-row totals restart at zero for each staff member. debasic first holds
                    // basic pay, then pay plus grade pay, then that plus DA.
                    Double totaldeduction = 0;
                    Double totalretmu = 0;
                    string staffname = "";
                    Double debasic = 0;
                    Double degradep = 0;
                    Double debasicgrado = 0;
                    string detotal = "";
                    string deptname = "";
                    string deptacr = "";
                    string deductionvalue = "";
                    double employeerfpf = 0;
                    // The deduct string splits on backslashes into heads, and each head splits on
                    // semicolons. A head whose first field is PF (any case) and whose field 12 is
                    // 1 sets employeerfpf from field 13. A later such head overwrites an earlier
                    // one, and a PF head with fewer than 14 fields throws.
                    string tot_deductionval = ds5.Tables[0].Rows[ic]["deduct"].ToString();
                    string[] ded_split = tot_deductionval.Split('\\');
                    if (ded_split.Length > 0)
                    {
                        int intHeadItCont = 0;
                        for (intHeadItCont = 0; intHeadItCont <= ded_split.GetUpperBound(0); intHeadItCont++)
                        {
                            String setdeds = Convert.ToString(ded_split[intHeadItCont]);
                            if (setdeds.Trim() != "")
                            {
                                string[] setheads = setdeds.Split(';');
                                if (setheads.Length > 0)
                                {
                                    string linktype = Convert.ToString(setheads[0]);
                                    if (linktype.Trim().ToUpper() == "PF")
                                    {
                                        string compeffect = Convert.ToString(setheads[12]);
                                        if (compeffect.Trim() == "1")
                                        {
                                            employeerfpf = Convert.ToDouble(setheads[13]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The serial number is ic + 1, so it restarts at 1 on each build and follows
                    // the query's sort order.
                    fpsalary.Sheets[0].Cells[ic, 0].Text = Convert.ToString(ic + 1);
                    fpsalary.Sheets[0].Cells[ic, 0].HorizontalAlign = HorizontalAlign.Center;
                    string stacode = ds5.Tables[0].Rows[ic]["staff_code"].ToString();
                    staffname = ds5.Tables[0].Rows[ic]["staff_name"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 1].Text = staffname;
                    // The staff code is stored in the name cell's Tag as well as shown in column
                    // 2. The Tag copy remains even when column 2 is hidden.
                    fpsalary.Sheets[0].Cells[ic, 1].Tag = stacode;
                    fpsalary.Sheets[0].Cells[ic, 1].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 1].VerticalAlign = VerticalAlign.Middle;
                    fpsalary.Sheets[0].Cells[ic, 2].Text = stacode;
                    fpsalary.Sheets[0].Cells[ic, 2].CellType = textheader;
                    fpsalary.Sheets[0].Cells[ic, 2].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 2].VerticalAlign = VerticalAlign.Middle;
                    string bankactnum = ds5.Tables[0].Rows[ic]["bankaccount"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 3].Text = Convert.ToString(bankactnum);
                    fpsalary.Sheets[0].Cells[ic, 3].CellType = textheader;
                    fpsalary.Sheets[0].Cells[ic, 3].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 3].VerticalAlign = VerticalAlign.Middle;
                    deptname = ds5.Tables[0].Rows[ic]["deptname"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 4].Text = deptname;
                    fpsalary.Sheets[0].Cells[ic, 4].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 4].VerticalAlign = VerticalAlign.Middle;
                    deptacr = ds5.Tables[0].Rows[ic]["dept_acronym"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 5].Text = deptacr;
                    fpsalary.Sheets[0].Cells[ic, 5].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 5].VerticalAlign = VerticalAlign.Middle;
                    string designame = ds5.Tables[0].Rows[ic]["designame"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 6].Text = designame;
                    fpsalary.Sheets[0].Cells[ic, 6].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 6].VerticalAlign = VerticalAlign.Middle;
                    string desacronym = ds5.Tables[0].Rows[ic]["desig_acronym"].ToString();
                    fpsalary.Sheets[0].Cells[ic, 7].Text = desacronym;
                    fpsalary.Sheets[0].Cells[ic, 7].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[ic, 7].VerticalAlign = VerticalAlign.Middle;
                    // A resign value of True (how a bit column prints) or 1 shades the whole row
                    // pink.
                    string resign = ds5.Tables[0].Rows[ic]["resign"].ToString();
                    if (resign.Trim().ToLower() == "true" || resign.Trim() == "1")
                    {
                        fpsalary.Sheets[0].Rows[ic].BackColor = System.Drawing.Color.Pink;
                    }
                    string bsalary = ds5.Tables[0].Rows[ic]["bsalary"].ToString();
                    if (bsalary.Trim() != "")
                    {
                        debasic = Convert.ToDouble(bsalary);
                    }
                    else
                    {
                        debasic = 0;
                    }
                    // MidpointRounding.AwayFromZero turns 1234.5 into 1235. Only the displayed
                    // text is rounded, and the unrounded values flow into the totals.
                    fpsalary.Sheets[0].Cells[ic, 8].Text = Convert.ToString(Math.Round(debasic, 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, 8].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, 8].VerticalAlign = VerticalAlign.Middle;
                    // Grade pay is parsed for the sum, but column 9 shows the raw text, so it is
                    // the one amount not rounded for display.
                    string dePay_band = ds5.Tables[0].Rows[ic]["G_Pay"].ToString();
                    if (dePay_band.Trim() != "")
                    {
                        debasicgrado = Convert.ToDouble(dePay_band);
                    }
                    else
                    {
                        debasicgrado = 0;
                    }
                    fpsalary.Sheets[0].Cells[ic, 9].Text = dePay_band;
                    fpsalary.Sheets[0].Cells[ic, 9].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, 9].VerticalAlign = VerticalAlign.Middle;
                    // Pay + GP is basic plus grade pay. Basic 14000 and grade pay 1000 give 15000
                    // in column 10.
                    detotal = Convert.ToString(debasic + debasicgrado);
                    fpsalary.Sheets[0].Cells[ic, 10].Text = Convert.ToString(Math.Round(Convert.ToDouble(detotal), 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, 10].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, 10].VerticalAlign = VerticalAlign.Middle;
                    string pfsal = ds5.Tables[0].Rows[ic]["PF_Salary"].ToString();
                    if (pfsal.Trim() == "")
                    {
                        pfsal = "0";
                    }
                    // From here debasic holds Pay + GP and then collects DA, so TOT 1 is Pay + GP
                    // + DA.
                    debasic = Convert.ToDouble(detotal);
                    // The allowances string has the same layout: backslash-separated heads, with
                    // the name in field 0 and the amount in field 3. The loop stops before the
                    // last element, so text after the final backslash is not read. Heads with a
                    // single field are skipped.
                    deductionvalue = ds5.Tables[0].Rows[ic]["allowances"].ToString();
                    string[] spretotal = deductionvalue.Split('\\');
                    int i3;
                    for (i3 = 0; i3 < spretotal.GetUpperBound(0); i3++)
                    {
                        string[] itempart = spretotal[i3].Split(';');
                        if (itempart.GetUpperBound(0) > 0)
                        {
                            string earheadname = itempart[0];
                            Double totalamt = Convert.ToDouble(itempart[3]);
                            // Only heads that have a grid column are shown and summed. Unticked
                            // allowances other than DA therefore change neither the row nor its
                            // totals. The lookup uses the untrimmed name.
                            if (itemcolhdrtag.Contains(earheadname))
                            {
                                int allowcol = Convert.ToInt32(itemcolhdrtag[earheadname]);
                                fpsalary.Sheets[0].Cells[ic, allowcol].Text = Convert.ToString(Math.Round(totalamt, 0, MidpointRounding.AwayFromZero));
                                fpsalary.Sheets[0].Cells[ic, allowcol].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[ic, allowcol].VerticalAlign = VerticalAlign.Middle;
                                // DA adds to debasic and every other matched head adds to
                                // degradep. With DA 5000 and HRA 3000, debasic rises from 15000 to
                                // 20000 and degradep becomes 3000.
                                if (earheadname.Trim() == "DA")
                                {
                                    debasic = debasic + totalamt;
                                }
                                else
                                {
                                    degradep = degradep + totalamt;
                                }
                            }
                        }
                    }
                    // PFSAL shows the smaller of employeerfpf and debasic. employeerfpf 15000
                    // against 20000 shows 15000. When the two are equal, the second branch shows
                    // the same number.
                    if (employeerfpf < debasic)
                    {
                        fpsalary.Sheets[0].Cells[ic, 12].Text = Convert.ToString(Math.Round(Convert.ToDouble(employeerfpf), 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[ic, 12].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[ic, 12].VerticalAlign = VerticalAlign.Middle;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[ic, 12].Text = Convert.ToString(Math.Round(Convert.ToDouble(debasic), 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[ic, 12].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[ic, 12].VerticalAlign = VerticalAlign.Middle;
                    }
                    // TOT 1 is Pay + GP + DA, 20000 in the running example.
                    fpsalary.Sheets[0].Cells[ic, 13].Text = Convert.ToString(Math.Round(debasic, 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, 13].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, 13].VerticalAlign = VerticalAlign.Middle;
                    // TOT 2 adds the other matched allowances to TOT 1. With HRA 3000 it is 23000,
                    // the gross from which net salary is taken.
                    int totn = Convert.ToInt32(othcolhdrtag["tot2"]);
                    totalretmu = degradep + debasic;
                    fpsalary.Sheets[0].Cells[ic, totn].Text = Convert.ToString(Math.Round(totalretmu, 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, totn].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, totn].VerticalAlign = VerticalAlign.Middle;
                    //deductions
                    deductionvalue = ds5.Tables[0].Rows[ic]["deductions"].ToString();
                    // Deduction heads come from the row's deductions column, not from the deduct
                    // alias read earlier. Only ticked deduction heads are shown and summed into
                    // totaldeduction.
                    string[] spretotald = deductionvalue.Split('\\');
                    int i4;
                    for (i4 = 0; i4 < spretotald.GetUpperBound(0); i4++)
                    {
                        string[] itempart = spretotald[i4].Split(';');
                        if (itempart.GetUpperBound(0) > 0)
                        {
                            string deheadname = itempart[0];
                            Double totaldeamt = Convert.ToDouble(itempart[3]);
                            // An unticked deduction head is neither displayed nor subtracted, so
                            // net salary depends on which deductions are ticked.
                            if (dedcolhdrtag.Contains(deheadname))
                            {
                                int deduccol = Convert.ToInt32(dedcolhdrtag[deheadname]);
                                fpsalary.Sheets[0].Cells[ic, deduccol].Text = Convert.ToString(Math.Round(totaldeamt, 0, MidpointRounding.AwayFromZero));
                                fpsalary.Sheets[0].Cells[ic, deduccol].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[ic, deduccol].VerticalAlign = VerticalAlign.Middle;
                                totaldeduction = totaldeduction + totaldeamt;
                            }
                        }
                    }
                    if (otdcolhdrtag.Count > 0)
                    {
                        int pfcol = Convert.ToInt32(otdcolhdrtag["FPF"]);
                        Double fpfam = Convert.ToDouble(ds5.Tables[0].Rows[ic]["fpf"]);
                        fpsalary.Sheets[0].Cells[ic, pfcol].Text = Convert.ToString(Math.Round(fpfam, 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[ic, pfcol].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[ic, pfcol].VerticalAlign = VerticalAlign.Middle;
                        pfcol = Convert.ToInt32(otdcolhdrtag["Difference"]);
                        // Difference is pf minus fpf: pf 1800 and fpf 1250 give 550. Neither FPF
                        // nor Difference is added into TOT 3.
                        Double fpamt = Convert.ToDouble(ds5.Tables[0].Rows[ic]["pf"]) - fpfam;
                        fpsalary.Sheets[0].Cells[ic, pfcol].Text = Convert.ToString(Math.Round(fpamt, 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[ic, pfcol].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[ic, pfcol].VerticalAlign = VerticalAlign.Middle;
                    }
                    // TOT 3 is the sum of ticked deductions, for example 500 when only LIC is
                    // ticked with 500.
                    int totdn = Convert.ToInt32(othcolhdrtag["tot3"]);
                    fpsalary.Sheets[0].Cells[ic, totdn].Text = Convert.ToString(Math.Round(totaldeduction, 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, totdn].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, totdn].VerticalAlign = VerticalAlign.Middle;
                    // Net salary is TOT 2 minus TOT 3, so the example gives 23000 - 500 = 22500,
                    // written one column right of TOT 3.
                    string netsalary = Convert.ToString(totalretmu - totaldeduction);
                    fpsalary.Sheets[0].Cells[ic, totdn + 1].Text = Convert.ToString(Math.Round(Convert.ToDouble(netsalary), 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[ic, totdn + 1].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[ic, totdn + 1].VerticalAlign = VerticalAlign.Middle;
                }
            }
            // Hiding runs after every row is filled, so hidden columns still carry their values in
            // the sheet.
            for (int i6 = 0; i6 < hidcolhdrtag.Count; i6++)
            {
                // Entries are boxed integers and are read back through their string form before
                // being used as column indexes.
                int ind = Convert.ToInt32(hidcolhdrtag[i6].ToString());
                fpsalary.Sheets[0].Columns[ind].Visible = false;
            }
            // Export, print and Button3 controls are shown only when at least one staff row was
            // written.
            if (fpsalary.Sheets[0].RowCount > 0)
            {
                lblexcel.Visible = true;
                txtexcel.Visible = true;
                btnexcel.Visible = true;
                fpsalary.Visible = true;
                btnprintmaster.Visible = true;
                Button3.Visible = true;
            }
            else
            {
                // With no rows, the grid and its action buttons are hidden and lblnorec is shown.
                // Its text is not set here, so it keeps whatever it already held.
                lblexcel.Visible = false;
                txtexcel.Visible = false;
                btnexcel.Visible = false;
                btnprintmaster.Visible = false;
                Button3.Visible = false;
                fpsalary.Visible = false;
                lblnorec.Visible = true;
            }
            // The page size equals the row count so every staff member appears on one page. With
            // no rows it becomes 0.
            fpsalary.Sheets[0].PageSize = fpsalary.Sheets[0].RowCount;
        }
        catch (Exception ex)
        {
            // The full exception text, including the stack trace, is written to lblnorec.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
