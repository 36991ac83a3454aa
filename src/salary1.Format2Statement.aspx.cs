/*
 * Builds the salary statement for one pay month in the fpsalary spread. A three-row column header
 * is laid out first: fixed columns 0 to 13, then earning columns, Gross Pay, deduction columns,
 * Total Deduction, Net Pay and Signature. Their number comes from the college's incentives_master
 * row and the items checked in cblallowance and cbldeduction. One batched query returns pay rows,
 * attendance and comp leave names, and each staff fills a pair of sheet rows, with amounts placed
 * by matching entry names against header text. Two dictionaries keyed by that text feed the C/O,
 * B/F and TOTAL rows, and the checked cblsearch indexes are saved last.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.Mail;
using Gios.Pdf;
using System.Drawing.Printing;
using System.Web.SessionState;
public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// Reads its inputs from page controls and the session rather than from parameters.
    /// Session["collegecode"], cblmonth and ddlyear2 give the period. cbldepttype, cblcategory,
    /// ddlpfcategory, cb_hold and ddlorder shape the staff query, cblsearch chooses columns and
    /// amounts, and txt_staff gives the staff per page. It also assigns sql1, sql, strdept,
    /// strcategory, colheder and col, which are declared outside this method. Each call zeroes the
    /// sheet's rows and columns first, so the statement is rebuilt from scratch every time.
    /// </summary>
    public void func_format2()
    {
        // Everything below runs inside this try. Any exception stops the build at that point, and
        // the outer catch puts the exception text into lblnorec, leaving the rows already written
        // in the sheet. Examples are a non-numeric txt_staff, a date text without three '/' parts
        // or an empty numeric column.
        try
        {

            fpsalary.Sheets[0].SheetName = " ";
            fpsalary.Sheets[0].AutoPostBack = false;
            // The same visibility properties are assigned several times through this method. Only
            // the value left when the page renders counts, and the final state is set after the
            // staff loop, depending on whether the pay query returned any rows.
            fpsalary.Visible = false;
            btnprintmaster.Visible = false;
            Button3.Visible = false;
            btnprintmaster.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;
            emailpanel.Visible = false;
            btnsendsms.Visible = false;

            fpsalary.Visible = true;
            btnprintmaster.Visible = true;
            Button3.Visible = true;
            btnprintmaster.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;

            // Dropping ColumnCount and RowCount to 0 first removes the columns and rows of an
            // earlier build on this sheet before the fixed layout is recreated, so no row from a
            // previous month or filter survives into this one.
            fpsalary.Sheets[0].ColumnCount = 0;
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.Sheets[0].ColumnCount = 12;

            fpsalary.CommandBar.Visible = true;
            lblnorec.Visible = false;

            // The page size set here is provisional. After all rows are written it is replaced by
            // the full row count, so the finished statement shows every row, C/O and B/F rows
            // included, on one spread page.
            fpsalary.Sheets[0].PageSize = 11;
            fpsalary.Pager.Position = FarPoint.Web.Spread.PagerPosition.Bottom;
            fpsalary.Pager.Mode = FarPoint.Web.Spread.PagerMode.Both;
            fpsalary.Pager.Align = HorizontalAlign.Right;

            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Bold = true;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Size = FontUnit.Large;

            darkstyle.Font.Bold = true;
            darkstyle.Font.Name = "Book Antiqua";
            darkstyle.Font.Size = FontUnit.Medium;
            darkstyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
            darkstyle.ForeColor = Color.Black;
            darkstyle.HorizontalAlign = HorizontalAlign.Center;
            // darkstyle is declared outside this method. Making it the column header default gives
            // every header cell this bold, centred look unless a later line sets that cell's own
            // font or alignment.
            fpsalary.Sheets[0].ColumnHeader.DefaultStyle = darkstyle;

            fpsalary.Pager.Font.Bold = true;
            fpsalary.Pager.Font.Name = "Arial";
            fpsalary.Pager.ForeColor = Color.DarkGreen;
            fpsalary.Pager.BackColor = Color.AliceBlue;
            fpsalary.Pager.PageCount = 5;

            // Columns 0 to 13 form the fixed layout: 0 serial number, 1 select check box, 2 staff
            // text, 3 and 4 with no header text, 5 to 7 dept, designation and category, 8 join
            // date, 9 to 11 LOP day counts, 12 LOP dates, and 13 basic pay over grade pay. Every
            // column from 14 on is added from the incentives settings below, and all later index
            // arithmetic assumes this fixed block of 14.
            fpsalary.Sheets[0].ColumnCount = 14;

            fpsalary.Sheets[0].SetColumnWidth(1, 200);
            fpsalary.Width = 1700;
            fpsalary.Sheets[0].SetColumnWidth(0, 50);
            fpsalary.Sheets[0].SetColumnWidth(1, 50);
            fpsalary.Sheets[0].SetColumnWidth(2, 300);


            // The command bar is turned back off here, so the sheet renders without it even though
            // it was shown a few lines earlier.
            fpsalary.CommandBar.Visible = false;


            fpsalary.Sheets[0].SheetCorner.Columns[0].Visible = false;

            // The corner gets three rows to match the three column header rows (0 to 2) addressed
            // below. Staff data then sits in pairs of sheet rows, so each money column shows one
            // value in an upper row and one in a lower row under those header rows.
            fpsalary.Sheets[0].SheetCorner.RowCount = 3;

            // check is the plain check box type given to each staff's select cell. The separate
            // chk type created later, with AutoPostBack on, is used only for the pair of rows at
            // the very top.
            FarPoint.Web.Spread.CheckBoxCellType check = new FarPoint.Web.Spread.CheckBoxCellType();
            // Both dictionaries are keyed by header text. totalearning holds the sums for the
            // current page and each key is zeroed once its C/O row is written. totalgot keeps
            // summing from the first staff to the last and feeds the B/F and TOTAL rows. Both
            // always receive the same keys, which the code relies on when it checks one dictionary
            // and then reads the other.
            Dictionary<string, double> totalearning = new Dictionary<string, double>();
            Dictionary<string, double> totalgot = new Dictionary<string, double>();
            totalgot.Clear();
            totalearning.Clear();


            fpsalary.Visible = true;
            btnprintmaster.Visible = true;
            btnprintmaster.Visible = false;
            Button3.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;


            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Staff Name, Dept Acronym, Design Acronym";
            // This span covers header rows 0 to 2 of column 2, so the Dept Acronym and Design
            // Acronym texts set into cells [1,2] and [2,2] below sit under the spanned cell rather
            // than showing as separate header rows.
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 2, 3, 1);
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;
            // With MergePolicy.Always, adjacent cells holding equal values in columns 0 and 2 are
            // merged on display. Each staff writes the same serial number and the same staff text
            // into both of its rows, so each pair can appear as one cell.
            fpsalary.Sheets[0].SetColumnMerge(2, FarPoint.Web.Spread.Model.MergePolicy.Always);
            fpsalary.Sheets[0].SetColumnMerge(0, FarPoint.Web.Spread.Model.MergePolicy.Always);

            // Column 1 holds the per-staff select check box. It is hidden unless cblsearch item 14
            // is checked, and after the loop it is the only column left unlocked.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Select";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[2, 2].Text = "Design Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[1, 2].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[1, 2].Text = "Dept Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[2, 2].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[2, 5].Text = "Dept Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[2, 5].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[2, 6].Text = "Design Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[2, 6].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[2, 7].Text = "Category";
            fpsalary.Sheets[0].ColumnHeader.Cells[2, 7].HorizontalAlign = HorizontalAlign.Center;

            // Column 13 stacks Basic Pay in header row 0 over Grade Pay, which spans rows 1 and 2.
            // Each staff writes basic pay into the upper of its two rows and grade pay into the
            // lower, and the total rows force the "Grade Pay" key into the lower row to match.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Text = "Basic Pay";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[1, 13].Text = "Grade Pay";
            fpsalary.Sheets[0].ColumnHeader.Cells[1, 13].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(1, 13, 2, 1);

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Text = "Date of Joining ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].HorizontalAlign = HorizontalAlign.Center;
            // Columns 9 to 11 hold the total, previous month and current month LOP day counts, and
            // column 12 the list of dates behind them. Which of these show is decided per staff
            // from cblsearch items 6 and 7.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Text = "LOP Days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Text = "Previous Month LOP Days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Text = "Current Month LOP Days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Text = "LOP Date(s) ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].HorizontalAlign = HorizontalAlign.Center;

            // Sums are only ever added to keys that already exist, so a money column gets a total
            // only when its header text is seeded here or added while the header is built. Both
            // dictionaries get the same keys at every step.
            totalgot.Add("Pay Band", 0);
            totalgot.Add("Basic Pay", 0);
            totalgot.Add("Grade Pay", 0);

            totalearning.Add("Pay Band", 0);
            totalearning.Add("Basic Pay", 0);
            totalearning.Add("Grade Pay", 0);


            fpsalary.ActiveSheetView.Columns[0].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[1].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[1].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[2].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[3].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[4].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[5].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[6].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[7].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[8].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[9].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[10].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[11].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[12].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[13].Font.Name = "Book Antiqua";

            // These spans make columns 0, 1, 4, 5 and 8 to 12 single header cells three rows tall.
            // Columns 6 and 7 are left unspanned, so their texts set in header row 2 stay in that
            // row.
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 0, 3, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 1, 3, 1);

            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 9, 3, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 10, 3, 1);

            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 8, 3, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 11, 3, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 12, 3, 1);

            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 5, 3, 1);


            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 4, 3, 1);


            string stdate; string enda;
            string fromdate, todate;
            int allwesplcount = 0;
            int dedcount = 0;

            int allcount = 0;


            // allcoun starts at 14 and keeps that value when the college has no incentives_master
            // row. In that case no earning, deduction or closing columns are created, and the
            // later column scans stop at that fixed bound.
            int allcoun = 14;
            int allowindex = 0;


            // The settings row is read with a parameterised college code. The loop body builds
            // every dynamic column and adds dictionary keys such as "Gross Pay" with Add, which
            // throws on a key already present. The code therefore expects at most one
            // incentives_master row per college; a second row ends in the outer catch.
            sql1 = "select * from incentives_master where college_code=@collegecode";
            con1.Open();
            SqlCommand sqlcmd = new SqlCommand(sql1, con1);
            sqlcmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
            SqlDataReader sqlredr = sqlcmd.ExecuteReader();
            while (sqlredr.Read())
            {
                btnexcel.Visible = true;
                txtexcel.Visible = true;
                lblexcel.Visible = true;
                string allo = sqlredr["allowances"].ToString();
                if (allo != "")
                {
                    // allowances holds ';'-separated entries. An entry may carry more after a
                    // '\\', and only the part before it becomes the header text, so "HRA\\x;DA;"
                    // yields the headers "HRA" and "DA".
                    string[] allosplt = allo.Split(';');
                    allwesplcount = allosplt.GetUpperBound(0);
                    allwesplcount = 0;
                    // The number of checked cblallowance items decides how many earning columns
                    // are made, not the number of entries in the string.
                    for (int i = 0; i < cblallowance.Items.Count; i++)
                    {
                        if (cblallowance.Items[i].Selected == true)
                        {
                            allwesplcount++;
                        }
                    }
                    // Two allowance names share each earning column, one per header row, so the
                    // column count is the checked count halved and rounded up. With 5 checked, 5 /
                    // 2 = 2 remainder 1, giving 3 columns; with 4 checked, 2 columns.
                    allcount = allwesplcount / 2;
                    if (allwesplcount % 2 > 0)
                    {
                        allcount++;
                    }
                    fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + allcount;
                    // Earning column search1, counted from 1, sits at allcoun + search1. With
                    // allcoun 13 the earnings occupy columns 14 to 13 + allcount.
                    allcoun = 13;
                    if (allcoun > fpsalary.Sheets[0].ColumnCount - 1)
                    {
                        allcoun = fpsalary.Sheets[0].ColumnCount - 1;
                    }
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun].HorizontalAlign = HorizontalAlign.Center;
                    // allupper is the split's upper bound. "DA;HRA;" splits into three elements
                    // with upper bound 2, so only indexes 0 and 1 can be placed.
                    int allupper = 0; allupper = allosplt.GetUpperBound(0);
                    if (allcount > 0)
                    {
                        // The "Earning" title sits in header row 0 and spans all allcount earning
                        // columns. The allowance names fill rows 1 and 2 beneath it.
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].Text = "Earning";
                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 14, 1, allcount);
                        fpsalary.ActiveSheetView.Columns[14].Font.Size = FontUnit.Large;
                        fpsalary.ActiveSheetView.Columns[14].Font.Name = "Book Antiqua";
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].HorizontalAlign = HorizontalAlign.Center;
                    }
                    // allowindex walks the split allowances string and cblallowance together, which
                    // assumes the checkbox list has the same items in the same order as the
                    // string. An unchecked item advances allowindex and decrements loo, so the same
                    // header row is tried again with the next entry. Entries are read only while
                    // allowindex is below the split's upper bound, so the final split element is never
                    // placed; when the list ends with ';' that element is the empty tail.
                    for (int search1 = 1; search1 <= allcount; search1++)
                    {
                        for (int loo = 1; loo < 3; loo++)
                        {
                            if (allowindex < allupper)
                            {
                                if (cblallowance.Items[allowindex].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[allcoun + search1].Visible = true;
                                    fpsalary.Sheets[0].Columns[allcoun + search1].HorizontalAlign = HorizontalAlign.Center;
                                    fpsalary.Sheets[0].Columns[allcoun + search1].Visible = true;
                                    string all1 = "";
                                    all1 = allosplt[allowindex];
                                    string[] allosplt1 = all1.Split('\\');
                                    all1 = allosplt1[0];
                                    fpsalary.Sheets[0].ColumnHeader.Cells[loo, allcoun + search1].Text = all1.ToString();
                                    // Each placed allowance name becomes a key in both
                                    // dictionaries unless it already is one, so two checked
                                    // entries with the same name share one total.
                                    if (!totalearning.ContainsKey(all1))
                                    {
                                        totalearning.Add(all1, 0);
                                        totalgot.Add(all1, 0);
                                    }
                                    fpsalary.ActiveSheetView.Columns[allcoun + search1].Font.Size = FontUnit.Large;
                                    fpsalary.ActiveSheetView.Columns[allcoun + search1].Font.Name = "Book Antiqua";
                                    fpsalary.Sheets[0].ColumnHeader.Cells[loo, allcoun + search1].HorizontalAlign = HorizontalAlign.Center;
                                    // With an odd checked count, the last earning column receives
                                    // a single name in row 1, and this span stretches it over rows
                                    // 1 and 2. With 5 checked, columns 14 and 15 hold two names
                                    // each and column 16 holds one spanning both rows.
                                    if (allcount == search1)
                                    {
                                        if (allwesplcount % 2 > 0)
                                        {
                                            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(loo, allcoun + search1, 2, 1);
                                        }
                                    }
                                    allowindex++;
                                }
                                else
                                {
                                    allowindex++;
                                    loo--;
                                    fpsalary.Sheets[0].Columns[allcoun + search1].HorizontalAlign = HorizontalAlign.Center;
                                }
                            }
                        }
                    }
                }
                // Gross Pay is appended after the earnings, and colheder keeps the new column
                // count, so Gross Pay sits at colheder - 1. With 3 earning columns the count goes
                // from 17 to 18 and Gross Pay is column 17. Each staff's gross amount is later
                // written to colheder - 1 as well.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colheder = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].Text = "Gross Pay";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colheder - 1, 3, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].Columns[colheder - 1].VerticalAlign = VerticalAlign.Middle;
                totalearning.Add("Gross Pay", 0);
                totalgot.Add("Gross Pay", 0);
                fpsalary.ActiveSheetView.Columns[colheder - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colheder - 1].Font.Name = "Book Antiqua";
                // The deductions field of the same settings row uses the same ';' and '\\' layout
                // as allowances. The checked cbldeduction items decide how many names are placed.
                string Dedutionss = sqlredr["deductions"].ToString();
                string[] editdedutsplt = Dedutionss.Split(';');

                dedcount = editdedutsplt.GetUpperBound(0);
                dedcount = 0;
                for (int i = 0; i < cbldeduction.Items.Count; i++)
                {
                    if (cbldeduction.Items[i].Selected == true)
                    {
                        dedcount++;
                    }
                }

                // Halving and rounding away from zero rounds the deduction column count up. 5
                // gives 2.5, rounded to 3; 4 gives 2; 0 gives 0, and then no Deduction header is
                // made.
                double dedcount1 = Convert.ToDouble(dedcount) / 2;

                dedcount1 = Math.Round(dedcount1, MidpointRounding.AwayFromZero);
                // col is the first deduction column, equal to the column count right after Gross
                // Pay. In the example above it is 18, and three deduction columns take 18 to 20.
                col = fpsalary.Sheets[0].ColumnCount;
                int cc = 0;
                int dd = 0;

                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + Convert.ToInt32(dedcount1);
                // allcoun holds a provisional value here. It is set again once the three closing
                // columns exist.
                allcoun = fpsalary.Sheets[0].ColumnCount + 1;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].HorizontalAlign = HorizontalAlign.Center;
                if (dedcount1 > 0)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, col].Text = "Deduction";
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, col, 1, Convert.ToInt32(dedcount1));
                    fpsalary.ActiveSheetView.Columns[col].Font.Size = FontUnit.Large;
                    fpsalary.ActiveSheetView.Columns[col].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, col].HorizontalAlign = HorizontalAlign.Center;
                }
                // search1 counts from 0 here, unlike the earning loop, because deduction columns
                // are addressed as col + search1.
                for (int search1 = 0; search1 < dedcount1; search1++)
                {
                    for (int k = 1; k < 3; k++)
                    {
                        // cc counts the names placed, dd walks the deductions string and
                        // cbldeduction together as allowindex does for the earnings: an unchecked item
                        // advances dd and the same header row is tried again.
                        if (cc < dedcount)
                        {
                            if (cbldeduction.Items[dd].Selected == true)
                            {
                                fpsalary.Sheets[0].Columns[col + search1].Visible = true;
                                string[] alteredtedsplt = editdedutsplt[dd].Split('\\');

                                string ddeduction = alteredtedsplt[0].ToString();
                                fpsalary.Sheets[0].ColumnHeader.Cells[k, col + search1].Text = ddeduction;
                                // Deduction names join the dictionaries unless already there. A
                                // deduction named like an allowance shares that allowance's key
                                // and its sums.
                                if (!totalearning.ContainsKey(ddeduction))
                                {
                                    totalearning.Add(ddeduction, 0);
                                    totalgot.Add(ddeduction, 0);
                                }
                                fpsalary.Sheets[0].ColumnHeader.Cells[k, col].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.ActiveSheetView.Columns[k, col + search1].Font.Size = FontUnit.Large;
                                fpsalary.ActiveSheetView.Columns[k, col + search1].Font.Name = "Book Antiqua";
                                // As with earnings, with an odd checked count the single name in
                                // the last deduction column is spanned over header rows 1 and 2.
                                if (search1 == dedcount1 - 1)
                                {
                                    if (dedcount % 2 > 0)
                                    {
                                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(k, col + search1, 2, 1);
                                    }
                                }
                                cc++;
                                dd++;
                            }
                            else
                            {
                                fpsalary.Sheets[0].ColumnHeader.Cells[k, col + search1].HorizontalAlign = HorizontalAlign.Center;
                                dd++;
                                k--;
                            }
                        }
                    }
                }

                // Three closing columns follow the deductions, and allcoun becomes the final
                // column count, so they are allcoun - 3, allcoun - 2 and allcoun - 1. Continuing
                // the example, 21 columns become 24: Total Deduction is 21, Net Pay 22 and
                // Signature 23. Every later scan of the money columns ends at allcoun - 1 or
                // allcoun - 2.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 3;

                allcoun = fpsalary.Sheets[0].ColumnCount;




                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 3].Text = "Total Deduction";
                fpsalary.ActiveSheetView.Columns[allcoun - 3].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[allcoun - 3].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 3].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, allcoun - 3, 3, 1);

                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 2].Text = "Net Pay";
                fpsalary.ActiveSheetView.Columns[allcoun - 2].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 2].Column.Width = 200;
                fpsalary.ActiveSheetView.Columns[allcoun - 2].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 2].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, allcoun - 2, 3, 1);

                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 1].Text = "Signature";
                fpsalary.ActiveSheetView.Columns[allcoun - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[allcoun - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, allcoun - 1, 3, 1);

                // Total Deduction and Net Pay get keys but Signature does not, so the total rows
                // leave the Signature column empty.
                totalearning.Add("Total Deduction", 0);
                totalearning.Add("Net Pay", 0);

                totalgot.Add("Total Deduction", 0);
                totalgot.Add("Net Pay", 0);
            }

            for (int i = 0; i < fpsalary.Sheets[0].RowCount; i++)
            {
                if (fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 1].Text.ToString().Trim() == "")
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, allcoun - 1].Text = "                                                                                                                                                                                                                                                 ";
                }
            }

            // The table corner shows "S.No", spanned over the three header rows, in a bold
            // 10-point style built from st.
            FarPoint.Web.Spread.StyleInfo st = new FarPoint.Web.Spread.StyleInfo();
            st.Font.Size = 10;
            st.Font.Bold = true;
            fpsalary.Sheets[0].SheetCornerStyle = new FarPoint.Web.Spread.StyleInfo(st);
            fpsalary.Sheets[0].AllowTableCorner = true;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Border.BorderColorRight = Color.White;
            fpsalary.Sheets[0].SheetCornerSpanModel.Add(0, 0, 3, 1);


            // The pay period comes from hrpaymonths with CONVERT style 103, which yields
            // dd/mm/yyyy text. The first row fills Txtentryfrom and Txtentryto. When no row
            // matches, both text boxes keep the text they already had, and that text is parsed
            // below.
            sql1 = "select distinct CONVERT(VARCHAR(10),from_date,103) as from_date,convert(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum=@paymonth and PayYear=@payyear and college_Code=@collegecode";
            SqlDataAdapter dapaymonth = new SqlDataAdapter(sql1, con);
            dapaymonth.SelectCommand.Parameters.AddWithValue("@paymonth", cblmonth.SelectedItem.Value.ToString());
            dapaymonth.SelectCommand.Parameters.AddWithValue("@payyear", ddlyear2.SelectedItem.Text.ToString());
            dapaymonth.SelectCommand.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
            DataSet dspaymonth = new DataSet();
            dapaymonth.Fill(dspaymonth);

            string froma = ""; string toa = "";
            if (dspaymonth.Tables[0].Rows.Count > 0)
            {
                froma = dspaymonth.Tables[0].Rows[0]["from_date"].ToString();
                Txtentryfrom.Text = froma;
                toa = dspaymonth.Tables[0].Rows[0]["to_date"].ToString();
                Txtentryto.Text = toa;
            }



            // Dates are split on '/' and reordered from day/month/year to month/day/year for the
            // @startdate and @enddate parameters. Day 05 and month 03 give "03/05/" followed by
            // the year. Text without three '/' parts makes the [1] or [2] index throw.
            fromdate = Txtentryfrom.Text.ToString();
            string[] fromsplit = fromdate.Split('/');
            stdate = fromsplit[1].ToString() + "/" + fromsplit[0].ToString() + "/" + fromsplit[2].ToString();
            todate = Txtentryto.Text.ToString();
            string[] tosplit = todate.Split('/');
            enda = tosplit[1].ToString() + "/" + tosplit[0].ToString() + "/" + tosplit[2].ToString();
            // The last column, Signature when the settings row exists, is widened to 100 here and
            // to 120 again for every staff row.
            fpsalary.Sheets[0].SetColumnWidth(fpsalary.Sheets[0].ColumnCount - 1, 100);
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Size = FontUnit.Large;

            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Size = FontUnit.Large;

            fpsalary.Sheets[0].ColumnHeader.Rows[2].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[2].Font.Size = FontUnit.Large;

            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Bold = true;

            fpsalary.Sheets[0].ColumnHeader.Rows[1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Rows[2].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Size = FontUnit.Large;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Size = FontUnit.Large;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Border.BorderColorBottom = Color.Black;
            fpsalary.Sheets[0].ColumnHeader.Rows[2].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[2].Font.Size = FontUnit.Large;



            // Every filter value is bound as an SqlParameter. The base query keeps staff who are
            // not resigned or not settled, plus resigned staff whose relieve date is on or after
            // @enddate or between @startdate and @enddate. It joins stafftrans only on latestrec =
            // 1, so each staff contributes the chosen month's pay row with their current
            // department and designation.
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            sqlParams.Add(new SqlParameter("@payyear", ddlyear2.SelectedValue.ToString()));
            sqlParams.Add(new SqlParameter("@paymonth", cblmonth.SelectedValue.ToString()));
            sqlParams.Add(new SqlParameter("@collegecode", Convert.ToString(Session["collegecode"])));
            sqlParams.Add(new SqlParameter("@startdate", stdate));
            sqlParams.Add(new SqlParameter("@enddate", enda));
            sql = " SELECT monthlypay.*,desig_master.priority,dept_acronym,staff_name,bankaccount,pfnumber,CONVERT(VARCHAR(10),staffmaster.join_date,103) as joindate,monthlypay.pay_band,monthlypay.grade_pay,desig_master.desig_acronym,monthlypay.LOP,hrdept_master.dept_name as deptname,desig_master.desig_name as designame,staffmaster.resign from monthlypay,desig_master,stafftrans,staffmaster,hrdept_master Where hrdept_master.dept_code=stafftrans.dept_code and stafftrans.staff_code=monthlypay.staff_code and stafftrans.latestrec=1 and desig_master.desig_code=stafftrans.desig_code and monthlypay.PayYear=@payyear and monthlypay.PayMonth=@paymonth and monthlypay.college_code=@collegecode and desig_master.collegecode=@collegecode and staffmaster.staff_code=monthlypay.staff_code and ((staffmaster.resign=0 or staffmaster.settled=0) or(staffmaster.resign=1 and staffmaster.relieve_date>=@enddate) or (staffmaster.resign=1 and staffmaster.relieve_date between @startdate and @enddate))  ";
            // Each checked department becomes its own parameter named after its item index.
            // Checking items 0 and 2 adds @dept0 and @dept2 and appends " in(@dept0,@dept2)".
            // strdept is declared outside this method and is only appended to here.
            if (tbseattype.Text != "---Select---")
            {

                for (int i = 0; i < cbldepttype.Items.Count; i++)
                {
                    if (cbldepttype.Items[i].Selected == true)
                    {
                        string deptParam = "@dept" + i;
                        sqlParams.Add(new SqlParameter(deptParam, cbldepttype.Items[i].Value.ToString()));
                        if (strdept == "")
                        {

                            strdept = deptParam;

                        }
                        else
                        {
                            strdept = strdept + "," + deptParam;
                        }
                    }
                }
                if (strdept != "")
                {
                    strdept = " in(" + strdept + ")";
                }
                sql = sql + " and hrdept_master.dept_code " + strdept;
            }
            // Categories follow the same pattern, using @category plus the item index, and produce
            // a clause such as " in (@category1,@category4)".
            if (tbblood.Text != "---Select---")
            {
                for (int i = 0; i < cblcategory.Items.Count; i++)
                {
                    if (cblcategory.Items[i].Selected == true)
                    {
                        string categoryParam = "@category" + i;
                        sqlParams.Add(new SqlParameter(categoryParam, cblcategory.Items[i].Value.ToString()));
                        if (strcategory == "")
                        {

                            strcategory = categoryParam;

                        }
                        else
                        {
                            strcategory = strcategory + "," + categoryParam;
                        }
                    }
                }
                if (strcategory != "")
                {
                    strcategory = " in (" + strcategory + ")";
                }

                sql = sql + "  and stafftrans.category_code" + strcategory;
            }
            // A PF choice other than "All" restricts staff by is_pf, with a null is_pf compared as
            // 0.
            if (ddlpfcategory.SelectedItem.Text != "All")
            {
                sqlParams.Add(new SqlParameter("@ispf", ddlpfcategory.SelectedItem.Value.ToString()));
                sql = sql + " and isnull(staffmaster.is_pf,0)=@ispf";
            }

            // A null staffholdSet counts as ''. With cb_hold checked, rows marked '1' are listed
            // as well; otherwise only '' and '2' are.
            if (cb_hold.Checked == true)
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','1','2')";
            }
            else
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','2')";
            }
            // The order is chosen by the visible text of ddlorder, so renaming an item changes
            // which branch runs. Several orders break ties by len(staff_code) and then staff_code,
            // which sorts codes of different length by length first, so "9" comes before "10".
            if (ddlorder.SelectedItem.Text.ToString() == "Priority")
            {
                sql += " order by hrdept_master.priority,desig_master.priority,hrdept_master.dept_name,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code ";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-1")
            {
                sql += " order by hrdept_master.priority, desig_Master.priority,  staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-2")
            {
                sql += " order by hrdept_master.priority1,  desig_master.print_pri, staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Account No")
            {
                sql += " order by case when staffmaster.bankaccount is null then 1 else 0 end,len(staffmaster.bankaccount), staffmaster.bankaccount";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Staff Wise Priority")
            {
                sql += "order by isnull(staffmaster.PrintPriority,0) desc";
            }
            else
            {
                sql += " order by hrdept_master.dept_name,len(staffmaster.staff_code),staffmaster.staff_code";

            }
            // Converting the month parts to int drops leading zeros, so month "03" becomes 3 and
            // @frommonyear reads "3/" plus the year. The per-staff attendance filters build
            // mon_year the same way, so both sides depend on this unpadded form.
            int frommonthno = Convert.ToInt16(fromsplit[1]);
            int tomonthno = Convert.ToInt16(tosplit[1]);
            // The batch returns three tables. Tables[0] holds the pay rows, Tables[1] holds
            // attendance for the from and to months, and Tables[2] holds the comp leave short names
            // that count toward the LOP date list.
            sql = sql + ";";
            sqlParams.Add(new SqlParameter("@frommonyear", frommonthno + "/" + fromsplit[2]));
            sqlParams.Add(new SqlParameter("@tomonyear", tomonthno + "/" + tosplit[2]));
            sql += "select * from staff_attnd where mon_year in (@frommonyear, @tomonyear)";

            sql = sql + "  select shortname  from leave_category where status ='comp' and college_code =@collegecode";
            // ds_str holds the latest stafftrans row of every staff. It is filtered per staff code
            // further down, and the first row of that view is used.
            string sql_str = " select allowances,deductions,staff_code from stafftrans where latestrec=1";
            DataSet ds_str = new DataSet();
            ds_str = d2.select_method_wo_parameter(sql_str, "text");

            // dapay runs the whole batch on con with every parameter collected above, including
            // the dynamic department, category and PF ones, and fills shortleave with the three
            // result sets in order.
            SqlDataAdapter dapay = new SqlDataAdapter(sql, con);
            dapay.SelectCommand.Parameters.AddRange(sqlParams.ToArray());
            DataSet shortleave = new DataSet();
            dapay.Fill(shortleave);
            DataView dv1 = new DataView();
            // brstaffflag is set when a page is closed with C/O rows and cleared after the first
            // staff of the next page. While it is set and bfcount is 0, the loop first writes B/F
            // rows.
            bool brstaffflag = false;
            FarPoint.Web.Spread.CheckBoxCellType chk = new FarPoint.Web.Spread.CheckBoxCellType();
            chk.AutoPostBack = true;
            // Rows 0 and 1 are a top pair holding the auto-postback check box in column 1, with
            // columns 0 and 1 spanned over both rows. Every staff then adds two rows, so the first
            // staff uses rows 2 and 3.
            fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 1].CellType = chk;
            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 1].VerticalAlign = VerticalAlign.Middle;
            fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 1, 2, 1);
            fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 2, 1);


            // m numbers staff across all pages, and bfcount counts staff on the current page.
            // tt_staff_count is the staff per page typed in txt_staff; Convert.ToInt32 throws on
            // non-numeric text, empty included.
            int m = 0;
            int bfcount = 0;
            int tt_staff_count = Convert.ToInt32(txt_staff.Text);

            // Comp leave short names come from the third result set. An attendance half equal to
            // one of them counts toward the LOP date list the same way as "A".
            ArrayList leave_arraylist = new ArrayList();
            if (shortleave.Tables[0].Rows.Count > 0)
            {
                if (shortleave.Tables[2].Rows.Count > 0)
                {
                    for (int leavequery = 0; leavequery < shortleave.Tables[2].Rows.Count; leavequery++)
                    {
                        leave_arraylist.Add(shortleave.Tables[2].Rows[leavequery]["shortname"].ToString());
                    }
                }
                for (int row = 0; row < shortleave.Tables[0].Rows.Count; row++)
                {
                    // B/F rows open a new page with the running totals from totalgot. Header rows
                    // 0 and 1 map to the upper B/F row (RowCount - 2) and header row 2 to the
                    // lower one (RowCount - 1), with "Grade Pay" forced to the lower row. With
                    // RowCount 30, a name in header row 2 goes to row 29 and Basic Pay to row 28.
                    if ((brstaffflag) && (bfcount == 0))
                    {
                        fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                        fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 2, 13);
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "B/F";
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "B/F";
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;

                        for (int bfrow = 0; bfrow <= 2; bfrow++)
                        {
                            for (int bfcolumn = 13; bfcolumn <= allcoun - 1; bfcolumn++)
                            {
                                int rowss = 0;
                                if (bfrow == 0)
                                {
                                    rowss = 2;
                                }
                                else
                                {
                                    rowss = 3 - bfrow;
                                }
                                string colval = fpsalary.Sheets[0].ColumnHeader.Cells[bfrow, bfcolumn].Text.Trim();

                                if ((colval.Trim() != "") && (colval != null) && (totalgot.ContainsKey(colval)))
                                {
                                    if (colval == "Grade Pay")
                                    {
                                        rowss = 1;
                                    }
                                    string get = totalgot[colval].ToString();
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Text = get.ToString();
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Bold = true;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Size = FontUnit.Large;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].HorizontalAlign = HorizontalAlign.Right;
                                }
                            }
                        }
                    }
                    // A staff is written while the page still has room, or always when
                    // tt_staff_count is below 1.
                    if (bfcount < tt_staff_count || tt_staff_count < 1)
                    {
                        bfcount++;
                        fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                        // sno is the row count after adding the pair, so the staff's rows are sno
                        // - 2 (upper) and sno - 1 (lower). The first staff takes RowCount from 2
                        // to 4 and uses rows 2 and 3.
                        int sno = Convert.ToInt32(fpsalary.Sheets[0].RowCount);
                        tn_format2.Visible = true;
                        chkactual.Visible = true;
                        string staffname = ""; string deptname = ""; string joindate = ""; string staffcode = ""; string designame = ""; string bsalary = "";
                        string dept_ac = ""; string desig_ac = "";
                        string Actual = ""; string stafftype = "";
                        string get_gradepay = "";

                        fpsalary.Sheets[0].SetColumnWidth(2, 300);
                        // Widths are reapplied with the same values for every staff. The last
                        // column ends at 120.
                        fpsalary.Sheets[0].SetColumnWidth(3, 150);
                        fpsalary.Sheets[0].SetColumnWidth(4, 150);
                        fpsalary.Sheets[0].SetColumnWidth(5, 100);
                        fpsalary.Sheets[0].SetColumnWidth(6, 150);
                        fpsalary.Sheets[0].SetColumnWidth(9, 50);
                        fpsalary.Sheets[0].SetColumnWidth(10, 75);
                        fpsalary.Sheets[0].SetColumnWidth(11, 75);
                        fpsalary.Sheets[0].SetColumnWidth(fpsalary.Sheets[0].ColumnCount - 1, 120);

                        fromdate = Txtentryfrom.Text.ToString();
                        string staa = "";
                        string da = "";
                        string month = "";
                        string[] fromsplit1 = fromdate.Split('/');
                        staffcode = shortleave.Tables[0].Rows[row]["staff_code"].ToString();
                        joindate = shortleave.Tables[0].Rows[row]["joindate"].ToString();
                        // Columns 0 and 1 of the pair are spanned, so the serial number and the
                        // check box each fill both rows.
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, 1, 2, 1);
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, 0, 2, 1);

                        int fromdateg = 0;
                        // The date texts are broken into numbers. fromdateg is the start day, and
                        // in_time and start are the end day. frommonth and staff are the start and
                        // end months, and month and tomonth are "m/yyyy" keys for the two months,
                        // in the same unpadded form as the attendance parameters.
                        int getyear = Convert.ToInt16(fromsplit1[2]);
                        todate = Txtentryto.Text.ToString();
                        string[] tosplit1 = todate.Split('/');
                        staa = tosplit1[0].ToString();
                        int staff = Convert.ToInt32(staa.ToString());
                        da = tosplit[2].ToString();

                        string frommon = fromsplit1[1].ToString();
                        int frommonth = Convert.ToInt16(frommon);
                        staa = tosplit[1].ToString();
                        staff = Convert.ToInt16(staa);
                        string fromyear = fromsplit1[2].ToString();
                        month = frommonth.ToString() + "/" + fromyear;
                        string tomonth = staff.ToString() + "/" + da;
                        string endday = tosplit1[0].ToString();
                        int start = Convert.ToInt16(endday.ToString());
                        string end = fromsplit1[0].ToString();
                        fromdateg = Convert.ToInt32(end.ToString());
                        string in_time1 = tosplit1[0].ToString();
                        int in_time = Convert.ToInt32(in_time1.ToString());
                        double total_short = 0;
                        double total_short1 = 0;

                        string totleve1 = "";

                        // halfcount, returned by getmaxdays for the start month and year, is the
                        // last day read from the start month when the period runs into a second
                        // month.
                        int halfcount = getmaxdays(frommonth, getyear);

                        // DefaultView returns the same DataView instance each time, so the filter
                        // set through dv11 is the one read through dv1111. The ds_str filter set
                        // here is set again before ds_str is read, so both branches end up reading
                        // the staff's own stafftrans row.
                        if (frommonth == staff)
                        {
                            DataView dv11 = shortleave.Tables[1].DefaultView;
                            dv11.RowFilter = "staff_code='" + staffcode + "' and mon_year='" + month + "'";
                            ds_str.Tables[0].DefaultView.RowFilter = "staff_code='" + staffcode + "'";
                            DataView dv1111 = (shortleave.Tables[1].DefaultView);

                            if (dv1111.Count > 0)
                            {
                                // Days run from the start day to the end day inclusive, and day d
                                // is read from column 3 + d of the first filtered attendance row,
                                // so day 1 is column 4. A non-empty value holds two halves joined
                                // by '-', and each half equal to "A" or a comp leave name counts
                                // 0.5. A day with either half counted is listed once as
                                // "d/m/yyyy", such as "4/3/" plus the year. A non-empty value
                                // without '-' makes the [1] index throw.
                                for (; fromdateg <= in_time; fromdateg++)
                                {
                                    int halfcount1 = 0;
                                    int xx = 0;
                                    xx = fromdateg;

                                    string fine = "";
                                    int ss = 3 + xx;
                                    fine = dv1111[0][ss].ToString();

                                    if (fine != "")
                                    {
                                        string[] fine_split = fine.Split('-');
                                        string fine1 = "";
                                        string fine2 = "";
                                        fine1 = fine_split[0].ToString();
                                        fine2 = fine_split[1].ToString();
                                        if (fine1 == "A")
                                        {
                                            total_short += 0.5;
                                            halfcount1 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine1))
                                        {
                                            total_short += 0.5;
                                            halfcount1 = 1;
                                        }

                                        if (fine2 == "A")
                                        {
                                            total_short1 += 0.5;
                                            halfcount1 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine2))
                                        {
                                            total_short1 += 0.5;
                                            halfcount1 = 1;
                                        }
                                        if (halfcount1 == 1)
                                        {
                                            if (totleve1 == "")
                                            {
                                                totleve1 = xx + "/" + month;
                                            }
                                            else
                                            {
                                                totleve1 = totleve1 + "," + xx + "/" + month;
                                            }
                                        }
                                    }
                                }
                            }
                            // The LOP date list goes into column 12 of the lower row.
                            fpsalary.Sheets[0].Cells[sno - 1, 12].Text = totleve1;
                            fpsalary.Sheets[0].Cells[sno - 1, 12].HorizontalAlign = HorizontalAlign.Left;
                        }
                        else
                        {
                            // When the period spans two months, the start month is read from the
                            // start day up to halfcount, then the end month from day 1 to the end
                            // day, with the dates of both months appended to one list. The column
                            // visibility set inside this loop is reassigned for every staff
                            // further down.
                            DataView dv11 = shortleave.Tables[1].DefaultView;
                            dv11.RowFilter = "staff_code='" + staffcode + "' and mon_year='" + month + "'";

                            DataView dv22 = (shortleave.Tables[1].DefaultView);
                            if (dv22.Count > 0)
                            {
                                for (; fromdateg <= halfcount; fromdateg++)
                                {
                                    this.fpsalary.Sheets[0].Columns[10].Visible = true; this.fpsalary.Sheets[0].Columns[11].Visible = true; this.fpsalary.Sheets[0].Columns[9].Visible = false;
                                    int xx2 = 0;
                                    xx2 = fromdateg;
                                    int halfcount2 = 0;
                                    string fine3 = "";
                                    int ss2 = 3 + xx2;
                                    fine3 = dv22[0][ss2].ToString();
                                    if (fine3 != "")
                                    {
                                        string[] fine_split3 = fine3.Split('-');
                                        string fine13 = "";
                                        string fine23 = "";
                                        fine13 = fine_split3[0].ToString();
                                        fine23 = fine_split3[1].ToString();
                                        if (fine13 == "A")
                                        {
                                            total_short += 0.5;
                                            halfcount2 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine13))
                                        {
                                            total_short += 0.5;
                                            halfcount2 = 1;
                                        }
                                        if (fine23 == "A")
                                        {
                                            total_short1 += 0.5;
                                            halfcount2 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine23))
                                        {
                                            total_short1 += 0.5;
                                            halfcount2 = 1;
                                        }
                                        if (halfcount2 == 1)
                                        {
                                            if (totleve1 == "")
                                            {
                                                totleve1 = fromdateg + "/" + month;
                                            }
                                            else
                                            {
                                                totleve1 = totleve1 + "," + fromdateg + "/" + month;
                                            }
                                        }
                                    }
                                }
                            }
                            total_short1 = 0;
                            total_short = 0;
                            DataView dv111 = shortleave.Tables[1].DefaultView;
                            dv111.RowFilter = "staff_code='" + staffcode + "' and mon_year='" + tomonth + "'";

                            DataView dv222 = (shortleave.Tables[1].DefaultView);
                            if (dv222.Count > 0)
                            {
                                // The end month's days start at 1 and run up to start, the end day
                                // of the period.
                                for (int fromdateg1 = 1; fromdateg1 <= start; fromdateg1++)
                                {
                                    int xx1 = 0;
                                    xx1 = fromdateg1;
                                    int halfcount1 = 0;
                                    string fine1 = "";
                                    int ss3 = 3 + xx1;
                                    fine1 = dv222[0][ss3].ToString();
                                    if (fine1 != "")
                                    {
                                        string[] fine_split1 = fine1.Split('-');
                                        string fine11 = "";
                                        string fine21 = "";
                                        fine11 = fine_split1[0].ToString();
                                        fine21 = fine_split1[1].ToString();
                                        if (fine11 == "A")
                                        {
                                            total_short += 0.5;
                                            halfcount1 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine11))
                                        {
                                            total_short1 += 0.5;
                                            halfcount1 = 1;
                                        }
                                        if (fine21 == "A")
                                        {
                                            total_short1 += 0.5;
                                            halfcount1 = 1;
                                        }
                                        else if (leave_arraylist.Count > 0 && leave_arraylist.Contains(fine21))
                                        {
                                            total_short1 += 0.5;
                                            halfcount1 = 1;
                                        }
                                        if (halfcount1 == 1)
                                        {
                                            if (totleve1 == "")
                                            {
                                                totleve1 = xx1 + "/" + tomonth;
                                            }
                                            else
                                            {
                                                totleve1 = totleve1 + "," + xx1 + "/" + tomonth;
                                            }
                                        }
                                    }
                                }
                            }
                            fpsalary.Sheets[0].Cells[sno - 1, 12].Text = totleve1;
                            fpsalary.Sheets[0].Cells[sno - 1, 12].HorizontalAlign = HorizontalAlign.Left;
                        }
                        string LOP = shortleave.Tables[0].Rows[row]["Cur_Lop"].ToString();
                        string LOP1 = shortleave.Tables[0].Rows[row]["Pre_Lop"].ToString();
                        double Add = Convert.ToDouble(LOP) + Convert.ToDouble(LOP1);

                        fpsalary.Sheets[0].Cells[sno - 1, 11].Text = Convert.ToString(LOP);
                        fpsalary.Sheets[0].Cells[sno - 1, 11].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[sno - 1, 10].Text = Convert.ToString(LOP1);
                        fpsalary.Sheets[0].Cells[sno - 1, 10].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[sno - 1, 9].Text = Convert.ToString(Add);
                        fpsalary.Sheets[0].Cells[sno - 1, 9].HorizontalAlign = HorizontalAlign.Center;
                        // Only the upper row gets the select check box; with the span added for
                        // column 1 it covers both rows.
                        fpsalary.Sheets[0].Cells[sno - 2, 1].CellType = check;
                        string enumenumber = shortleave.Tables[0].Rows[row]["netadd"].ToString();
                        string deductions123 = shortleave.Tables[0].Rows[row]["netded"].ToString();
                        string sal = shortleave.Tables[0].Rows[row]["netsal"].ToString();
                        string LOP12 = shortleave.Tables[0].Rows[row]["LOP"].ToString();

                        double Add12 = 0;
                        staffname = shortleave.Tables[0].Rows[row]["staff_name"].ToString();
                        double attnadd = 0;
                        double attnadd1 = 0;

                        double attnadd123 = 0;
                        double attnadd1234 = 0;

                        // Math.Round with no mode rounds halves to even, so an LOP of 2.5 becomes
                        // 2 and 3.5 becomes 4. attnadd1 adds this to netadd, so an LOP of 1.5 and
                        // a netadd of 25000 give 25002. That sum is shown as gross pay when
                        // cblsearch item 22 is checked.
                        attnadd = Convert.ToDouble(LOP12);
                        attnadd = Math.Round(attnadd, 0);
                        Add12 += attnadd;

                        string deduct = shortleave.Tables[0].Rows[row]["deductions"].ToString();

                        attnadd123 = Convert.ToDouble(enumenumber);
                        attnadd1 = Add12 + attnadd123;

                        double tot_lop = 0; ;
                        // Tot_lop falls back to 0 when it is not a number and is rounded to two
                        // places away from zero, so 120.125 becomes 120.13. With cblsearch item 11
                        // unchecked, the deduction shown is netded minus that: 3000 - 120.13 =
                        // 2879.87. With item 11 checked, the value added and subtracted cancel,
                        // leaving netded up to floating-point rounding.
                        double.TryParse(Convert.ToString(shortleave.Tables[0].Rows[row]["Tot_lop"]), out tot_lop);
                        double tot_lop1 = 0; double tot_lop2 = 0;
                        if (cblsearch.Items[11].Selected == true)
                        {
                            tot_lop1 = Convert.ToDouble(tot_lop);
                            tot_lop1 = Math.Round(tot_lop1, 2, MidpointRounding.AwayFromZero);
                            tot_lop2 = Convert.ToDouble(tot_lop1) + Convert.ToDouble(deductions123) - Convert.ToDouble(tot_lop1);
                        }
                        else
                        {
                            tot_lop1 = Convert.ToDouble(tot_lop);
                            tot_lop1 = Math.Round(tot_lop1, 2, MidpointRounding.AwayFromZero);
                            tot_lop2 = Convert.ToDouble(deductions123) - Convert.ToDouble(tot_lop1);
                        }
                        attnadd1234 = tot_lop2;
                        bsalary = shortleave.Tables[0].Rows[row]["bsalary"].ToString();
                        m++;
                        deptname = shortleave.Tables[0].Rows[row]["deptname"].ToString();
                        designame = shortleave.Tables[0].Rows[row]["designame"].ToString();
                        dept_ac = shortleave.Tables[0].Rows[row]["dept_acronym"].ToString();
                        desig_ac = shortleave.Tables[0].Rows[row]["desig_acronym"].ToString();
                        Actual = shortleave.Tables[0].Rows[row]["Actual_Basic"].ToString();
                        stafftype = shortleave.Tables[0].Rows[row]["stftype"].ToString();
                        get_gradepay = shortleave.Tables[0].Rows[row]["g_pay"].ToString();
                        // The height is also set on sno - 3, which is the lower row of the
                        // previous pair or, for the first staff, row 1 of the top pair.
                        fpsalary.Sheets[0].Rows[sno - 3].Height = 40;
                        fpsalary.Sheets[0].Rows[sno - 2].Height = 40;
                        fpsalary.Sheets[0].Rows[sno - 1].Height = 40;

                        // A resign value of "true" in any case, or "1", paints the staff's two
                        // rows pink.
                        string resign = shortleave.Tables[0].Rows[row]["resign"].ToString();
                        if ((resign.Trim().ToLower() == "true" || resign.Trim() == "1"))
                        {
                            fpsalary.Sheets[0].Rows[sno - 1].BackColor = Color.Pink;
                            fpsalary.Sheets[0].Rows[sno - 2].BackColor = Color.Pink;
                        }

                        // The serial number goes into both rows of column 0, and the department
                        // and designation names into the Tag and Note of the upper cell. The staff
                        // code goes into the Tag of column 2, both on the upper row and on the row
                        // just above the pair.
                        fpsalary.Sheets[0].Cells[sno - 2, 0].Text = m.ToString();
                        fpsalary.Sheets[0].Cells[sno - 1, 0].Text = m.ToString();
                        fpsalary.Sheets[0].Cells[sno - 2, 0].Tag = deptname.ToString();
                        fpsalary.Sheets[0].Cells[sno - 2, 0].Note = designame.ToString();
                        fpsalary.Sheets[0].Cells[sno - 3, 2].Tag = staffcode.ToString();
                        fpsalary.Sheets[0].Cells[sno - 2, 0].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[sno - 2, 1].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[sno - 2, 2].Text = staffname.ToString();
                        fpsalary.Sheets[0].Cells[sno - 2, 2].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[sno - 2, 2].Tag = staffcode.ToString();
                        // The join date goes into column 8 of the lower row, which shows only when
                        // cblsearch item 8 is checked.
                        fpsalary.Sheets[0].Cells[sno - 1, 8].Text = joindate;
                        string pre_lop = ""; string cur_lop = "";
                        // Filtering shortleave.Tables[0].DefaultView does not change
                        // Tables[0].Rows, so the outer row index keeps walking every pay row. The
                        // filter compares tdate with the month/day/year end date text. When no row
                        // matches, cur_lop and pre_lop stay empty and the payout text shows
                        // nothing after PLLP: and CLLP:.
                        DataView DV01 = shortleave.Tables[0].DefaultView;
                        DV01.RowFilter = "staff_code='" + staffcode + "' and tdate='" + enda + "'";
                        dv1 = shortleave.Tables[0].DefaultView;
                        if (dv1.Count > 0)
                        {
                            cur_lop = dv1[0]["cur_lop"].ToString();
                            pre_lop = dv1[0]["pre_lop"].ToString();

                        }
                        string g_pay = ""; string Dperanum = ""; string hraa = "";
                        DataView DV02 = shortleave.Tables[0].DefaultView;
                        DV02.RowFilter = "staff_code='" + staffcode + "' and PayYear='" + ddlyear2.SelectedValue.ToString() + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "'";
                        dv1 = shortleave.Tables[0].DefaultView;
                        if (dv1.Count > 0)
                        {
                            g_pay = dv1[0]["grade_pay"].ToString();
                            Dperanum = dv1[0]["daamt"].ToString();
                            hraa = dv1[0]["daamt"].ToString();
                        }
                        string vda = ""; string hra = ""; string sca = ""; string cca = ""; string ttt = ""; string tecadd = ""; string CA = ""; string noteacadd = "";
                        string dadd = ""; string nontecadd = "";

                        DataView dv2122 = new DataView();
                        // An allowance string holds entries separated by '\\', each with ';'
                        // fields. Field [0] is the name, [1] a mode such as "Amount" or "PERCENT",
                        // [2] a value that may be two numbers joined by '-', and [3] an amount.
                        // The pay row's copy (staffallo) is read first, then the staff's latest
                        // stafftrans copy (stry).
                        string Allowance = shortleave.Tables[0].Rows[row]["allowances"].ToString();
                        string staffallo = Convert.ToString(shortleave.Tables[0].Rows[row]["Allowances"]);
                        ds_str.Tables[0].DefaultView.RowFilter = "staff_code='" + staffcode + "'";
                        dv2122 = ds_str.Tables[0].DefaultView;
                        string stry = Convert.ToString(dv2122[0]["allowances"]);
                        string[] ded11 = staffallo.Split('\\');
                        // getdictvaltecnontec is called for every staff before this pass. The pass
                        // then replaces the value of any key already in dictgetsettec (teaching)
                        // or dictgetsetnontec (non teaching) with field [3], rounded to a whole
                        // number away from zero, so 1250.5 becomes 1251. When the staff's type has
                        // a non-empty dictionary, the DA, HRA, SCA and CA branches after it are
                        // not reached for that staff.
                        getdictvaltecnontec();
                        double allow = 0;
                        for (int k = 0; k <= ded11.GetUpperBound(0); k++)
                        {
                            allow = 0;
                            // Empty elements, such as the one after a trailing '\\', are skipped.
                            if (ded11[k] != null && ded11[k] != "")
                            {
                                string alllowance = ded11[k];
                                string[] alllowance1 = alllowance.Split(';');
                                if (alllowance1.GetUpperBound(0) >= 2)
                                {
                                    if (stafftype.Trim().ToLower() == "teaching" && dictgetsettec.Count > 0)
                                    {
                                        if (dictgetsettec.ContainsKey(Convert.ToString(alllowance1[0])))
                                        {
                                            dictgetsettec.Remove(Convert.ToString(alllowance1[0]));
                                            double.TryParse(Convert.ToString(alllowance1[3]), out allow);
                                            allow = Math.Round(allow, 0, MidpointRounding.AwayFromZero);
                                            dictgetsettec.Add(Convert.ToString(alllowance1[0]), allow);
                                        }
                                    }
                                    else if (stafftype.Trim().ToLower() == "non teaching" && dictgetsetnontec.Count > 0)
                                    {
                                        if (dictgetsetnontec.ContainsKey(Convert.ToString(alllowance1[0])))
                                        {
                                            dictgetsetnontec.Remove(Convert.ToString(alllowance1[0]));
                                            double.TryParse(Convert.ToString(alllowance1[3]), out allow);
                                            allow = Math.Round(allow, 0, MidpointRounding.AwayFromZero);
                                            dictgetsetnontec.Add(Convert.ToString(alllowance1[0]), allow);
                                        }
                                    }
                                    else if (alllowance1[0] == "DA" || (alllowance1[0].Trim().ToLower() == "dearness allowance"))
                                    {
                                        vda = Convert.ToString(alllowance1[3]);
                                    }
                                    else if (alllowance1[0] == "HRA")
                                    {
                                        // For HRA, a mode other than "Amount" with a value "x-y"
                                        // takes y, and an "Amount" mode with "x-y" takes x. Any
                                        // other shape takes field [3]; mode "PERCENT" with
                                        // "10-2400" gives 2400. The choice sets both hra and hraa.
                                        if (alllowance1[1].Trim() != "Amount")
                                        {
                                            if (alllowance1[2].Trim().Contains('-'))
                                            {
                                                hra = Convert.ToString(alllowance1[2].Split('-')[1]);
                                                hraa = Convert.ToString(alllowance1[2].Split('-')[1]);
                                            }
                                            else
                                            {
                                                hra = Convert.ToString(alllowance1[3]);
                                                hraa = Convert.ToString(alllowance1[3]);
                                            }
                                        }
                                        else if (alllowance1[2].Trim().Contains('-'))
                                        {
                                            hra = Convert.ToString(alllowance1[2].Split('-')[0]);
                                            hraa = Convert.ToString(alllowance1[2].Split('-')[0]);
                                        }
                                        else
                                        {
                                            hra = Convert.ToString(alllowance1[3]);
                                            hraa = Convert.ToString(alllowance1[3]);
                                        }
                                    }
                                    else if (alllowance1[0].ToUpper() == "SCA" || (alllowance1[0].ToUpper() == "SA"))
                                    {
                                        sca = Convert.ToString(alllowance1[3]);
                                    }
                                    else if ((alllowance1[0].ToUpper() == "CA") || (alllowance1[0].ToUpper() == "CCA"))
                                    {
                                        cca = Convert.ToString(alllowance1[3]);
                                    }
                                }
                            }
                        }
                        // The second pass reads the staff's latest stafftrans allowances after
                        // getdictvaltecnontecs refills the second set of dictionaries. DA still
                        // takes field [3], but HRA, SCA/SA and CA/CCA take field [2] or part of
                        // it. The HRA value found here overwrites hraa from the first pass.
                        string[] dedss11 = stry.Split('\\');
                        getdictvaltecnontecs();
                        for (int k = 0; k <= dedss11.GetUpperBound(0); k++)
                        {
                            allow = 0;
                            if (dedss11[k] != null && dedss11[k] != "")
                            {
                                string alllowance = dedss11[k];
                                string[] alllowance1 = alllowance.Split(';');
                                if (alllowance1.GetUpperBound(0) >= 2)
                                {
                                    if (stafftype.Trim().ToLower() == "teaching" && dictgetsettecs.Count > 0)
                                    {
                                        if (dictgetsettecs.ContainsKey(Convert.ToString(alllowance1[0])))
                                        {
                                            dictgetsettecs.Remove(Convert.ToString(alllowance1[0]));
                                            double.TryParse(Convert.ToString(alllowance1[3]), out allow);
                                            allow = Math.Round(allow, 0, MidpointRounding.AwayFromZero);
                                            dictgetsettecs.Add(Convert.ToString(alllowance1[0]), allow);
                                        }
                                    }
                                    else if (stafftype.Trim().ToLower() == "non teaching" && dictgetsetnontec.Count > 0)
                                    {
                                        if (dictgetsetnontecs.ContainsKey(Convert.ToString(alllowance1[0])))
                                        {
                                            dictgetsetnontecs.Remove(Convert.ToString(alllowance1[0]));
                                            double.TryParse(Convert.ToString(alllowance1[3]), out allow);
                                            allow = Math.Round(allow, 0, MidpointRounding.AwayFromZero);
                                            dictgetsetnontecs.Add(Convert.ToString(alllowance1[0]), allow);
                                        }
                                    }
                                    else if (alllowance1[0] == "DA" || (alllowance1[0].Trim().ToLower() == "dearness allowance"))
                                    {
                                        ttt = Convert.ToString(alllowance1[3]);
                                    }
                                    else if (alllowance1[0] == "HRA")
                                    {
                                        if (alllowance1[1].Trim() != "Amount")
                                        {

                                            if (alllowance1[2].Trim().Contains('-'))
                                            {
                                                tecadd = Convert.ToString(alllowance1[2].Split('-')[1]);
                                                hraa = Convert.ToString(alllowance1[2].Split('-')[1]);
                                            }
                                            else
                                            {
                                                tecadd = Convert.ToString(alllowance1[2]);
                                                hraa = Convert.ToString(alllowance1[2]);
                                            }
                                        }
                                        else if (alllowance1[2].Trim().Contains('-'))
                                        {
                                            tecadd = Convert.ToString(alllowance1[2].Split('-')[0]);
                                            hraa = Convert.ToString(alllowance1[2].Split('-')[0]);
                                        }
                                        else
                                        {
                                            tecadd = Convert.ToString(alllowance1[2]);
                                            hraa = Convert.ToString(alllowance1[2]);
                                        }
                                    }
                                    else if (alllowance1[0].ToUpper() == "SCA" || (alllowance1[0].ToUpper() == "SA"))
                                    {
                                        noteacadd = Convert.ToString(alllowance1[2]);
                                    }
                                    else if ((alllowance1[0].ToUpper() == "CA") || (alllowance1[0].ToUpper() == "CCA"))
                                    {
                                        CA = Convert.ToString(alllowance1[2]);
                                    }

                                }
                            }
                        }
                        // Each piece gets a leading '+' so it can be joined straight into the
                        // payout text, and an empty piece becomes "+0". For example, "1500"
                        // becomes "+1500".
                        if (ttt == "")
                        {
                            ttt = "+0";
                        }
                        else
                        {
                            ttt = "+" + ttt;
                        }
                        if (tecadd == "")
                        {
                            tecadd = "+0";
                        }
                        else
                        {
                            tecadd = "+" + tecadd;
                        }
                        if (noteacadd == "")
                        {
                            noteacadd = "+0";
                        }
                        else
                        {
                            noteacadd = "+" + noteacadd;
                        }
                        if (CA == "")
                        {
                            CA = "+0";
                        }
                        else
                        {
                            CA = "+" + CA;
                        }
                        if (vda == "")
                        {
                            vda = "+0";
                        }
                        else
                        {
                            vda = "+" + vda;
                        }
                        if (hra == "")
                        {
                            hra = "+0";
                        }
                        else
                        {
                            hra = "+" + hra;
                        }
                        if (sca == "")
                        {
                            sca = "+0";
                        }
                        else
                        {
                            sca = "+" + sca;
                        }
                        if (hraa == "")
                        {
                            hraa = "+0";
                        }
                        else
                        {
                            hraa = "+" + hraa;
                        }
                        if (cca == "")
                        {
                            cca = "+0";
                        }
                        else
                        {
                            cca = "+" + cca;
                        }
                        // grosspay is attnadd1 converted with Convert.ToInt32, which rounds to the
                        // nearest integer with halves to even; act is Actual_Basic. Empty
                        // grade_pay, daamt or Actual_Basic text makes these conversions throw.
                        int grosspay = Convert.ToInt32(attnadd1);
                        double grade = Convert.ToDouble(g_pay);
                        double delegateda = Convert.ToDouble(Dperanum);
                        double act = Convert.ToDouble(Actual);
                        string payout = "";
                        // When gross pay reaches the actual basic and the staff type has a
                        // non-empty dictionary, the allowance part is that dictionary's values
                        // joined by '+'. With act 20000, grade 1000 and values 1500 and 800 this
                        // gives "Pay @20000+1000+1500+800,   PLLP:1 ,CLLP:0". Otherwise the part
                        // is built from vda, hraa, noteacadd and CA, as in "Pay
                        // @20000+1000+1500+800+0+0, ...".
                        if (grosspay >= act)
                        {
                            if (stafftype.Trim().ToLower() == "teaching" && dictgetsettec.Count > 0)
                            {
                                foreach (KeyValuePair<string, double> taMember in dictgetsettec)
                                {
                                    if (dadd.Trim() == "")
                                    {
                                        dadd = Convert.ToString(taMember.Value);
                                    }
                                    else
                                    {
                                        dadd = dadd + "+" + Convert.ToString(taMember.Value);
                                    }
                                }
                                payout = "Pay @" + act + "+" + grade + "+" + dadd + ",   PLLP:" + pre_lop + " ,CLLP:" + cur_lop;
                            }
                            else if (stafftype.Trim().ToLower() == "non teaching" && dictgetsetnontec.Count > 0)
                            {
                                foreach (KeyValuePair<string, double> taMember in dictgetsetnontec)
                                {
                                    if (nontecadd.Trim() == "")
                                    {
                                        nontecadd = Convert.ToString(taMember.Value);
                                    }
                                    else
                                    {
                                        nontecadd = nontecadd + "+" + Convert.ToString(taMember.Value);
                                    }
                                }
                                payout = "Pay @" + act + "+" + grade + "+" + nontecadd + ",   PLLP:" + pre_lop + " ,CLLP:" + cur_lop;
                            }
                            else
                            {
                                payout = "Pay @" + act + "+" + grade + vda + hraa + noteacadd + CA + ",   PLLP:" + pre_lop + " ,CLLP:" + cur_lop;
                            }
                        }
                        else if (grosspay < act)
                        {
                            payout = "Pay @" + act + "+" + grade + vda + hraa + noteacadd + CA + ",   PLLP:" + pre_lop + " ,CLLP:" + cur_lop;

                        }
                        // The final text is "name , dept acronym , ", then the designation acronym
                        // and "-   " when one exists, then the pay text. It replaces the plain
                        // staff name written earlier, in both rows of column 2.
                        if (desig_ac.Trim() != "" && desig_ac != null)
                        {
                            payout = desig_ac.ToString() + "-" + "   " + payout;
                        }
                        payout = staffname + " , " + dept_ac + " , " + payout;
                        fpsalary.Sheets[0].Cells[sno - 2, 2].VerticalAlign = VerticalAlign.Middle;
                        fpsalary.Sheets[0].Cells[sno - 2, 1].VerticalAlign = VerticalAlign.Middle;
                        fpsalary.Sheets[0].Cells[sno - 2, 0].VerticalAlign = VerticalAlign.Middle;
                        fpsalary.Sheets[0].Cells[sno - 2, 2].Text = payout;
                        fpsalary.Sheets[0].Cells[sno - 1, 2].Text = payout;
                        // Staff type goes into column 7 of the lower row, which shows only when
                        // cblsearch item 5 is checked.
                        fpsalary.Sheets[0].Cells[sno - 1, 7].Text = stafftype.ToString();
                        // Basic pay is Actual_Basic when cblsearch item 10 is checked and bsalary
                        // otherwise. Text of exactly "0" or "0.00" leaves the cell blank and the
                        // totals unchanged; any other text must parse as a number for the totals.
                        if (cblsearch.Items[10].Selected == true)
                        {
                            if (Actual.Trim() != "0" && Actual.Trim() != "0.00")
                            {

                                fpsalary.Sheets[0].Cells[sno - 2, 13].Text = Actual.ToString();
                                if (totalearning.ContainsKey("Basic Pay"))
                                {
                                    double coltotal = totalearning["Basic Pay"];
                                    coltotal = coltotal + Convert.ToDouble(Actual);
                                    totalearning["Basic Pay"] = coltotal;

                                    coltotal = totalgot["Basic Pay"];
                                    coltotal = coltotal + Convert.ToDouble(Actual);
                                    totalgot["Basic Pay"] = coltotal;
                                }
                            }
                        }
                        else
                        {
                            if (bsalary.Trim() != "0" && bsalary.Trim() != "0.00")
                            {
                                fpsalary.Sheets[0].Cells[sno - 2, 13].Text = bsalary.ToString();
                                if (totalearning.ContainsKey("Basic Pay"))
                                {
                                    double coltotal = totalearning["Basic Pay"];
                                    coltotal = coltotal + Convert.ToDouble(bsalary);
                                    totalearning["Basic Pay"] = coltotal;

                                    coltotal = totalgot["Basic Pay"];
                                    coltotal = coltotal + Convert.ToDouble(bsalary);
                                    totalgot["Basic Pay"] = coltotal;
                                }
                            }
                        }
                        fpsalary.Sheets[0].Cells[sno - 2, 13].HorizontalAlign = HorizontalAlign.Right;
                        // Grade pay here comes from the g_pay field of the pay row and goes to the
                        // lower row. The grade_pay field read earlier only feeds the payout text.
                        if (get_gradepay.Trim() != "0" && get_gradepay.Trim() != "0.00")
                        {
                            fpsalary.Sheets[0].Cells[sno - 1, 13].Text = get_gradepay.ToString();

                            if (totalearning.ContainsKey("Grade Pay"))
                            {
                                double coltotal = totalearning["Grade Pay"];
                                coltotal = coltotal + Convert.ToDouble(get_gradepay);
                                totalearning["Grade Pay"] = coltotal;

                                coltotal = totalgot["Grade Pay"];
                                coltotal = coltotal + Convert.ToDouble(get_gradepay);
                                totalgot["Grade Pay"] = coltotal;
                            }

                        }

                        fpsalary.Sheets[0].Cells[sno - 1, 13].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[sno - 1, 13].Font.Size = FontUnit.Large;

                        fpsalary.Sheets[0].Cells[sno - 2, 13].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[sno - 2, 13].Font.Size = FontUnit.Large;



                        Allowance = shortleave.Tables[0].Rows[row]["allowances"].ToString();
                        string[] ded1 = Allowance.Split('\\');
                        for (int lop = 0; lop < ded1.GetUpperBound(0); lop++)
                        {
                            string deductions1 = ded1[lop];
                            string[] deductions11 = deductions1.Split(';');
                            double add = 0; double add1 = 0; Add12 = 0;
                            string all = deductions11[0];
                            string alll = deductions11[3];
                            string alll1 = deductions11[3];
                            add = Convert.ToDouble(alll);
                            string[] alloSplit = deductions11[2].Split('-');
                            if (alloSplit.Length == 2)
                            {
                                if (deductions11[1].Trim().ToUpper() == "PERCENT")
                                {
                                    double.TryParse(Convert.ToString(alloSplit[1]), out add);
                                }
                                else
                                {
                                    double.TryParse(Convert.ToString(alloSplit[0]), out add);
                                }
                            }
                            else
                            {
                                double.TryParse(Convert.ToString(deductions11[3]), out add);
                            }
                            add = Math.Round(add, 0);
                            add1 = Convert.ToDouble(alll1);
                            add1 = Math.Round(add1, 0);
                            Add12 += (add - add1);

                            // Each amount is placed by name, scanning columns 14 to allcoun - 2
                            // over header rows 1 and 2. colcount starts at 2 for each column, so a
                            // match in row 1 writes to the upper row; a miss there lowers colcount
                            // to 1, so a match in row 2 writes to the lower row. Amounts of 0 or
                            // less are not written but are still added to the totals. The scan
                            // also covers the deduction columns, so a deduction header with the
                            // same name receives the amount too.
                            int colcount = 2;
                            for (int all1 = 14; all1 <= allcoun - 2; all1++)
                            {
                                colcount = 2;
                                for (int all12 = 1; all12 <= 2; all12++)
                                {
                                    string alll12 = fpsalary.Sheets[0].ColumnHeader.Cells[all12, all1].Text;

                                    fpsalary.Sheets[0].Cells[sno - 1, all1].HorizontalAlign = HorizontalAlign.Right;
                                    if (all == alll12)
                                    {
                                        if (add > 0)
                                        {
                                            fpsalary.Sheets[0].Cells[sno - colcount, all1].Text = add.ToString();
                                        }
                                        if (totalearning.ContainsKey(alll12))
                                        {
                                            double coltotal = totalearning[alll12];
                                            coltotal = coltotal + add;
                                            totalearning[alll12] = coltotal;

                                            coltotal = totalgot[alll12];
                                            coltotal = coltotal + add;
                                            totalgot[alll12] = coltotal;
                                        }
                                        fpsalary.Sheets[0].Cells[sno - colcount, all1].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[sno - colcount, all1].HorizontalAlign = HorizontalAlign.Right;
                                    }
                                    else
                                    {
                                        colcount = colcount - 1;
                                    }
                                }
                            }
                        }
                        // Deduction amounts from the pay row use the same field layout and name
                        // matching, scanning columns 12 to allcoun - 1. A field [3] that is not a
                        // number counts as 0 here.
                        int dedcount1 = 2;
                        string dedu = shortleave.Tables[0].Rows[row]["deductions"].ToString();
                        string[] ded2 = dedu.Split('\\');
                        for (int lop = 0; lop < ded2.GetUpperBound(0); lop++)
                        {
                            string deductions11 = ded2[lop];
                            string[] deductions22 = deductions11.Split(';');
                            double add = 0;
                            string all = deductions22[0];
                            double.TryParse(Convert.ToString(deductions22[3]), out add);
                            string[] alloSplit = deductions22[2].Split('-');
                            if (alloSplit.Length == 2)
                            {
                                if (deductions22[1].Trim().ToUpper() == "PERCENT")
                                {
                                    double.TryParse(Convert.ToString(alloSplit[1]), out add);
                                }
                                else
                                {
                                    double.TryParse(Convert.ToString(alloSplit[0]), out add);
                                }
                            }
                            else
                            {
                                double.TryParse(Convert.ToString(deductions22[3]), out add);
                            }
                            add = Math.Round(add, 0);

                            for (int all1 = 12; all1 <= allcoun - 1; all1++)
                            {
                                dedcount1 = 3;

                                dedcount1 = 2;
                                for (int all12 = 1; all12 <= 2; all12++)
                                {
                                    string alll12 = fpsalary.Sheets[0].ColumnHeader.Cells[all12, all1].Text;

                                    if (all == alll12)
                                    {
                                        double sum = Math.Round(Convert.ToDouble(add), 0);
                                        if (sum > 0)
                                        {
                                            fpsalary.Sheets[0].Cells[sno - dedcount1, all1].Text = sum.ToString();
                                        }
                                        if (totalearning.ContainsKey(alll12))
                                        {
                                            double coltotal = totalearning[alll12];
                                            coltotal = coltotal + sum;
                                            totalearning[alll12] = coltotal;

                                            coltotal = totalgot[alll12];
                                            coltotal = coltotal + sum;
                                            totalgot[alll12] = coltotal;
                                        }
                                        fpsalary.Sheets[0].Cells[sno - dedcount1, all1].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[sno - dedcount1, all1].HorizontalAlign = HorizontalAlign.Right;
                                    }
                                    else
                                    {
                                        dedcount1 = dedcount1 - 1;
                                    }
                                }
                            }
                        }
                        // Gross pay spans the pair. It is attnadd1 (netadd plus the rounded LOP)
                        // when cblsearch item 22 is checked, and netadd as stored otherwise.
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, colheder - 1, 2, 1);
                        if (cblsearch.Items[22].Selected == true)
                        {
                            fpsalary.Sheets[0].Cells[sno - 2, colheder - 1].Text = attnadd1.ToString();
                            if (totalearning.ContainsKey("Gross Pay"))
                            {
                                double coltotal = totalearning["Gross Pay"];
                                coltotal = coltotal + attnadd1;
                                totalearning["Gross Pay"] = coltotal;

                                coltotal = totalgot["Gross Pay"];
                                coltotal = coltotal + attnadd1;
                                totalgot["Gross Pay"] = coltotal;
                            }
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[sno - 2, colheder - 1].Text = enumenumber.ToString();
                            if (totalearning.ContainsKey("Gross Pay"))
                            {
                                double coltotal = totalearning["Gross Pay"];
                                coltotal = coltotal + Convert.ToDouble(enumenumber);
                                totalearning["Gross Pay"] = coltotal;

                                coltotal = totalgot["Gross Pay"];
                                coltotal = coltotal + Convert.ToDouble(enumenumber);
                                totalgot["Gross Pay"] = coltotal;
                            }
                        }
                        fpsalary.Sheets[0].Cells[sno - 2, colheder - 1].HorizontalAlign = HorizontalAlign.Right;
                        // Total Deduction shows the value derived from netded and Tot_lop above,
                        // and Net Pay shows netsal. Each spans the pair, and netsal must be
                        // numeric for the Net Pay total.
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, allcoun - 3, 2, 1);
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, allcoun - 2, 2, 1);
                        fpsalary.Sheets[0].AddSpanCell(sno - 2, allcoun - 1, 2, 1);
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 3].Text = attnadd1234.ToString();
                        if (totalearning.ContainsKey("Total Deduction"))
                        {
                            double coltotal = totalearning["Total Deduction"];
                            coltotal = coltotal + attnadd1234;
                            totalearning["Total Deduction"] = coltotal;
                            coltotal = totalgot["Total Deduction"];
                            coltotal = coltotal + attnadd1234;
                            totalgot["Total Deduction"] = coltotal;
                        }
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 3].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 2].Text = sal.ToString();
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 2].VerticalAlign = VerticalAlign.Middle;
                        if (totalearning.ContainsKey("Net Pay"))
                        {
                            double coltotal = totalearning["Net Pay"];
                            coltotal = coltotal + Convert.ToDouble(sal);
                            totalearning["Net Pay"] = coltotal;

                            coltotal = totalgot["Net Pay"];
                            coltotal = coltotal + Convert.ToDouble(sal);
                            totalgot["Net Pay"] = coltotal;
                        }
                        // The Net Pay cell is locked here, and the whole column is locked again
                        // after the loop.
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 2].Locked = true;
                        fpsalary.Sheets[0].Cells[sno - 2, allcoun - 2].HorizontalAlign = HorizontalAlign.Right;
                        // Column visibility is reassigned for every staff from cblsearch items by
                        // position. Item 5 shows category, item 7 the LOP dates, item 8 the join
                        // date and item 14 the select column. Item 6 shows the LOP counts: column
                        // 9 alone when the start and end months match, otherwise columns 9 to 11.
                        // Items 10, 11 and 22 are read above, so reordering cblsearch items
                        // changes what each one controls. Columns 3 to 6 always end hidden.
                        fpsalary.Sheets[0].Columns[2].Visible = true;
                        fpsalary.Sheets[0].Columns[3].Visible = false;
                        fpsalary.Sheets[0].Columns[4].Visible = false;
                        fpsalary.Sheets[0].Columns[5].Visible = false;
                        fpsalary.Sheets[0].Columns[6].Visible = false;
                        fpsalary.Sheets[0].Columns[7].Visible = false;
                        fpsalary.Sheets[0].Columns[8].Visible = false;
                        fpsalary.Sheets[0].Columns[9].Visible = true;
                        fpsalary.Sheets[0].Columns[10].Visible = true;
                        fpsalary.Sheets[0].Columns[11].Visible = false;
                        fpsalary.Sheets[0].Columns[12].Visible = false;
                        fpsalary.Sheets[0].Columns[1].Visible = false;
                        if (cblsearch.Items[5].Selected == true)
                        {
                            fpsalary.Sheets[0].Columns[7].Visible = true;

                        }

                        if (cblsearch.Items[6].Selected == true)
                        {
                            if (frommonth == staff)
                            {
                                fpsalary.Sheets[0].Columns[9].Visible = true;
                                fpsalary.Sheets[0].Columns[10].Visible = false;
                                fpsalary.Sheets[0].Columns[11].Visible = false;
                            }
                            else
                            {
                                fpsalary.Sheets[0].Columns[9].Visible = true;
                                fpsalary.Sheets[0].Columns[10].Visible = true;
                                fpsalary.Sheets[0].Columns[11].Visible = true;
                            }
                        }
                        else
                        {
                            fpsalary.Sheets[0].Columns[9].Visible = false;
                            fpsalary.Sheets[0].Columns[10].Visible = false;
                            fpsalary.Sheets[0].Columns[11].Visible = false;
                        }
                        if (cblsearch.Items[7].Selected == true)
                        {
                            fpsalary.Sheets[0].Columns[12].Visible = true;
                        }
                        if (cblsearch.Items[7].Selected == false)
                        {
                            fpsalary.Sheets[0].Columns[12].Visible = false;
                        }
                        if (cblsearch.Items[8].Selected == true)
                        {
                            fpsalary.Sheets[0].Columns[8].Visible = true;
                        }
                        if (cblsearch.Items[14].Selected == true)
                        {
                            fpsalary.Sheets[0].Columns[1].Visible = true;
                        }
                        // Once the first staff of a page is written, brstaffflag is cleared, so
                        // B/F rows appear only once per page.
                        if (bfcount == 1)
                        {
                            brstaffflag = false;
                        }
                    }
                    else
                    {
                        // The page is full. The C/O rows get this page's sums from totalearning,
                        // and each key is zeroed after it is written so the next page starts from
                        // 0. totalgot keeps growing for the B/F and TOTAL rows.
                        if (fpsalary.Sheets[0].RowCount - 1 > 0)
                        {
                            brstaffflag = true;
                            bfcount = 0;
                            fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                            fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 2, 13);
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "C/O";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "C/O";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;

                            for (int bfrow = 0; bfrow <= 2; bfrow++)
                            {
                                for (int bfcolumn = 13; bfcolumn <= allcoun - 1; bfcolumn++)
                                {
                                    string colval = fpsalary.Sheets[0].ColumnHeader.Cells[bfrow, bfcolumn].Text.Trim();
                                    if ((colval.Trim() != "") && (colval != null) && (totalearning.ContainsKey(colval)))
                                    {
                                        int rowss = 0;
                                        if (bfrow == 0)
                                        {
                                            rowss = 2;
                                        }
                                        else
                                        {
                                            rowss = 3 - bfrow;
                                        }
                                        if (colval == "Grade Pay")
                                        {
                                            rowss = 1;
                                        }
                                        string get = totalearning[colval].ToString();
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Text = get;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Bold = true;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].HorizontalAlign = HorizontalAlign.Right;
                                        totalearning[colval] = 0;
                                    }
                                }
                            }
                        }
                        // Stepping row back makes the next pass handle the same staff record after
                        // the C/O rows. A tt_staff_count of 0 or less never comes here: the staff
                        // then all go on one page.
                        row--;
                    }
                }
                // After the last staff, a final C/O pair carries the last page's sums. A TOTAL
                // pair then shows totalgot, the sums over every staff listed.
                if (fpsalary.Sheets[0].RowCount - 1 > 0)
                {
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                    fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 2, 13);
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "C/O";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "C/O";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;


                    for (int bfrow = 0; bfrow <= 2; bfrow++)
                    {
                        for (int bfcolumn = 12; bfcolumn <= allcoun - 1; bfcolumn++)
                        {
                            string colval = fpsalary.Sheets[0].ColumnHeader.Cells[bfrow, bfcolumn].Text;
                            if ((colval.Trim() != "") && (colval != null) && (totalearning.ContainsKey(colval)))
                            {
                                int rowss = 0;
                                if (bfrow == 0)
                                {
                                    rowss = 2;
                                }
                                else
                                {
                                    rowss = 3 - bfrow;
                                }

                                if (colval == "Grade Pay")
                                {
                                    rowss = 1;
                                }
                                string get = totalearning[colval].ToString();
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Text = get.ToString();
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Bold = true;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].Font.Size = FontUnit.Large;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - (rowss), bfcolumn].HorizontalAlign = HorizontalAlign.Right;
                                totalearning[colval] = 0;
                            }
                        }
                    }

                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                    fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 2, 13);
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "TOTAL";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "TOTAL";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;

                    for (int bfrow = 0; bfrow <= 2; bfrow++)
                    {
                        for (int bfcolumn = 13; bfcolumn <= allcoun - 1; bfcolumn++)
                        {
                            int rowss = 0;
                            if (bfrow == 0)
                            {
                                rowss = 2;
                            }
                            else
                            {
                                rowss = 3 - bfrow;
                            }
                            string colval = fpsalary.Sheets[0].ColumnHeader.Cells[bfrow, bfcolumn].Text;
                            if ((colval.Trim() != "") && (colval != null) && (totalgot.ContainsKey(colval)))
                            {
                                if (colval == "Grade Pay")
                                {
                                    rowss = 1;
                                }
                                string get = totalgot[colval].ToString();
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - rowss, bfcolumn].Text = get.ToString();
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - rowss, bfcolumn].Font.Bold = true;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - rowss, bfcolumn].Font.Size = FontUnit.Large;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - rowss, bfcolumn].HorizontalAlign = HorizontalAlign.Right;
                            }
                        }
                    }
                }
                // Every column except 1 is locked, so the select check boxes remain the only
                // editable cells.
                for (int hi = 0; hi < fpsalary.Sheets[0].ColumnCount; hi++)
                {
                    if (hi != 1)
                    {
                        fpsalary.Sheets[0].Columns[hi].Locked = true;
                    }
                }
                // The buttons for payslips, export and printing are shown only when pay rows were
                // found.
                btnpayslip.Visible = true;
                salcer.Visible = true;
                chkdays.Visible = true;
                lblexcel.Visible = true;
                txtexcel.Visible = true;
                btnexcel.Visible = true;
                btnprintmaster.Visible = true;
                Button3.Visible = true;
            }
            else
            {
                // With no pay rows, the statement controls are hidden and "No Records Found" is
                // shown. The header already built stays in the hidden sheet.
                lblexcel.Visible = false;
                txtexcel.Visible = false;
                btnexcel.Visible = false;
                fpsalary.Visible = false;
                btnprintmaster.Visible = false;
                Button3.Visible = false;
                Printcontrol.Visible = false;
                GridPrintmaster.Visible = false;
                lblnorec.Visible = true;
                emailpanel.Visible = false;
                txtsms.Visible = false;
                btnsendsms.Visible = false;
                lblnorec.Text = "No Records Found";

                lblpurpose1.Visible = false;
                ddlpurpose.Visible = false;
                FpSpread2.Visible = false;
                btnaddtemplate.Visible = false;
                btndeletetemplate.Visible = false;
            }
            // The page size becomes the full row count, and above 20 rows the height grows by 20
            // per row: 50 rows give 300 + 50 × 20 = 1300.
            fpsalary.Sheets[0].PageSize = fpsalary.Sheets[0].RowCount;
            if (fpsalary.Sheets[0].RowCount > 20)
            {
                fpsalary.Height = 300 + fpsalary.Sheets[0].RowCount * (20);
            }

            #region record settings

            try
            {
                // The checked cblsearch indexes are joined with commas, so items 5, 6 and 10 give
                // "5,6,10". They are stored under the 'Salary1 report' setting, updated when it
                // exists and inserted otherwise. This runs whether or not pay rows were found, and
                // the empty catch swallows any error here, so it cannot replace the statement with
                // an error message.
                string str_srch = "";
                for (int srch = 0; srch < cblsearch.Items.Count; srch++)
                {
                    if (cblsearch.Items[srch].Selected == true)
                    {
                        if (str_srch == "")
                        {
                            str_srch = "" + srch + "";
                        }
                        else
                        {
                            str_srch = str_srch + "," + srch;
                        }
                    }
                }
                string send = "if exists (select * from Master_Settings where settings='Salary1 report') update Master_Settings set value='" + str_srch + "' where settings='Salary1 report' else insert into Master_Settings (settings,value) values('Salary1 report','" + str_srch + "')";
                d2.update_method_wo_parameter(send, "Text");
            }
            catch
            { }

            #endregion
        }
        catch (Exception ex)
        {
            // ex.ToString() includes the exception type, message and stack trace. It is shown in
            // lblnorec as the only sign that the build stopped.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }

    }
}
