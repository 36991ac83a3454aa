/*
 * Builds a monthly salary statement in the fpsalary grid for the month and year picked on the
 * page. Headers come first: 27 fixed columns, then allowance pairs, gross, LOP, PF, deductions,
 * advance, bank and cash, account and net pay, plus extras switched on through cblsearch. A
 * filtered monthlypay query then gives one row per staff, filled from attendance, allowance,
 * deduction and advance data. Column indexes found while building headers are kept in locals and
 * page fields that row filling reuses, so headers must be built first. Carry-over, total and
 * amount-in-words rows and a saved column choice finish the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Gios.Pdf;
using Farpoint = FarPoint.Web.Spread;
using System.Net.Mail;

public partial class salary1 : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// All input comes from page controls (cblmonth, ddlyear2, the filter check lists, cblsearch
    /// and the check boxes) and Session["collegecode"]. All output goes into fpsalary and into the
    /// visibility of nearby buttons, panels and labels, and nothing is returned. Any exception that
    /// escapes the body is caught at the bottom and its full text is shown in lblnorec, so a
    /// failure partway leaves the rows and columns already built.
    /// </summary>
    public void func_format1()
    {
        try
        {
            // Set only by the Total row pass, from the column whose row-0 title reads Net Pay. It
            // feeds the amount-in-words row, so it stays 0 when no staff rows are built.
            double netPayTotal = 0;
            // Becomes the column count right after the Cash column is appended, so colbnk - 1 is
            // Cash and the bank columns sit directly before it. It stays 0 when the college has no
            // bank rights rows, and each later use of it sits inside a test on that same bank
            // list.
            int colbnk = 0;
            // Both start at 0 on every call, so the guards at the Check No and Signature columns
            // pass on their first test; each guard is reached once per call.
            int cntCheck1 = 0;
            int cntCheck = 0;
            btnslip.Visible = false;
            // Counts the ticked allowance items into the page field ccountforallow. When an
            // incentives_master row exists, this count is replaced by the number of allowances
            // parsed from that row. That number is what row filling uses as the gap between an
            // actual-allowance column and its paid-allowance partner.
            for (int cc = 0; cc < cblallowance.Items.Count; cc++)
            {
                if (cblallowance.Items[cc].Selected == true)
                {
                    ccountforallow++;
                }
            }
            // Rows are emptied so each call rebuilds the grid. The column count is set to fixed
            // sizes below before dynamic columns are appended, so column indexes always start from
            // the same layout.
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.CommandBar.Visible = true;
            FarPoint.Web.Spread.TextCellType txt = new FarPoint.Web.Spread.TextCellType();
            lblnorec.Visible = false;
            // A starting page size only; near the end PageSize is set to the full row count so
            // every row sits on one page.
            fpsalary.Sheets[0].PageSize = 11;
            fpsalary.Pager.Position = FarPoint.Web.Spread.PagerPosition.Bottom;
            fpsalary.Pager.Mode = FarPoint.Web.Spread.PagerMode.Number;
            // Styles the sheet corner. The corner's own column is hidden, and the corner is given
            // two rows to match the two-row column header.
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Name = "Book Antiqua";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Bold = true;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Font.Size = FontUnit.Large;

            // Total Column Heading font and BG
            darkstyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
            // darkstyle is a page-level style object. It becomes the default style of every column
            // header cell and gives the header its colour and its bold Book Antiqua font.
            darkstyle.ForeColor = Color.Black;
            darkstyle.HorizontalAlign = HorizontalAlign.Center;
            darkstyle.Font.Name = "Book Antiqua";
            darkstyle.Font.Bold = true;
            darkstyle.Font.Size = FontUnit.Medium;
            fpsalary.Sheets[0].ColumnHeader.DefaultStyle = darkstyle;

            // Pager Style and Position
            fpsalary.Pager.Font.Bold = true;
            fpsalary.Pager.Font.Name = "Arial";
            fpsalary.Pager.ForeColor = Color.DarkGreen;
            fpsalary.Pager.BackColor = Color.AliceBlue;
            // Limits the pager to five page links. The command bar shown at the top is hidden
            // again here, so it ends hidden.
            fpsalary.Pager.PageCount = 5;
            fpsalary.CommandBar.Visible = false;
            // A first width of 15 columns covers S.NO and Select. It is widened to 27 a few steps
            // later, so fixed columns 0 to 26 exist before their titles are written.
            fpsalary.Sheets[0].ColumnCount = 15;
            fpsalary.Sheets[0].SheetCorner.Columns[0].Visible = false;
            // Two corner rows match the two header rows that every fixed column spans.
            fpsalary.Sheets[0].SheetCorner.RowCount = 2;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.NO";
            fpsalary.Sheets[0].Columns[0].Width = 30;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Select";
            fpsalary.Sheets[0].Columns[1].Width = 100;
            // The check box type is given to column 1 of the blank first row and of every staff
            // row. Column 1 is the one column the final locking loop skips, so it stays editable.
            // With AutoPostBack on, ticking a box posts the page back.
            Farpoint.CheckBoxCellType check = new Farpoint.CheckBoxCellType();
            check.AutoPostBack = true;
            fpsalary.Sheets[0].Columns[1].Locked = false;

            // Columns 0 to 26 are fixed, and row filling writes to them by literal index: 11
            // working days, 12 LOP days, 13 present days, 14 absent days, 15 and 16 previous and
            // current LOP, 17 LOP dates, and 18 to 25 pay band through basic pay. Every dynamic
            // column is appended after these, with the allowance blocks starting back at 26.
            fpsalary.Sheets[0].ColumnCount = 27;
            string frdate = "";
            string tdate = "";
            int nbr = 0;
            int nac = 0;
            fpsalary.Visible = true;
            // The print controls start hidden, and btnprintmaster is set visible and then hidden
            // again. The print and export buttons are shown only once the staff query returns
            // rows.
            btnprintmaster.Visible = true;
            Button3.Visible = false;
            btnprintmaster.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;
            // stff is how many staff rows make one carry-over group. Convert.ToInt32 throws on
            // empty or non-numeric text, which reaches the outer catch before any row is built. A
            // value of 0 or less turns the carry-over rows off, since that block needs stff > 0.
            int stff = Convert.ToInt32(txt_staff.Text);
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Select";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].Columns[1].Locked = false;

            // Row 0 of the two-row header holds the titles. Row 1 is used only for sub-titles
            // under grouped columns such as allowances, deductions and contribution. Row filling
            // matches allowance and deduction names against that row-1 text.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Staff Name";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Staff Code";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Text = "Designation";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Text = "Dept";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Text = "Dept Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Text = "Design Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Text = "Category";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Text = "Staff Type";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Text = "Date of Joining";
            // The width set through the header cell applies to the whole Date of Joining column.
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Column.Width = 100;
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Text = "Working Days ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Text = "LOP Days ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Text = "Present days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].Text = "Absent days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 15].Text = "Previous Month LOP Days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 15].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 16].Text = "Current Month LOP Days";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 16].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 17].Text = "LOP Date(s) ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 17].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 18].Text = "Pay Band";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 18].HorizontalAlign = HorizontalAlign.Center;
            // Money columns 18 to 25 are right-aligned; the count columns 22 and 26 are centered
            // instead.
            fpsalary.ActiveSheetView.Columns[18].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 19].Text = "Grade Pay ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 19].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[19].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 20].Text = "Basic ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 20].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[20].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 21].Text = "AGP ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 21].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[21].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 22].Text = "No. of Increment ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 22].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[22].HorizontalAlign = HorizontalAlign.Center;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 23].Text = "Increment in Rs";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 23].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[23].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 24].Text = "Actual Basic ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 24].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[24].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 25].Text = "Basic Pay ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 25].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[25].HorizontalAlign = HorizontalAlign.Right;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 26].Text = "DA % ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 26].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.ActiveSheetView.Columns[26].HorizontalAlign = HorizontalAlign.Center;

            // Each fixed column from 0 to 25 is spanned over both header rows, so its title fills
            // the full header height. Column 26 is left unspanned. When an incentives_master row
            // exists, the first allowance block starts there and its group title replaces DA %.
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 0, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 1, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 2, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 3, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 4, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 5, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 6, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 7, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 8, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 9, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 10, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 11, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 12, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 13, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 14, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 15, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 16, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 17, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 18, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 19, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 20, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 21, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 22, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 23, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 24, 2, 1);
            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, 25, 2, 1);

            // Fixed columns 0 to 26 get the large Book Antiqua font; dynamic columns get their
            // fonts where they are appended.
            fpsalary.ActiveSheetView.Columns[0].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[0].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[1].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[1].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[2].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[2].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[3].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[3].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[4].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[4].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[5].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[5].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[6].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[6].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[7].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[7].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[8].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[8].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[9].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[9].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[10].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[10].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[11].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[11].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[12].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[12].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[13].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[13].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[14].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[14].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[15].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[15].Font.Name = "Book Antiqua";

            fpsalary.ActiveSheetView.Columns[16].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[16].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[17].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[17].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[18].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[18].Font.Size = FontUnit.Large;

            fpsalary.ActiveSheetView.Columns[19].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[19].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[20].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[20].Font.Size = FontUnit.Large;

            fpsalary.ActiveSheetView.Columns[21].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[21].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[22].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[22].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[23].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[23].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[24].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[24].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[25].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[25].Font.Size = FontUnit.Large;
            fpsalary.ActiveSheetView.Columns[26].Font.Name = "Book Antiqua";
            fpsalary.ActiveSheetView.Columns[26].Font.Size = FontUnit.Large;
            // colpos is a moving marker that is reassigned several times. It marks the start of
            // the allowance blocks, then the start of the paid-allowance block, then a point past
            // the deductions, and finally the column count after Acc no, Net Pay and Bank Formate.
            // Row filling uses that last value: colpos - 3, - 2 and - 1 address those three
            // columns, and colpos - 2 also bounds the allowance name search.
            int colpos = 14;
            // Five statements are batched with ';', so one round trip fills ds1.Tables[0] to [4]:
            // the incentives_master row, the pay period dates (style 103, dd/mm/yyyy), the college
            // name and address, leave short names whose status is not 'pres', and those whose
            // status is not 'comp'. Month and year text has its single quotes doubled before being
            // placed in the SQL.
            sql1 = "select * from incentives_master where college_code='" + Session["collegecode"] + "'";

            sql1 = sql1 + " ;select distinct CONVERT(VARCHAR(10),from_date,103) as from_date,convert(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum='" + cblmonth.SelectedItem.Value.ToString().Replace("'", "''") + "'and PayYear='" + ddlyear2.SelectedItem.Text.ToString().Replace("'", "''") + "' and college_Code=" + Session["collegecode"].ToString() + "";

            sql1 = sql1 + " ;select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode from collinfo where college_code='" + Session["collegecode"].ToString() + "'";

            sql1 = sql1 + " ;select shortname from leave_category where status<>'pres' and college_code='" + Session["collegecode"] + "'";
            sql1 = sql1 + " ;select shortname from leave_category where status<>'comp' and college_code='" + Session["collegecode"] + "'";
            DataSet ds1 = d2.select_method_wo_parameter(sql1, "Text");

            int checkcode = 0;
            int splAllowCount = 0;
            int noofallow = 0;
            int bn = 0;
            int nbfallow = 0;
            int ngr = 0;
            int nyr = 0;
            // With no incentives_master row, the dynamic layout from allowances through Remarks is
            // skipped. Only the 27 fixed columns and the trailing columns added after the staff
            // rows are built.
            if (ds1.Tables[0].Rows.Count > 0)
            {
                // The allowances setting is split on ';' into entries, and each entry is split on
                // '\'. Only entries holding at least one '\' count, and the text before it becomes
                // the name kept in the page array allow_arry. For example, 'HRA\a;DA\b;' gives HRA
                // and DA with brcnt 2; the empty piece after the last ';' has no '\' and is
                // skipped.
                string allallow = ds1.Tables[0].Rows[0]["allowances"].ToString();
                string[] empallow = allallow.Split(';');
                colpos = 26;
                int arcnt = 0;//between 1 row
                int brcnt = 0;//all allowances arry
                for (int i = 0; i <= empallow.GetUpperBound(0); i++)
                {
                    string sar = empallow[i];
                    string[] spar = sar.Split('\\');
                    if (spar.GetUpperBound(0) > 0)
                    {
                        allow_arry[brcnt] = spar[0];
                        arcnt++;
                        brcnt++;
                    }
                }
                int count = 0;
                // Two columns per allowance are appended: a block of brcnt actual-amount columns
                // followed by a block of brcnt paid-amount columns. Row filling writes the paid
                // amount at the actual column plus ccountforallow, which is why ccountforallow is
                // set to brcnt here. With 3 allowances, actual HRA at 26 pairs with paid HRA at
                // 29.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + (brcnt * 2);
                ccountforallow = brcnt;
                if (brcnt != 0)
                {
                    // The loop runs twice over the same names: pass 0 lays out the actual block
                    // and pass 1 the paid block, each brcnt wide starting at colpos. Both passes
                    // write the Actual Allowances title and a span across brcnt columns. The
                    // second block's title is replaced with Allowances once the loop ends.
                    for (int abc = 0; abc < 2; abc++)
                    {
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos].Text = "Actual Allowances";
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colpos, 1, brcnt);
                        fpsalary.ActiveSheetView.Columns[colpos].HorizontalAlign = HorizontalAlign.Right;
                        count = 0;
                        // allow_arry (index v) and the cblallowance items (index count) are walked
                        // in step, so they must share one order. When a ticked item's text differs
                        // from allow_arry[v], v is stepped back so the same name is tried against
                        // the next item. A ticked match does not advance count. Example: names HRA
                        // and DA against items CCA (ticked), HRA and DA. HRA misses CCA, so count
                        // becomes 1; HRA then matches and its column is titled; DA first meets
                        // HRA, misses, then matches DA. Once count passes the item list, the
                        // remaining columns keep their default visibility.
                        for (int v = 0; v < brcnt; v++)
                        {
                            if (cblallowance.Items.Count > (count))
                            {
                                if (cblallowance.Items[count].Selected == true)
                                {
                                    if (cblallowance.Items[count].Text == allow_arry[v])
                                    {
                                        fpsalary.Sheets[0].Columns[colpos + v].Visible = true;
                                        fpsalary.Sheets[0].Columns[colpos + v].HorizontalAlign = HorizontalAlign.Center;
                                        // On pass 0 a matching column is hidden unless chkactual
                                        // is checked, so by default only the paid allowance
                                        // amounts show.
                                        if (abc == 0 && !chkactual.Checked)
                                        {
                                            fpsalary.Sheets[0].Columns[colpos + v].Visible = false;
                                        }
                                        // The row-1 sub-title holds the allowance name. Row
                                        // filling finds a staff allowance's column by comparing
                                        // the uppercased name with this text, so a column whose
                                        // sub-title stayed empty receives no values.
                                        fpsalary.Sheets[0].ColumnHeader.Cells[1, colpos + v].Text = allow_arry[v];
                                        fpsalary.ActiveSheetView.Columns[colpos + v].HorizontalAlign = HorizontalAlign.Right;
                                        fpsalary.ActiveSheetView.Columns[colpos + v].Font.Size = FontUnit.Large;
                                        fpsalary.ActiveSheetView.Columns[colpos + v].Font.Name = "Book Antiqua";

                                        fpsalary.Sheets[0].ColumnHeader.Cells[1, colpos + v].HorizontalAlign = HorizontalAlign.Center;
                                        fpsalary.Sheets[0].ColumnHeader.Cells[1, colpos + v].Column.Width = 100;
                                    }
                                    else
                                    {
                                        v = v - 1;
                                        count = count + 1;
                                    }
                                }
                                else
                                {
                                    // An unticked item that matches hides its column and moves
                                    // count on. One that does not match steps v back, so the same
                                    // allowance is retried against the next item.
                                    if (cblallowance.Items[count].Text == allow_arry[v])
                                    {
                                        fpsalary.Sheets[0].Columns[colpos + v].Visible = false;
                                    }
                                    else
                                    {
                                        v = v - 1;
                                    }
                                    fpsalary.Sheets[0].Columns[colpos + v].HorizontalAlign = HorizontalAlign.Center;
                                    count = count + 1;
                                }
                            }
                        }
                        // After each pass colpos moves forward one block width, then after the
                        // loop it steps back once. That leaves it at the start of the paid block:
                        // with 3 allowances, colpos goes 26, 29, 32 and ends at 29, where the
                        // title becomes Allowances.
                        colpos = colpos + arcnt;
                    }

                    colpos = colpos - arcnt;

                    // The paid block's group title replaces the Actual Allowances text written
                    // there by the second pass.
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos].Text = "Allowances ";
                }
                // Contribution appends two columns and titles the last three as PF Salary, ESI
                // Salary and then Actual Gross Pay at colgross - 1. colgross is raised by one more
                // when Gross Pay is added, so row filling reaches PF Salary and ESI Salary as
                // colgross - 4 and colgross - 3.
                if (chkcontribution.Checked)
                {
                    fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 2;
                    colgross = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnHeader.Cells[1, colgross - 3].Text = "PF Salary";
                    fpsalary.Sheets[0].ColumnHeader.Cells[1, colgross - 2].Text = "ESI Salary";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 3].Text = "Contribution";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 3].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgross - 3, 1, 2);
                    fpsalary.ActiveSheetView.Columns[colgross - 3].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.ActiveSheetView.Columns[colgross - 2].HorizontalAlign = HorizontalAlign.Right;
                }
                else
                {
                    colgross = fpsalary.Sheets[0].ColumnCount;
                }

                // Either branch leaves colgross at the column count, so colgross - 1, the last
                // column, is titled Actual Gross Pay.
                if (colpos + arcnt < fpsalary.Sheets[0].ColumnCount)
                {
                    colgross = fpsalary.Sheets[0].ColumnCount;
                }
                else
                {
                    colgross = fpsalary.Sheets[0].ColumnCount;
                }
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Text = "Actual Gross Pay";
                // Actual Gross Pay spans both header rows and is 150 wide, like Gross Pay next to
                // it.
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgross - 1, 2, 1);
                fpsalary.ActiveSheetView.Columns[colgross - 1].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Column.Width = 150;
                fpsalary.Sheets[0].Columns[colgross - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Name = "Book Antiqua";

                // Gross Pay is appended and colgross takes its final value. Row filling writes
                // netaddact (or the summed fallback) into colgross - 2, Actual Gross Pay, and
                // writes netadd into colgross - 1, Gross Pay.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colgross = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Text = "Gross Pay";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgross - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].Columns[colgross - 1].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[colgross - 1].Font.Size = FontUnit.Large;

                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Column.Width = 150;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Name = "Book Antiqua";
                // One column is appended for LOP Amount, and noofallow marks its end, so noofallow
                // - 1 is that column. When cblsearch item 44 is ticked, this column becomes UAN No
                // instead, nbfallow records it, and another column is appended for LOP Amount.
                // Otherwise nbfallow stays 0, so the total loops' test against nbfallow - 1 (that
                // is -1) excludes nothing.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                noofallow = fpsalary.Sheets[0].ColumnCount;
                if (cblsearch.Items[44].Selected == true)
                {
                    nbfallow = noofallow;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, nbfallow - 1].Text = "UAN No";
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, nbfallow - 1, 2, 1);
                    fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                    noofallow = fpsalary.Sheets[0].ColumnCount;
                }
                fpsalary.Sheets[0].ColumnHeader.Cells[0, noofallow - 1].Text = "LOP Amount";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, noofallow - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, noofallow - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].Columns[noofallow - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[noofallow - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].Columns[noofallow - 1].HorizontalAlign = HorizontalAlign.Right;
                // PF No column. colheder marks its end, so row filling writes pfnumber into
                // colheder - 1 and the total loops skip that index.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colheder = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].Text = "PF No";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colheder - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.ActiveSheetView.Columns[colheder - 1].Font.Name = "Book Antiqua";
                // Deduction names come from the same master row, split on ';'. deduccnt counts
                // every piece, including an empty piece after a trailing ';'. col is the first
                // deduction column, equal to colheder at this point, and deduccnt columns follow
                // it.
                string DedStr = ds1.Tables[0].Rows[0]["deductions"].ToString();
                string[] deduce = DedStr.Split(';');
                int deduccnt = deduce.GetUpperBound(0) + 1;
                col = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + deduccnt;
                colpos = fpsalary.Sheets[0].ColumnCount + 1;
                if (colheder >= fpsalary.Sheets[0].ColumnCount)
                {
                    colheder = fpsalary.Sheets[0].ColumnCount - 1;
                }
                if (deduccnt == 0)
                {
                    deduccnt++;
                }
                // The Deductions group title goes into row 0 at colheder, which equals col, the
                // first deduction column. The span over deduccnt columns is added each time a
                // ticked deduction is handled.
                for (int abc = 0; abc < 2; abc++)
                {
                    if (cblsearch.Items[11].Selected == true)
                    {
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].Text = "Deductions";
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].HorizontalAlign = HorizontalAlign.Center;
                    }
                    else
                    {
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].Text = "Deductions";
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].HorizontalAlign = HorizontalAlign.Center;
                    }
                    // Deduction gh sits at column col + gh and is paired with cbldeduction item
                    // gh, so the master's deduction order must match the check list's order. This
                    // loop covers the case where both have the same length. Ticked deductions are
                    // shown with a sub-title; unticked ones are hidden but still titled.
                    if (deduce.Count() == cbldeduction.Items.Count)
                    {
                        for (int gh = 0; gh <= deduce.GetUpperBound(0); gh++)
                        {
                            if (cbldeduction.Items[gh].Selected == true)
                            {
                                fpsalary.Sheets[0].Columns[col + gh].Visible = true;
                                string dedta = deduce[gh];
                                string[] spre;
                                spre = dedta.Split('\\');
                                // A name containing '\' keeps only its first part as the
                                // sub-title. A plain ADVANCE column is hidden when cblsearch items
                                // 24 and 25 are both ticked; these are the same items that turn on
                                // the Adv Rs. and advance balance columns further right.
                                if (spre.GetUpperBound(0) > 0)
                                {
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = spre[0].ToString();
                                }
                                else
                                {
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = deduce[gh];
                                    string str12 = deduce[gh];
                                    if (str12 == "ADVANCE")
                                    {
                                        if (cblsearch.Items[24].Selected == true && cblsearch.Items[25].Selected == true)
                                        {
                                            fpsalary.Sheets[0].Columns[col + gh].Visible = false;
                                        }
                                        else
                                        {
                                            fpsalary.Sheets[0].Columns[col + gh].Visible = true;
                                        }
                                    }
                                }
                                // Each shown deduction column is 100 wide and uses the large Book
                                // Antiqua font.
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Column.Width = 100;
                                fpsalary.ActiveSheetView.Columns[col + gh].Font.Size = FontUnit.Large;
                                fpsalary.ActiveSheetView.Columns[col + gh].Font.Name = "Book Antiqua";
                                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, col, 1, deduccnt);
                            }
                            else
                            {
                                fpsalary.Sheets[0].Columns[col + gh].Visible = false;
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = deduce[gh];
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].HorizontalAlign = HorizontalAlign.Center;
                            }
                        }
                    }
                    // Runs when the deduction list has at least as many pieces as there are check
                    // list items. gh stops one short of the last piece, so a list with one extra
                    // empty piece after a trailing ';' is walked without indexing past the check
                    // list.
                    if (deduce.Count() >= cbldeduction.Items.Count)
                    {
                        for (int gh = 0; gh < deduce.GetUpperBound(0); gh++)
                        {
                            if (cbldeduction.Items[gh].Selected == true)
                            {
                                fpsalary.Sheets[0].Columns[col + gh].Visible = true;
                                string dedta = deduce[gh];
                                string[] spre;
                                spre = dedta.Split('\\');
                                if (spre.GetUpperBound(0) > 0)
                                {
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = spre[0].ToString();
                                }
                                else
                                {
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = deduce[gh];
                                    string str12 = deduce[gh];
                                    if (str12 == "ADVANCE")
                                    {
                                        if (cblsearch.Items[24].Selected == true && cblsearch.Items[25].Selected == true)
                                        {
                                            fpsalary.Sheets[0].Columns[col + gh].Visible = false;
                                        }
                                        else
                                        {
                                            fpsalary.Sheets[0].Columns[col + gh].Visible = true;
                                        }
                                    }
                                }
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Column.Width = 100;
                                fpsalary.ActiveSheetView.Columns[col + gh].Font.Size = FontUnit.Large;
                                fpsalary.ActiveSheetView.Columns[col + gh].Font.Name = "Book Antiqua";
                                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, col, 1, deduccnt);
                            }
                            else
                            {
                                fpsalary.Sheets[0].Columns[col + gh].Visible = false;
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].Text = deduce[gh];
                                fpsalary.Sheets[0].ColumnHeader.Cells[1, col + gh].HorizontalAlign = HorizontalAlign.Center;
                            }
                        }
                    }
                }
                // Five trailing columns are appended and bn marks their end: bn - 5 Adv Rs., bn -
                // 4 Collected Amount, bn - 3 Current Month Deduction, bn - 2 Balance, bn - 1 Total
                // Ded. Item 24 controls the first, item 25 the middle three and item 28 the last.
                // Row filling writes all five whatever their visibility.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 5;
                bn = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].Columns[bn - 5].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[bn - 4].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[bn - 3].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[bn - 2].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[bn - 1].HorizontalAlign = HorizontalAlign.Right;
                if (cblsearch.Items[24].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 5].Text = "Adv Rs.";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 5].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Columns[bn - 5].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, bn - 5, 2, 1);
                }
                else
                {
                    fpsalary.Sheets[0].Columns[bn - 5].Visible = false;
                }
                if (cblsearch.Items[25].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 2].Text = "Balance";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 3].Text = "Current Month Deduction";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 4].Text = "Collected Amount";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 2].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 3].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 4].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.ActiveSheetView.Columns[bn - 2].Font.Size = FontUnit.Large;
                    fpsalary.ActiveSheetView.Columns[bn - 3].Font.Size = FontUnit.Large;
                    fpsalary.ActiveSheetView.Columns[bn - 4].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, bn - 2, 2, 1);
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, bn - 3, 2, 1);
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, bn - 4, 2, 1);
                }
                else
                {
                    fpsalary.Sheets[0].Columns[bn - 2].Visible = false;
                    fpsalary.Sheets[0].Columns[bn - 3].Visible = false;
                    fpsalary.Sheets[0].Columns[bn - 4].Visible = false;
                }
                if (cblsearch.Items[28].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 1].Text = "Total Ded";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 1].Column.Width = 80;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, bn - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.ActiveSheetView.Columns[bn - 1].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Columns[bn - 1].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, bn - 1, 2, 1);
                }
                else
                {
                    fpsalary.Sheets[0].Columns[bn - 1].Visible = false;
                }

                // Each bank the college has rights to becomes one column titled with BankName and
                // tagged with bankpk, followed by one Cash column. colbnk ends one past Cash. Row
                // filling rebuilds the same list and finds bank pm at colbnk - (banks + 1) + pm.
                // With two banks placed at 40 and 41 and Cash at 42, colbnk is 43 and bnkLen is 3.
                string sqlBank = "select hb.bankpk,BankName from hr_bankrights  hb,FM_FinBankMaster fb where hb.bankpk=fb.BankPK and hb.college_code=fb.CollegeCode and hb.college_code='" + collegecode + "'";
                DataSet bnkDs = new DataSet();
                bnkDs = d2.select_method_wo_parameter(sqlBank, "text");
                if (bnkDs.Tables[0].Rows.Count > 0)
                {
                    for (int bnk = 0; bnk < bnkDs.Tables[0].Rows.Count; bnk++)
                    {
                        fpsalary.Sheets[0].ColumnCount++;
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = Convert.ToString(bnkDs.Tables[0].Rows[bnk]["BankName"]);
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Tag = Convert.ToString(bnkDs.Tables[0].Rows[bnk]["bankpk"]);
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                    }
                    // Cash comes right after the bank columns and has no Tag; row filling
                    // addresses it as colbnk - 1.
                    fpsalary.Sheets[0].ColumnCount++;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Cash";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Bold = true;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                    colbnk = fpsalary.Sheets[0].ColumnCount;
                }

                // Three columns close the main layout, and colpos takes its final value. colpos -
                // 3 is Acc no (text cell type), colpos - 2 is Net Pay, and colpos - 1 is Bank
                // Formate, which is filled only during the Total row pass.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 3;
                colpos = fpsalary.Sheets[0].ColumnCount;

                fpsalary.ActiveSheetView.Columns[colpos - 3].Font.Name = "Book Antiqua";
                fpsalary.ActiveSheetView.Columns[colpos - 3].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 3].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colpos - 3, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 3].Text = "Acc no";
                fpsalary.Sheets[0].Columns[colpos - 3].CellType = txt;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 3].Column.Width = 150;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 2].Text = "Net Pay";
                fpsalary.ActiveSheetView.Columns[colpos - 2].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colpos - 2].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 2].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colpos - 2, 2, 1);

                fpsalary.Sheets[0].Columns[colpos - 2].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Columns[colpos - 2].VerticalAlign = VerticalAlign.Middle;

                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 1].Text = "Bank Formate";
                fpsalary.ActiveSheetView.Columns[colpos - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colpos - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colpos - 1, 2, 1);

                #region bank branchname and ifsc code
                // Item 40 shows Bank Formate. Items 42 and 43 append Bank Name and College Bank
                // and record their ends in nbr and nac. Both stay 0 when unticked, and row filling
                // writes to them only under the same item tests.
                if (cblsearch.Items[40].Selected == true)
                {
                    fpsalary.Sheets[0].Columns[colpos - 1].Visible = true;
                }
                else
                {
                    fpsalary.Sheets[0].Columns[colpos - 1].Visible = false;
                }
                if (cblsearch.Items[42].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnCount += 1;
                    nbr = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Bank Name";
                    fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                }
                if (cblsearch.Items[43].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnCount += 1;
                    nac = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "College Bank";
                    fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                }
                #endregion
                // Items 45 and 46 append Gratuity and Year of Experience and record their ends in
                // ngr and nyr; row filling writes to them only under the same tests.
                if (cblsearch.Items[45].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnCount += 1;
                    ngr = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Gratuity";
                    fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                }
                if (cblsearch.Items[46].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnCount += 1;
                    nyr = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Year of Experience";
                    fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                }
                // A Remarks column ends the pay layout. After the staff rows, this column is
                // retitled Check No and new Signature and Remarks columns follow it.
                fpsalary.Sheets[0].ColumnCount += 1;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Remarks";
                fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
            }

            // Styles the corner cell; the corner is labelled S.No and spanned over three rows.
            FarPoint.Web.Spread.StyleInfo scornstyle = new FarPoint.Web.Spread.StyleInfo();
            scornstyle.Font.Size = 10;
            scornstyle.Font.Bold = true;
            fpsalary.Sheets[0].SheetCornerStyle = new FarPoint.Web.Spread.StyleInfo(scornstyle);
            fpsalary.Sheets[0].AllowTableCorner = true;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].BackColor = Color.AliceBlue;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Border.BorderColorRight = Color.White;
            fpsalary.Sheets[0].SheetCornerSpanModel.Add(0, 0, 3, 1);

            string paydatefrommonthly = "";
            string paydatetomonthly = "";

            // When hrpaymonths has the pay period, its dd/mm/yyyy dates are copied into the entry
            // boxes; otherwise the boxes' own text is used. Either way the text must hold three
            // '/' pieces. Day and month are swapped into frdate and tdate as mm/dd/yyyy for the
            // SQL comparisons. Fewer pieces throw into the outer catch.
            if (ds1.Tables[1].Rows.Count > 0)
            {
                paydatefrommonthly = ds1.Tables[1].Rows[0]["from_date"].ToString();
                Txtentryfrom.Text = paydatefrommonthly;
                paydatetomonthly = ds1.Tables[1].Rows[0]["to_date"].ToString();
                Txtentryto.Text = paydatetomonthly;
            }
            string enterdfrmdt = Txtentryfrom.Text.ToString();
            string[] endspdate = enterdfrmdt.Split('/');
            frdate = endspdate[1].ToString() + "/" + endspdate[0].ToString() + "/" + endspdate[2].ToString();
            string enterdtodt = Txtentryto.Text.ToString();
            string[] enspttodate = enterdtodt.Split('/');
            tdate = enspttodate[1].ToString() + "/" + enspttodate[0].ToString() + "/" + enspttodate[2].ToString();

            if (ds1.Tables[2].Rows.Count > 0)
            {
                string cname = ds1.Tables[2].Rows[0]["collname"].ToString();
                string address = ds1.Tables[2].Rows[0]["address1"].ToString() + " " + ds1.Tables[2].Rows[0]["address2"].ToString() + ds1.Tables[2].Rows[0]["address3"].ToString() + "  " + ds1.Tables[2].Rows[0]["pincode"].ToString();
            }

            if (cblsearch.Items[14].Selected == true)
            {
                fpsalary.Sheets[0].AutoPostBack = false;
            }
            else
            {
                fpsalary.Sheets[0].AutoPostBack = false;
            }

            // Sets header row colours and borders; the last column gets width 100 and column 0
            // width 80.
            fpsalary.Sheets[0].SetColumnWidth(fpsalary.Sheets[0].ColumnCount - 1, 100);
            fpsalary.Sheets[0].SetColumnWidth(0, 80);
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].BackColor = Color.FromArgb(214, 235, 255);
            fpsalary.Sheets[0].ColumnHeader.Rows[1].BackColor = Color.FromArgb(214, 235, 255);
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Border.BorderColorBottom = Color.Black;
            fpsalary.Sheets[0].ColumnHeader.Cells[1, 0].Border.BorderColorBottom = Color.Black;

            // alleavetype is a page-level list. It is cleared before being refilled with leave
            // short names whose status is not 'pres', so names do not pile up across calls.
            alleavetype.Clear();
            if (ds1.Tables[3].Rows.Count > 0)
            {
                for (int i = 0; i < ds1.Tables[3].Rows.Count; i++)
                {
                    alleavetype.Add(Convert.ToString(ds1.Tables[3].Rows[i]["shortname"]));
                }
            }

            // hatpre is a page-level Hashtable seeded with P, LA, PER and H at 0, then given each
            // leave short name whose status is not 'comp'. The Contains test skips names already
            // present, since Hashtable.Add throws on a duplicate key.
            hatpre.Clear();
            hatpre.Add("P", 0);
            hatpre.Add("LA", 0);
            hatpre.Add("PER", 0);
            hatpre.Add("H", 0);
            for (int row = 0; row < ds1.Tables[4].Rows.Count; row++)
            {
                if (!hatpre.Contains(ds1.Tables[4].Rows[row]["shortname"].ToString()))
                {
                    hatpre.Add(ds1.Tables[4].Rows[row]["shortname"].ToString(), 0);
                }
            }

            // Main staff query over monthlypay for the chosen month, year and college, joined with
            // the staff's latest stafftrans row, staffmaster, designation and department. A staff
            // row is kept when not resigned or not settled, or when resigned with a relieve date
            // on or after tdate or between frdate and tdate. PayMode codes 0, 1 and 2 become Cash,
            // Cheque and Credit, and a null clgbankcode becomes '0'; the bank split later relies
            // on both.
            sql = " SELECT monthlypay.*,desig_master.priority,dept_acronym,staff_name,bankaccount,pfnumber,UAN_No,CONVERT(VARCHAR(10),staffmaster.join_date,103) as joindate,CONVERT(VARCHAR(10),staffmaster.relieve_date,103) as relieve_date,monthlypay.pay_band,monthlypay.grade_pay,desig_master.desig_acronym,monthlypay.LOP,len(staffmaster.staff_code),staffmaster.staff_code,isnull(staffmaster.clgbankcode,'0')as clgbankcode , case when PayMode='0' then 'Cash' when PayMode='1' then 'Cheque' when PayMode='2' then 'Credit'  end as PayMode,isnull(staffmaster.bank_name,'') as bank_name,";
            sql = sql + "desig_master.print_pri,monthlypay.PF_Salary,monthlypay.ESI_Salary , hrdept_master.dept_name as deptname,desig_master.desig_name as designame,staffmaster.resign ";
            sql = sql + "from monthlypay,desig_master,stafftrans,staffmaster,hrdept_master Where hrdept_master.dept_code=stafftrans.dept_code and ((staffmaster.resign=0 or staffmaster.settled=0) or (staffmaster.resign=1 and staffmaster.relieve_date>='" + tdate.Replace("'", "''") + "') or (staffmaster.resign=1 and staffmaster.relieve_date between '" + frdate.Replace("'", "''") + "' and '" + tdate.Replace("'", "''") + "'))  and stafftrans.staff_code=monthlypay.staff_code and stafftrans.latestrec=1 and desig_master.desig_code=stafftrans.desig_code and monthlypay.PayMonth ='" + cblmonth.SelectedValue.ToString().Replace("'", "''") + "' and monthlypay.PayYear ='" + ddlyear2.SelectedValue.ToString().Replace("'", "''") + "' and monthlypay.college_code=" + Session["collegecode"] + " and desig_master.collegecode=" + Session["collegecode"] + " and staffmaster.staff_code=monthlypay.staff_code  ";
            // ch is the chosen college bank, and Convert.ToInt32 throws on a non-numeric value. It
            // filters clgbankcode only when the list text is not SELECT and ch is non-zero.
            int ch = Convert.ToInt32(ddl_colbank.SelectedItem.Value);
            // The department filter applies only when tbseattype shows a choice. Ticked department
            // codes are quoted, with inner quotes doubled, and joined with commas into strdept, a
            // page-level string: codes D1 and D2 give " in('D1','D2')".
            if (tbseattype.Text != "---Select---")
            {
                int deptcth = 0;

                for (deptcth = 0; deptcth < cbldepttype.Items.Count; deptcth++)
                {
                    if (cbldepttype.Items[deptcth].Selected == true)
                    {
                        if (strdept == "")
                        {
                            strdept = "'" + cbldepttype.Items[deptcth].Value.ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strdept = strdept + ",'" + cbldepttype.Items[deptcth].Value.ToString().Replace("'", "''") + "'";
                        }
                    }
                }
                if (strdept != "")
                {
                    strdept = " in(" + strdept + ")";
                }
                sql = sql + " and hrdept_master.dept_code " + strdept;
            }
            // Ticked designations are added as an IN list; nothing is added when none are ticked.
            string desig_code = "";
            for (int alls = 0; alls < cbl_Designation.Items.Count; alls++)
            {
                if (cbl_Designation.Items[alls].Selected == true)
                {
                    if (desig_code == "")
                    {
                        desig_code = "'" + cbl_Designation.Items[alls].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        desig_code = desig_code + ",'" + cbl_Designation.Items[alls].Value.ToString().Replace("'", "''") + "'";
                    }
                }
            }
            if (desig_code != "")
            {
                sql = sql + " and desig_master.desig_code in(" + desig_code + ")";
            }
            // Ticked staff types filter stafftrans.stftype the same way and are skipped when none
            // are ticked.
            string tempt = "";
            for (int frs = 0; frs < cblstafftype.Items.Count; frs++)
            {
                if (cblstafftype.Items[frs].Selected == true)
                {
                    if (tempt == "")
                    {
                        tempt = "'" + cblstafftype.Items[frs].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        tempt = tempt + ",'" + cblstafftype.Items[frs].Value.ToString().Replace("'", "''") + "'";
                    }
                }
            }
            if (tempt != "")
            {
                sql = sql + " and stafftrans.stftype in(" + tempt + ")";
            }
            // Category filter, built like the department one into the page-level strcategory and
            // applied only when tbblood shows a choice.
            if (tbblood.Text != "---Select---")
            {
                int deptcth = 0;
                for (deptcth = 0; deptcth < cblcategory.Items.Count; deptcth++)
                {
                    if (cblcategory.Items[deptcth].Selected == true)
                    {
                        if (strcategory == "")
                        {
                            strcategory = "'" + cblcategory.Items[deptcth].Value.ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            strcategory = strcategory + ",'" + cblcategory.Items[deptcth].Value.ToString().Replace("'", "''") + "'";
                        }
                    }
                }
                if (strcategory != "")
                {
                    strcategory = " in (" + strcategory + ")";
                }
                sql = sql + "  and stafftrans.category_code" + strcategory;
            }
            // Any PF category other than All filters staffmaster.is_pf by the selected value, with
            // null read as 0.
            if (ddlpfcategory.SelectedItem.Text != "All")
            {
                sql = sql + " and isnull(staffmaster.is_pf,0)=" + ddlpfcategory.SelectedItem.Value.ToString() + "";
            }
            if (ddl_colbank.Text.Trim().ToUpper() != "SELECT" && ch != 0)
            {
                // clgbankcode is compared as text against ch in quotes, with null already read as
                // '0'.
                sql = sql + " and isnull(staffmaster.clgbankcode,'0') ='" + ch + "'";
            }
            // staffholdSet values '' and '2' are always included; '1' is included only when
            // cb_hold is checked.
            if (cb_hold.Checked)
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','1','2')";
            }
            else
            {
                sql += " and isnull(monthlypay.staffholdSet,'') in('','2')";
            }
            // The sort option picks the ORDER BY. The priority, print-priority and department
            // orders end with staff code length and then code, so codes of the same pattern sort
            // by size: 'S9' comes before 'S10'.
            if (ddlorder.SelectedItem.Text.ToString() == "Priority")
            {
                sql += " order by hrdept_master.priority,desig_master.priority,hrdept_master.dept_name,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code ";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-1")
            {
                sql += " order by hrdept_master.priority,monthlypay.stftype desc,staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Print Priority-2")
            {
                sql += " order by hrdept_master.priority1, desig_master.print_pri,  staffmaster.PrintPriority,staffmaster.join_date,len(staffmaster.staff_code),staffmaster.staff_code";
            }
            else if (ddlorder.SelectedItem.Text.ToString() == "Account No")
            {
                // Account No order puts staff with no account last, then sorts by account length
                // and then value.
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

            // Two more statements are appended without ';', which SQL Server accepts within one
            // batch, so ds1 comes back with three tables. Table 0 holds the staff pay rows, table
            // 1 mobile, email, allowances and deductions for unresigned, unsettled staff, and
            // table 2 leave short names whose status is 'comp'.
            sql = sql + " select sa.per_mobileno,sa.email,sm.staff_code,allowances,deductions from staff_appl_master sa,staffmaster sm, stafftrans st  where sm.appl_no=sa.appl_no and sm.settled=0 and sm.resign=0 and sm.staff_code=st.staff_code  and st.latestrec=1";
            sql = sql + "  select shortname  from leave_category where status ='comp' and college_code =" + Session["collegecode"] + "";

            // The entry dates are swapped to mm/dd/yyyy and parsed with Convert.ToDateTime, which
            // reads text with the current culture, so this parse needs a culture that takes month
            // first.
            string FromDate = Txtentryfrom.Text.ToString();
            string ToDate = Txtentryto.Text.ToString();

            string[] spl = FromDate.Split('/');
            string[] spl1 = ToDate.Split('/');
            DateTime fromDate = Convert.ToDateTime(spl[1] + '/' + spl[0] + '/' + spl[2]);
            DateTime toDate = Convert.ToDateTime(spl1[1] + '/' + spl1[0] + '/' + spl1[2]);

            // Attendance rows are loaded once for both months of the period, keyed by mon_year in
            // M/yyyy form with no leading zero; the per-staff filters build their keys the same
            // way. A period inside one month asks for the same key twice.
            DataSet ds2 = d2.select_method_wo_parameter("select * from staff_attnd where mon_year in ('" + fromDate.ToString("M/yyyy") + "','" + toDate.ToString("M/yyyy") + "')", "Text");
            ArrayList arrt = new ArrayList();
            int holcnt = 0;
            // A blank first row with a check box comes before the staff rows, so staff start at
            // row 1. The closing C/O pass starts from Coord 1 when no carry-over happened, which
            // skips this row. The Total pass starts at row 0, where the empty cells add 0.
            fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 1].CellType = check;
            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 1].HorizontalAlign = HorizontalAlign.Center;
            // ds1 is reused for the staff query, so the first batch's tables are gone; the pay
            // dates and leave names were copied out beforehand.
            ds1.Reset();
            ds1.Dispose();
            // Runs the staff query batch; its table 0 drives the row loop below.
            ds1 = d2.select_method_wo_parameter(sql, "Text");
            int Coord = 0;
            // The export and print controls are shown and the rows built only when at least one
            // staff row comes back. Otherwise the else branch hides them and shows No Records
            // Found.
            if (ds1.Tables[0].Rows.Count > 0)
            {
                txtexcel.Visible = true;
                btnexcel.Visible = true;
                lblexcel.Visible = true;
                btnprintmaster.Visible = true;
                Button3.Visible = true;
                // arrt holds leave short names whose status is 'comp'. A half-day marked with one
                // of them adds its date to the LOP date list without adding to the absent count.
                if (ds1.Tables[2].Rows.Count > 0)
                {
                    for (int leavType = 0; leavType < ds1.Tables[2].Rows.Count; leavType++)
                    {
                        arrt.Add(Convert.ToString(ds1.Tables[2].Rows[leavType]["shortname"]));
                    }
                }
                // The gratuity setting is read once for all rows. It is either 'Gross Pay', a
                // '+'-joined list of component names that may include Basic, or another value for
                // which no gratuity is computed.
                bool checkInculdeCarry = cbkincludeCarryTot.Checked;
                string checkbasicStrin = string.Empty;
                checkbasicStrin = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='gratuity' and user_code='" + usercode + "' and college_code='" + Session["collegecode"] + "'");
                for (int gv = 0; gv < ds1.Tables[0].Rows.Count; gv++)
                {
                    // With carry totals on, two rows are inserted before writing staff number
                    // stff, 2·stff and so on: C/O, summing the group just finished, and B/F,
                    // summing every staff row so far. Example with stff 10: at gv 10 the rows are
                    // the blank row plus staff rows 1 to 10, so Coord is 11 - 10 = 1. C/O lands at
                    // row 11 over rows 1 to 10, and B/F at row 12 over rows 0 to 10.
                    if (checkInculdeCarry)
                    {
                        if (stff > 0 && gv % stff == 0 && gv > 0)
                        {
                            Coord = fpsalary.Sheets[0].RowCount - stff;
                            fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                            fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 2].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "C/O";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Locked = true;
                            // The label spans 13 columns. Sums run from column 14 to ColumnCount -
                            // 3, skipping Bank Formate, PF No, Acc no and UAN No. Text that does
                            // not parse as a number counts 0, and a total of 0 or less shows as
                            // '-'.
                            fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 1, 13);

                            for (int jh = 14; jh < fpsalary.Sheets[0].ColumnCount - 2; jh++)
                            {
                                if (jh != colpos - 1 && jh != colheder - 1 && jh != colpos - 3 && jh != nbfallow - 1)
                                {
                                    IntMTotal = 0;
                                    // The C/O sum covers rows from Coord up to the row just before
                                    // C/O.
                                    for (int l = Coord; l < fpsalary.Sheets[0].RowCount - 2; l++)
                                    {
                                        IntMTemp = 0;
                                        if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "-")
                                        {
                                            if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "")
                                            {
                                                string temp1 = fpsalary.Sheets[0].Cells[l, (jh)].Text.ToString();
                                                double temp2 = 0;
                                                if (double.TryParse(temp1, out temp2))
                                                {
                                                    IntMTemp = Convert.ToDouble(fpsalary.Sheets[0].Cells[l, (jh)].Text);
                                                }
                                            }
                                            else
                                            {
                                                IntMTemp = 0;
                                            }
                                        }
                                        else
                                        {
                                            IntMTemp = 0;
                                        }
                                        IntMTotal = IntMTemp + IntMTotal;
                                    }
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jh)].Font.Bold = true;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jh)].Text = IntMTotal > 0 ? IntMTotal.ToString() : "-";
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jh)].HorizontalAlign = HorizontalAlign.Right;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jh)].Font.Size = FontUnit.Large;
                                }
                            }

                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                            fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "B/F";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Locked = true;
                            fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 13);
                            for (int jh = 14; jh < fpsalary.Sheets[0].ColumnCount - 2; jh++)
                            {
                                if (jh != colpos - 1 && jh != colheder - 1 && jh != colpos - 3 && jh != nbfallow - 1)
                                {
                                    IntMTotal = 0;
                                    // B/F walks every row above it but skips rows labelled B/F or
                                    // C/O in column 0, so earlier subtotal rows are not counted
                                    // twice.
                                    for (int l = 0; l < fpsalary.Sheets[0].RowCount - 2; l++)
                                    {
                                        IntMTemp = 0;
                                        if (fpsalary.Sheets[0].Cells[l, 0].Text != "B/F" && fpsalary.Sheets[0].Cells[l, 0].Text != "C/O")
                                        {
                                            if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "-")
                                            {
                                                if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "")
                                                {
                                                    string temp1 = fpsalary.Sheets[0].Cells[l, (jh)].Text.ToString();
                                                    double temp2 = 0;
                                                    if (double.TryParse(temp1, out temp2))
                                                    {
                                                        IntMTemp = Convert.ToDouble(fpsalary.Sheets[0].Cells[l, (jh)].Text);
                                                    }
                                                }
                                                else
                                                {
                                                    IntMTemp = 0;
                                                }
                                            }
                                            else
                                            {
                                                IntMTemp = 0;
                                            }
                                            IntMTotal = IntMTemp + IntMTotal;
                                        }
                                    }
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Font.Bold = true;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Text = IntMTotal > 0 ? IntMTotal.ToString() : "-";
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].HorizontalAlign = HorizontalAlign.Right;
                                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Font.Size = FontUnit.Large;
                                }
                            }
                            // Coord points just past the new B/F row, where the next group begins.
                            // The closing C/O pass starts from this value when no later group
                            // forms.
                            Coord = fpsalary.Sheets[0].RowCount;
                        }
                    }

                    // Each staff adds one row. The page field rowstr holds the row count, so
                    // rowstr - 1 is the new row's index for every write below.
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                    rowstr = Convert.ToInt32(fpsalary.Sheets[0].RowCount);
                    btnslip.Visible = true;
                    chkactual.Visible = true;
                    string name = "";
                    string doj = "";
                    string relvdate = "";
                    string stype = "";
                    string desigs = "";
                    string deptname = "";
                    string dpt = "";
                    string dcgry = "";
                    string bsc = "";
                    string nads = "";
                    string nsal = "";
                    string totlop = "";
                    string clgbk = "";
                    string bnkname = "";
                    string uanNo = "";
                    int gratuityAmt = 0;
                    int netAddInt = 0;
                    int gratBaseTot = 0;
                    string staffCode = "";
                    string payband = "";
                    string gradepay = "";
                    string advbasic = "";
                    string adva = "";
                    string inctimes = "";
                    string incamt = "";
                    string existbasic = "";
                    // Column widths are set again on every staff row with the same values.
                    fpsalary.Sheets[0].SetColumnWidth(0, 80);
                    fpsalary.Sheets[0].SetColumnWidth(2, 250);
                    fpsalary.Sheets[0].SetColumnWidth(3, 150);
                    fpsalary.Sheets[0].SetColumnWidth(4, 100);
                    fpsalary.Sheets[0].SetColumnWidth(5, 100);
                    fpsalary.Sheets[0].SetColumnWidth(6, 150);
                    fpsalary.Sheets[0].SetColumnWidth(8, 100);
                    fpsalary.Sheets[0].SetColumnWidth(9, 50);
                    fpsalary.Sheets[0].SetColumnWidth(10, 100);
                    fpsalary.Sheets[0].SetColumnWidth(11, 75);
                    string[] frmSplit = Txtentryfrom.Text.ToString().Split('/');
                    // Join and relieve dates arrive as dd/mm/yyyy and are swapped to mm/dd/yyyy
                    // before Convert.ToDateTime. An empty join date makes that parse throw, which
                    // ends the whole build through the outer catch.
                    staffCode = ds1.Tables[0].Rows[gv]["staff_code"].ToString();
                    doj = ds1.Tables[0].Rows[gv]["joindate"].ToString();
                    if (doj.Contains('/'))
                    {
                        string[] doj_Split = doj.Split('/');
                        doj = Convert.ToString(doj_Split[1] + "/" + doj_Split[0] + "/" + doj_Split[2]);
                    }
                    relvdate = ds1.Tables[0].Rows[gv]["relieve_date"].ToString();
                    if (relvdate != "" && relvdate.Contains('/'))
                    {
                        string[] rdoj_Split = relvdate.Split('/');
                        relvdate = Convert.ToString(rdoj_Split[1] + "/" + rdoj_Split[0] + "/" + rdoj_Split[2]);
                    }
                    // diffYear compares calendar years only, against today or the relieve date:
                    // joining in December and counting from January of the next year gives 1. It
                    // feeds the gratuity formula and the Year of Experience column.
                    DateTime jDate = Convert.ToDateTime(doj);
                    DateTime todateNow = DateTime.Now;
                    if (relvdate != "")
                    {
                        todateNow = Convert.ToDateTime(relvdate);
                    }
                    int diffYear = todateNow.Year - jDate.Year;
                    // leavedetail is split on ';'. Piece 0 goes to column 11 (Working Days), piece
                    // 1 to column 13 (Present days), and piece 6, when present and numeric, is
                    // added to the absent half-days to give column 12. Missing pieces leave
                    // holiday empty and otHrs at 0.
                    string leave = ds1.Tables[0].Rows[gv]["leavedetail"].ToString();
                    string[] spt = leave.Split(';');

                    string lop = spt[0].ToString();
                    string holiday = "";
                    if (spt.Length >= 2)
                    {
                        holiday = Convert.ToString(spt[1]);
                    }
                    double otHrs = 0;
                    if (spt.Length >= 7)
                    {
                        double.TryParse(Convert.ToString(spt[6]), out otHrs);
                    }

                    // Month numbers pass through Convert.ToInt16, so a leading zero is dropped:
                    // '06' becomes 6, and the key is '6/' plus the year, matching the M/yyyy
                    // mon_year keys loaded above. toDay is the last day of the period and fromdate
                    // its first day.
                    int frmyr = Convert.ToInt16(frmSplit[2]);
                    string[] days = Txtentryto.Text.ToString().Split('/');
                    int frmmot = Convert.ToInt16(frmSplit[1].ToString());
                    int tomot = Convert.ToInt16(enspttodate[1].ToString());
                    string frommonthyear = frmmot.ToString() + "/" + frmSplit[2].ToString();
                    string tomonthyear = tomot.ToString() + "/" + enspttodate[2].ToString();
                    int toDay = Convert.ToInt16(days[0].ToString());
                    int fromdate = Convert.ToInt32(frmSplit[0].ToString());
                    string dateWise = "";
                    int curAB = 0;
                    // dayscut, from getmaxdays(frmmot, frmyr), is the last day scanned in the from
                    // month when the period crosses into another month.
                    int dayscut = getmaxdays(frmmot, frmyr);
                    // dv1 and dv are the same DefaultView object, so the filter set on dv1 is what
                    // dv reads. Day d's mark sits in column 3 + d of the staff's attendance row,
                    // as 'FN-AN' halves. Each half marked A adds one to curAB, and a half holding
                    // an arrt leave name marks the day without counting. A filled cell without '-'
                    // makes temp1[1] throw into the outer catch.
                    if (frmmot == tomot)
                    {
                        DataView dv1 = ds2.Tables[0].DefaultView;
                        dv1.RowFilter = " staff_code='" + staffCode + "' and mon_year='" + frommonthyear + "'";
                        DataView dv = ds2.Tables[0].DefaultView;
                        if (dv.Count > 0)
                        {
                            // fromdate is advanced in place from the period's first day to toDay,
                            // so the scan uses it up.
                            for (; fromdate <= toDay; fromdate++)
                            {
                                int leavcount = 0;
                                int temp = fromdate;
                                string getcolvalue = dv[0][3 + temp].ToString();
                                if (getcolvalue != "")
                                {
                                    string[] temp1 = getcolvalue.Split('-');
                                    string fnhlf = temp1[0].ToString();
                                    string anhlf = temp1[1].ToString();
                                    if (fnhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(fnhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    if (anhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(anhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    // Any marked day is appended to dateWise as day/month/year
                                    // text, with commas between days.
                                    if (leavcount == 1)
                                    {
                                        if (dateWise == "")
                                        {
                                            dateWise = temp + "/" + frommonthyear;
                                        }
                                        else
                                        {
                                            dateWise = dateWise + "," + temp + "/" + frommonthyear;
                                        }
                                    }
                                }
                            }
                        }
                        // Column 14 gets half the absent half-day count: a full day A-A plus one A
                        // half is 3 halves, shown as 1.5.
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].Text = dateWise;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].HorizontalAlign = HorizontalAlign.Left;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].Locked = true;

                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].Text = Convert.ToString(Convert.ToDouble(curAB) / 2);
                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].Locked = true;

                        // Working Days (11) shows piece 0 of leavedetail as it is stored.
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].Text = Convert.ToString(lop);
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].Locked = true;
                    }
                    else
                    {
                        // When the period crosses months, the from month is scanned from the start
                        // day to dayscut and the to month from day 1 to toDay. Both scans add to
                        // the same curAB and dateWise. The visibility set inside this loop is
                        // overridden by the per-row visibility block further down.
                        DataView dv1 = ds2.Tables[0].DefaultView;
                        dv1.RowFilter = " mon_year= '" + frommonthyear + "' and staff_code='" + staffCode + "'";
                        DataView dv = ds2.Tables[0].DefaultView;
                        if (dv.Count > 0)
                        {
                            for (; fromdate <= dayscut; fromdate++)
                            {
                                fpsalary.Sheets[0].Columns[10].Visible = true;
                                fpsalary.Sheets[0].Columns[11].Visible = true;
                                fpsalary.Sheets[0].Columns[9].Visible = false;
                                int temp = fromdate;
                                int leavcount = 0;
                                string getcolvalue = dv[0][3 + temp].ToString();
                                if (getcolvalue != "")
                                {
                                    string[] temp1 = getcolvalue.Split('-');
                                    string fnhlf = temp1[0].ToString();
                                    string anhlf = temp1[1].ToString();
                                    if (fnhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(fnhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    if (anhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(anhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    if (leavcount == 1)
                                    {
                                        if (dateWise == "")
                                        {
                                            dateWise = temp + "/" + frommonthyear;
                                        }
                                        else
                                        {
                                            dateWise = dateWise + "," + temp + "/" + frommonthyear;
                                        }
                                    }
                                }
                            }
                        }
                        DataView dv12 = ds2.Tables[0].DefaultView;
                        dv12.RowFilter = " mon_year= '" + tomonthyear + "' and staff_code='" + staffCode + "'";
                        DataView dvn = ds2.Tables[0].DefaultView;
                        if (dvn.Count > 0)
                        {
                            // The to month's scan restarts at day 1 and stops at the period's last
                            // day.
                            for (int k = 1; k <= toDay; k++)
                            {
                                int temp = k;
                                int leavcount = 0;
                                string getcolvalue = dvn[0][3 + temp].ToString();
                                if (getcolvalue != "")
                                {
                                    string[] temp1 = getcolvalue.Split('-');
                                    string fnhlf = temp1[0].ToString();
                                    string anhlf = temp1[1].ToString();
                                    if (fnhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(fnhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    if (anhlf.Trim() == "A")
                                    {
                                        curAB++;
                                        leavcount = 1;
                                    }
                                    else if (arrt.Count > 0 && arrt.Contains(anhlf))
                                    {
                                        leavcount = 1;
                                    }
                                    if (leavcount == 1)
                                    {
                                        if (dateWise == "")
                                        {
                                            dateWise = temp + "/" + tomonthyear;
                                        }
                                        else
                                        {
                                            dateWise = dateWise + "," + temp + "/" + tomonthyear;
                                        }
                                    }
                                }
                            }
                        }

                        // Fills the same three cells as the one-month path, from the combined
                        // two-month scan.
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].Text = dateWise;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].HorizontalAlign = HorizontalAlign.Left;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 17].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].Text = Convert.ToString(Convert.ToDouble(curAB) / 2);
                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].HorizontalAlign = HorizontalAlign.Left;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 14].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].Text = Convert.ToString(lop);
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.Sheets[0].Cells[rowstr - 1, 11].Locked = true;
                    }
                    // LOP days in column 12 are the absent half-days halved plus piece 6 of
                    // leavedetail: 3 halves and 1 extra give 2.5. Previous and current LOP come
                    // straight from Pre_Lop and Cur_Lop.
                    string cur_lop = ds1.Tables[0].Rows[gv]["Cur_Lop"].ToString();
                    string pre_lop = ds1.Tables[0].Rows[gv]["Pre_Lop"].ToString();
                    double lop_half = Convert.ToDouble(curAB) / 2;
                    double lop01 = lop_half + otHrs;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 16].Text = Convert.ToString(cur_lop);
                    fpsalary.Sheets[0].Cells[rowstr - 1, 16].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 16].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 15].Text = Convert.ToString(pre_lop);
                    fpsalary.Sheets[0].Cells[rowstr - 1, 15].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 15].Locked = true;

                    fpsalary.Sheets[0].Cells[rowstr - 1, 12].Text = Convert.ToString(lop01);
                    fpsalary.Sheets[0].Cells[rowstr - 1, 12].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 12].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 13].Text = Convert.ToString(holiday);
                    fpsalary.Sheets[0].Cells[rowstr - 1, 13].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 13].Locked = true;
                    name = ds1.Tables[0].Rows[gv]["staff_name"].ToString();
                    holcnt++;
                    deptname = ds1.Tables[0].Rows[gv]["deptname"].ToString();
                    desigs = ds1.Tables[0].Rows[gv]["designame"].ToString();
                    dpt = ds1.Tables[0].Rows[gv]["dept_acronym"].ToString();
                    dcgry = ds1.Tables[0].Rows[gv]["desig_acronym"].ToString();
                    bsc = ds1.Tables[0].Rows[gv]["bsalary"].ToString();
                    existbasic = ds1.Tables[0].Rows[gv]["basic_alone"].ToString();
                    stype = ds1.Tables[0].Rows[gv]["stftype"].ToString();
                    nads = ds1.Tables[0].Rows[gv]["netadd"].ToString();
                    nsal = ds1.Tables[0].Rows[gv]["netsal"].ToString();
                    clgbk = Convert.ToString(ds1.Tables[0].Rows[gv]["clgbankcode"]);
                    bnkname = Convert.ToString(ds1.Tables[0].Rows[gv]["bank_name"]);
                    uanNo = Convert.ToString(ds1.Tables[0].Rows[gv]["UAN_No"]);
                    gratuityAmt = 0;
                    netAddInt = 0;
                    gratBaseTot = 0;
                    totlop = Convert.ToString(ds1.Tables[0].Rows[gv]["Tot_Lop"]);
                    payband = ds1.Tables[0].Rows[gv]["pay_band"].ToString();
                    gradepay = ds1.Tables[0].Rows[gv]["grade_pay"].ToString();
                    advbasic = ds1.Tables[0].Rows[gv]["Basic"].ToString();
                    adva = ds1.Tables[0].Rows[gv]["AGP"].ToString();
                    incamt = ds1.Tables[0].Rows[gv]["IncrementAmt"].ToString();
                    inctimes = ds1.Tables[0].Rows[gv]["IncrementTime"].ToString();
                    string pfs = ds1.Tables[0].Rows[gv]["PF_Salary"].ToString();
                    string esis = ds1.Tables[0].Rows[gv]["ESI_Salary"].ToString();
                    string resigned = ds1.Tables[0].Rows[gv]["resign"].ToString();
                    // A row whose resign value reads true or 1 is painted pink. Such staff are
                    // still listed because the query keeps resigned staff who are unsettled or
                    // whose relieve date falls in or after the period.
                    if (resigned.Trim().ToLower() == "true" || resigned.Trim() == "1")
                    {
                        fpsalary.Sheets[0].Rows[rowstr - 1].BackColor = System.Drawing.Color.Pink;
                    }
                    // holcnt counts staff rows only, so the serial number skips the blank row and
                    // the subtotal rows.
                    fpsalary.Sheets[0].Cells[rowstr - 1, 0].Text = holcnt.ToString();
                    if (cblsearch.Items[30].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[3].Visible = true;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[3].Visible = false;
                    }
                    // With contribution on, PF and ESI salary go to colgross - 4 and colgross - 3.
                    // These are the PF Salary and ESI Salary columns because colgross grew by one
                    // after those titles were placed.
                    if (chkcontribution.Checked)
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 4].Text = pfs.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 3].Text = esis.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 4].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 3].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 4].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[rowstr - 1, colgross - 3].HorizontalAlign = HorizontalAlign.Right;
                    }
                    fpsalary.Sheets[0].Cells[rowstr - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Columns[1].Locked = false;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 1].CellType = check;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 2].Text = name.ToString();
                    // The name cell carries the staff code in its Tag, and column 3 holds the code
                    // as text; the mobile and email lookups after the loop read the code from
                    // column 3.
                    fpsalary.Sheets[0].Cells[rowstr - 1, 2].Tag = staffCode.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 3].Text = staffCode;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 3].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 5].Text = deptname.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 5].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 5].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 6].Text = dpt.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 6].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 6].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 7].Text = dcgry.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 7].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 7].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 10].Text = doj.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 10].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 4].Text = desigs.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 8].Text = stype.ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 8].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 9].Text = ds1.Tables[0].Rows[gv]["stftype"].ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 9].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 2].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 6].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 7].HorizontalAlign = HorizontalAlign.Left;

                    // allhash maps a lowercased allowance name to an amount recomputed from basic
                    // pay, using the staff's allowances string in ds1 table 1. Entries are split
                    // on '\' and fields on ';'. Only 'percent' entries with at least nine fields
                    // count. If field 6 is '1' the base is basic_alone; else if field 8 is '1' it
                    // is basic_alone plus grade pay. The amount is base / 100 × rounded field 2,
                    // rounded: basic 20000 at 10 gives 2000, and with grade pay 5000 it gives
                    // 2500. The first entry for a name wins.
                    Dictionary<string, string> allhash = new Dictionary<string, string>();
                    ds1.Tables[1].DefaultView.RowFilter = "staff_code='" + staffCode + "'";
                    DataView dv2 = ds1.Tables[1].DefaultView;
                    if (dv2.Count > 0)
                    {
                        string alow = dv2[0]["allowances"].ToString();
                        string[] allowsArrStr = alow.Split('\\');
                        for (int allos = 0; allos < allowsArrStr.GetUpperBound(0); allos++)
                        {
                            string allosValue = allowsArrStr[allos];
                            if (allosValue.Trim() != "" && allosValue != null)
                            {
                                string[] spl_allosStr = allosValue.Split(';');
                                if (spl_allosStr.GetUpperBound(0) >= 8 && spl_allosStr[1].ToString().Trim().ToLower() == "percent")
                                {
                                    double valmain_ = 0;
                                    double valper = 0;
                                    string actval = "0";
                                    if (spl_allosStr[6].ToString().Trim() == "1")
                                    {
                                        if (existbasic.Trim() != "" && existbasic != null)
                                        {
                                            valmain_ = Convert.ToDouble(existbasic);
                                            valmain_ = Math.Round(valmain_, 0, MidpointRounding.AwayFromZero);
                                        }
                                        if (spl_allosStr[2].ToString().Trim() != "" && spl_allosStr[2].ToString() != null)
                                        {
                                            valper = Convert.ToDouble(spl_allosStr[2].ToString());
                                            valper = Math.Round(valper, 0, MidpointRounding.AwayFromZero);
                                        }
                                        double valacVal = (valmain_ / 100) * valper;
                                        valacVal = Math.Round(valacVal, 0, MidpointRounding.AwayFromZero);
                                        actval = valacVal.ToString();
                                    }
                                    else if (spl_allosStr[8].ToString().Trim() == "1")
                                    {
                                        if (existbasic.Trim() != "" && existbasic != null)
                                        {
                                            valmain_ = Convert.ToDouble(existbasic);
                                            valmain_ = Math.Round(valmain_, 0, MidpointRounding.AwayFromZero);
                                        }
                                        if (gradepay.Trim() != "" && gradepay != null)
                                        {
                                            valmain_ = valmain_ + Convert.ToDouble(gradepay);
                                            valmain_ = Math.Round(valmain_, 0, MidpointRounding.AwayFromZero);
                                        }
                                        if (spl_allosStr[2].ToString().Trim() != "" && spl_allosStr[2].ToString() != null)
                                        {
                                            valper = Convert.ToDouble(spl_allosStr[2].ToString());
                                            valper = Math.Round(valper, 0, MidpointRounding.AwayFromZero);
                                        }
                                        double valacVal = (valmain_ / 100) * valper;
                                        valacVal = Math.Round(valacVal, 0, MidpointRounding.AwayFromZero);
                                        actval = valacVal.ToString();
                                    }
                                    if (!allhash.ContainsKey(spl_allosStr[0].ToString().Trim().ToLower()))
                                    {
                                        allhash.Add(spl_allosStr[0].ToString().Trim().ToLower(), actval);
                                    }
                                }
                            }
                        }
                    }

                    string allow = ds1.Tables[0].Rows[gv]["allowances"].ToString();
                    double tempcarry = 0;
                    string[] empallow = allow.Split('\\');
                    for (int j = 0; j < empallow.GetUpperBound(0); j++)
                    {
                        string allo = empallow[j];
                        string[] empall = allo.Split(';');
                        double actamt = 0;
                        double actchk = 0;
                        double addlchkn = 0;

                        string allname = empall[0];
                        string tocal = empall[3];
                        string s = empall[2];

                        // Only the part of field 2 before '-' is kept, so '2000-10' gives 2000; an
                        // empty part counts as 0.
                        string[] ssp = s.Split('-');
                        s = ssp[0];

                        if (s.Trim() == "" || s == null)
                        {
                            s = "0";
                        }
                        actchk = Convert.ToDouble(s);
                        actamt = Convert.ToDouble(tocal);
                        // actchk uses Math.Round's default banker's rounding, while actamt is
                        // rounded away from zero, so 2.5 becomes 2 in the actual column but 3 in
                        // the paid column.
                        actchk = Math.Round(actchk, 0);

                        addlchkn = Convert.ToDouble(s);

                        int chh = 0;
                        allname = allname.ToUpper();
                        // Columns 13 to colpos - 2 are scanned for a row-1 sub-title equal to the
                        // uppercased name, and each scanned cell of this row is right-aligned on
                        // the way. On a match, the actual column gets the allhash amount when
                        // present or actchk otherwise. The paired column ccountforallow to the
                        // right gets the paid amount, and j1 jumps to colpos to end the scan.
                        for (int j1 = 13; j1 <= colpos - 2; j1++)
                        {
                            string allwenme = fpsalary.Sheets[0].ColumnHeader.Cells[1, j1].Text;
                            allwenme = allwenme.ToUpper();
                            fpsalary.Sheets[0].Cells[rowstr - 1, (j1)].HorizontalAlign = HorizontalAlign.Right;
                            if (allname == allwenme)
                            {
                                if (allhash.ContainsKey(allwenme.ToString().Trim().ToLower()))
                                {
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (j1)].Text = allhash[allwenme.ToString().Trim().ToLower()];
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (j1)].Text = actchk.ToString();
                                }

                                actamt = Math.Round(actamt, 0, MidpointRounding.AwayFromZero);
                                fpsalary.Sheets[0].Cells[rowstr - 1, ((j1)) + ccountforallow].Text = actamt.ToString();
                                chh++;
                                fpsalary.Sheets[0].Cells[rowstr - 1, j1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[rowstr - 1, ((j1)) + ccountforallow].HorizontalAlign = HorizontalAlign.Right;
                                // tempcarry adds up the unrounded actual amounts of matched
                                // allowances. With basic_alone added later, it becomes the Actual
                                // Gross Pay fallback when netaddact is empty.
                                tempcarry = Convert.ToDouble(addlchkn) + tempcarry;
                                if (empall[1] == "Percent")
                                {
                                    fpsalary.Sheets[0].Cells[rowstr - 1, 22].Text = empall[2];
                                    fpsalary.Sheets[0].Cells[rowstr - 1, 22].Locked = true;
                                }
                                j1 = colpos;
                            }
                            // splAllowCount is set to 2 once any staff has an INCENTIVE allowance,
                            // and it is not reset for later staff in this call.
                            if (allname == "INCENTIVE")
                            {
                                splAllowCount = 2;
                            }
                        }

                        int stg = 0;
                        // When no sub-title matched, columns from checkcode (0) to ColumnCount - 2
                        // are scanned against the Tag of the first splAllowCount row-0 header
                        // cells. Past those, combine stays empty, so a non-empty name cannot
                        // match. A match writes actchk at p and the paid amount five columns to
                        // the right.
                        if (chh == 0)
                        {
                            for (int p = checkcode; p <= fpsalary.Sheets[0].ColumnCount - 2; p++)
                            {
                                string combine = "";
                                if (splAllowCount > stg)
                                {
                                    combine = Convert.ToString(fpsalary.Sheets[0].ColumnHeader.Cells[0, p].Tag);
                                    combine = combine.ToUpper();
                                    stg++;
                                }
                                fpsalary.Sheets[0].Cells[rowstr - 1, p].HorizontalAlign = HorizontalAlign.Right;
                                if (allname == combine)
                                {
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (p)].Text = actchk.ToString();
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (p + 5)].Text = actamt.ToString();
                                    fpsalary.Sheets[0].Cells[rowstr - 1, p].HorizontalAlign = HorizontalAlign.Right;
                                }
                            }
                        }
                    }

                    string ded = ds1.Tables[0].Rows[gv]["deductions"].ToString();
                    try
                    {
                        // con1 is closed and reopened so the parameterized adapters below start on
                        // an open connection. A failure in this block shows its text in lblnorec,
                        // and the rest of the row is still filled.
                        con1.Close();
                        con1.Open();
                        string cmdtext1 = "";
                        DataSet dadef = new DataSet();
                        // Advance credits are found in dailytransaction under a name made of staff
                        // code, '-' and staff name, with studOrOthers 3. adv_amount, a page field,
                        // is cleared first, so the credit sum is fetched once per staff and
                        // written to Adv Rs. (bn - 5). A staff code containing '-' splits apart
                        // here, so its first part differs from staffCode and '0' is written
                        // instead.
                        cmdtext1 = "select * from dailytransaction where name= @staffcode +'-'+ @staffname and studOrOthers =3";
                        SqlDataAdapter adaptdef1 = new SqlDataAdapter(cmdtext1, con1);
                        adaptdef1.SelectCommand.Parameters.AddWithValue("@staffcode", staffCode);
                        adaptdef1.SelectCommand.Parameters.AddWithValue("@staffname", name);
                        adaptdef1.Fill(dadef);

                        if (dadef.Tables[0].Rows.Count > 0)
                        {
                            adv_amount = "";
                            for (int adv = 0; adv < dadef.Tables[0].Rows.Count; adv++)
                            {
                                string advname = "";
                                advname = dadef.Tables[0].Rows[adv]["name"].ToString();
                                string[] advnameparts = advname.Split('-');
                                string advstaffcode = advnameparts[0];
                                if (advstaffcode != "" && advnameparts[0] != "0")
                                {
                                    if (advstaffcode == staffCode)
                                    {
                                        if (adv_amount == "")
                                        {
                                            // The sum query builds the same code-dash-name key
                                            // inside SQL, with single quotes doubled.
                                            adv_amount = d2.GetFunction("select sum(credit) from dailytransaction where name= '" + staffCode.Replace("'", "''") + "' +'-'+ '" + name.Replace("'", "''") + "' and studOrOthers =3");
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Text = adv_amount;
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Locked = true;
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].HorizontalAlign = HorizontalAlign.Right;
                                        }
                                    }
                                    else
                                    {
                                        adv_amount = "";
                                        fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Text = "0";
                                        fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Locked = true;
                                        fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].HorizontalAlign = HorizontalAlign.Right;
                                    }
                                }
                            }
                        }
                        else
                        {
                            adv_amount = "";
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Text = "0";
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 5)].HorizontalAlign = HorizontalAlign.Right;
                        }
                        //------------- Deducted previous month ------------
                        int loanfound = 0;
                        // Current Month Deduction (bn - 3) starts from the staff's latest
                        // stafftrans deductions. The first entry whose field 10 is neither '0' nor
                        // empty is chosen, and loanfound stops the search after it. Field 3 of
                        // entries with the same field-0 name in this period's monthlypay rows
                        // (fdate equal to frdate) is summed into month_amount, a page field.
                        // Entries met before it with fewer than 11 fields write '0'.
                        string ins_ded12 = "";
                        string staffcodeadv = "";
                        ins_ded12 = "select * from stafftrans where staff_code = @staffcode and latestrec = '1'";
                        SqlDataAdapter stuadap_adv12 = new SqlDataAdapter(ins_ded12, con1);
                        stuadap_adv12.SelectCommand.Parameters.AddWithValue("@staffcode", staffCode);
                        DataSet stuadaset_adv12 = new DataSet();
                        stuadap_adv12.Fill(stuadaset_adv12);
                        if (stuadaset_adv12.Tables[0].Rows.Count > 0)
                        {
                            // month_amount is reset to 0 when a latest stafftrans row exists for
                            // the staff.
                            month_amount = 0;
                            for (int stuadv = 0; stuadv < stuadaset_adv12.Tables[0].Rows.Count; stuadv++)
                            {
                                string deductionsstr7x = "";
                                deductionsstr7x = stuadaset_adv12.Tables[0].Rows[stuadv]["deductions"].ToString();
                                string[] sploadansw12 = deductionsstr7x.Split('\\');
                                int aryloansw12 = 0;
                                aryloansw12 = sploadansw12.Length;
                                for (int spadansw12 = 0; spadansw12 < aryloansw12; spadansw12++)
                                {
                                    string checkpat1 = sploadansw12[spadansw12];
                                    string[] sploanpaid12 = checkpat1.Split(';');
                                    if (loanfound == 0)
                                    {
                                        if (sploanpaid12.Length > 10)
                                        {
                                            if (sploanpaid12[10] != "0" && sploanpaid12[10] != "")
                                            {
                                                staffcodeadv = sploanpaid12[0];
                                                loanfound++;
                                                string adv_ins_ded12 = "";
                                                adv_ins_ded12 = "select * from monthlypay where staff_code = @staffcode and fdate = @fdate";
                                                DataSet ds_adv_ins_ded12 = new DataSet();
                                                SqlDataAdapter stuadap_adv_ins_ded12 = new SqlDataAdapter(adv_ins_ded12, con1);
                                                stuadap_adv_ins_ded12.SelectCommand.Parameters.AddWithValue("@staffcode", staffCode);
                                                stuadap_adv_ins_ded12.SelectCommand.Parameters.AddWithValue("@fdate", frdate);
                                                stuadap_adv_ins_ded12.Fill(ds_adv_ins_ded12);
                                                if (ds_adv_ins_ded12.Tables[0].Rows.Count > 0)
                                                {
                                                    int countmonth = 0;
                                                    for (int current_ins_month = 0; current_ins_month < ds_adv_ins_ded12.Tables[0].Rows.Count; current_ins_month++)
                                                    {
                                                        string deductionsstr7xx = "";
                                                        deductionsstr7xx = ds_adv_ins_ded12.Tables[0].Rows[current_ins_month]["deductions"].ToString();
                                                        string[] sploadasnsw12 = deductionsstr7xx.Split('\\');
                                                        int aryclloansw12 = 0;
                                                        aryclloansw12 = sploadasnsw12.Length;
                                                        for (int spccadansw12 = 0; spccadansw12 < aryclloansw12; spccadansw12++)
                                                        {
                                                            string checkpaids = sploadasnsw12[spccadansw12];
                                                            string[] qry_load_paid12 = checkpaids.Split(';');
                                                            // Only deduction entries whose field 0 equals the
                                                            // chosen name add their field 3. countmonth makes
                                                            // the first match replace the previous value instead
                                                            // of adding to it.
                                                            if (staffcodeadv == qry_load_paid12[0])
                                                            {
                                                                if (countmonth == 0)
                                                                {
                                                                    countmonth++;
                                                                    month_amount = Convert.ToDouble(qry_load_paid12[3]);
                                                                }
                                                                else
                                                                {
                                                                    month_amount = month_amount + Convert.ToDouble(qry_load_paid12[3]);
                                                                }
                                                                // The cell is rewritten after each addition, so it
                                                                // ends holding the full sum.
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Text = month_amount.ToString();
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Locked = true;
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].HorizontalAlign = HorizontalAlign.Right;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Text = "0";
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Locked = true;
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].HorizontalAlign = HorizontalAlign.Right;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Text = "0";
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Locked = true;
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].HorizontalAlign = HorizontalAlign.Right;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Text = "0";
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 3)].HorizontalAlign = HorizontalAlign.Right;
                        }
                        //---------------collecting previous automatic deducted amounts--------------
                        int sub_col = 0;
                        // Collected Amount (bn - 4) uses the same first flagged stafftrans entry,
                        // guarded by sub_col. Field 3 of same-named entries is summed over this
                        // staff's earlier monthlypay rows (latestrec '0' and fdate before frdate)
                        // into the page field collect_amount.
                        string ins_ded1 = "";
                        string staffcodes = "";
                        ins_ded1 = "select * from stafftrans where staff_code = @staffcode and latestrec = '1'";
                        SqlDataAdapter stuadap_ins1 = new SqlDataAdapter(ins_ded1, con1);
                        stuadap_ins1.SelectCommand.Parameters.AddWithValue("@staffcode", staffCode);
                        DataSet stuadaset_ins1 = new DataSet();
                        stuadap_ins1.Fill(stuadaset_ins1);
                        if (stuadaset_ins1.Tables[0].Rows.Count > 0)
                        {
                            // collect_amount is reset to 0 when a latest stafftrans row exists,
                            // then built up the same way as month_amount.
                            collect_amount = 0;
                            for (int stuins = 0; stuins < stuadaset_ins1.Tables[0].Rows.Count; stuins++)
                            {
                                string deductionstr_ins = "";
                                deductionstr_ins = stuadaset_ins1.Tables[0].Rows[stuins]["deductions"].ToString();
                                string[] splins = deductionstr_ins.Split('\\');
                                int aryins = 0;
                                aryins = splins.Length;
                                for (int spins = 0; spins < aryins; spins++)
                                {
                                    string checkpin = splins[spins];
                                    string[] splinspaid1 = checkpin.Split(';');
                                    if (sub_col == 0)
                                    {
                                        if (splinspaid1.Length > 10)
                                        {
                                            if (splinspaid1[10] != "0" && splinspaid1[10] != "")
                                            {
                                                staffcodes = splinspaid1[0];
                                                sub_col++;
                                                string ins_ded_pre1 = "";
                                                ins_ded_pre1 = "select * from monthlypay where staff_code = @staffcode and latestrec = '0' and fdate < @fdate";
                                                DataSet ds_ins_ded_pre1 = new DataSet();
                                                SqlDataAdapter stuadap_ins_ded_pre1 = new SqlDataAdapter(ins_ded_pre1, con1);
                                                stuadap_ins_ded_pre1.SelectCommand.Parameters.AddWithValue("@staffcode", staffCode);
                                                stuadap_ins_ded_pre1.SelectCommand.Parameters.AddWithValue("@fdate", frdate);
                                                stuadap_ins_ded_pre1.Fill(ds_ins_ded_pre1);
                                                if (ds_ins_ded_pre1.Tables[0].Rows.Count > 0)
                                                {
                                                    int countmonth1 = 0;
                                                    for (int current_ins_month1 = 0; current_ins_month1 < ds_ins_ded_pre1.Tables[0].Rows.Count; current_ins_month1++)
                                                    {
                                                        string deductionsstr7xxs1 = "";
                                                        deductionsstr7xxs1 = ds_ins_ded_pre1.Tables[0].Rows[current_ins_month1]["deductions"].ToString();
                                                        string[] sploadasnsw12s1 = deductionsstr7xxs1.Split('\\');
                                                        int aryclloansw12s1 = 0;
                                                        aryclloansw12s1 = sploadasnsw12s1.Length;
                                                        for (int spccadansw12s1 = 0; spccadansw12s1 < aryclloansw12s1; spccadansw12s1++)
                                                        {
                                                            string checkpaidss1 = sploadasnsw12s1[spccadansw12s1];
                                                            string[] qry_load_paid12s1 = checkpaidss1.Split(';');
                                                            if (staffcodes == qry_load_paid12s1[0])
                                                            {
                                                                // The first matching entry replaces collect_amount
                                                                // and later ones add to it; the cell is rewritten
                                                                // each time.
                                                                if (countmonth1 == 0)
                                                                {
                                                                    countmonth1++;
                                                                    collect_amount = Convert.ToDouble(qry_load_paid12s1[3]);
                                                                }
                                                                else
                                                                {
                                                                    collect_amount = collect_amount + Convert.ToDouble(qry_load_paid12s1[3]);
                                                                }
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Text = collect_amount.ToString();
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Locked = true;
                                                                fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].HorizontalAlign = HorizontalAlign.Right;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Text = "0";
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Locked = true;
                                                    fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].HorizontalAlign = HorizontalAlign.Right;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Text = "0";
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Locked = true;
                                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].HorizontalAlign = HorizontalAlign.Right;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Text = "0";
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 4)].HorizontalAlign = HorizontalAlign.Right;
                        }

                        // Balance (bn - 2) is the credited advance minus both deductions: 10000
                        // credited, 1000 this month and 3000 collected earlier leaves 6000. With
                        // no advance found, Balance shows '0'.
                        if (adv_amount != "")
                        {
                            double adv_paid_amt = 0;
                            adv_paid_amt = Convert.ToDouble(adv_amount) - (month_amount + collect_amount);
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].Text = adv_paid_amt.ToString();
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].HorizontalAlign = HorizontalAlign.Right;
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].Text = "0";
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, (bn - 2)].HorizontalAlign = HorizontalAlign.Right;
                        }
                    }
                    catch (Exception ex)
                    {
                        lblnorec.Visible = true;
                        lblnorec.Text = ex.ToString();
                    }

                    //deduction seperation
                    string[] empdeduct = ded.Split('\\');
                    // Each monthlypay deduction (name in field 0, amount in field 3) is matched by
                    // uppercased name against row-1 sub-titles from col to colpos - 1. The rounded
                    // amount is written only when the cell is empty or '0', after which cvb jumps
                    // to colpos to stop the scan. 249.5 rounds away from zero to 250. The last '\'
                    // piece is not read.
                    for (int j = 0; j < empdeduct.GetUpperBound(0); j++)
                    {
                        string deduct = empdeduct[j];
                        string[] empdutt = deduct.Split(';');
                        string dname = empdutt[0];
                        dname = dname.ToUpper();
                        string tomt = empdutt[3];
                        for (int cvb = col; cvb <= colpos - 1; cvb++)
                        {
                            string dname1 = fpsalary.Sheets[0].ColumnHeader.Cells[1, cvb].Text;
                            dname1 = dname1.ToUpper();
                            if (dname == dname1)
                            {
                                if (fpsalary.Sheets[0].Cells[rowstr - 1, (cvb)].Text == string.Empty || fpsalary.Sheets[0].Cells[rowstr - 1, (cvb)].Text == "0")
                                {
                                    double tomtstr = Convert.ToDouble(tomt);
                                    tomtstr = Math.Round(tomtstr, 0, MidpointRounding.AwayFromZero);
                                    tomt = tomtstr.ToString();
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (cvb)].Text = Math.Round(Convert.ToDouble(tomt), 0, MidpointRounding.AwayFromZero).ToString();
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (cvb)].Locked = true;
                                    fpsalary.Sheets[0].Cells[rowstr - 1, (cvb)].HorizontalAlign = HorizontalAlign.Right;
                                    cvb = colpos;
                                }
                            }
                        }
                    }
                    // Pay band, grade pay, basic, AGP, increment amount and increment count go to
                    // fixed columns 18 to 23, with '0' in place of empty values.
                    if (payband != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 18].Text = payband.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, 18].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 18].Text = "0";
                        fpsalary.Sheets[0].Cells[rowstr - 1, 18].HorizontalAlign = HorizontalAlign.Right;
                    }

                    if (gradepay != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 19].Text = gradepay.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, 19].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 19].Text = "0";
                        fpsalary.Sheets[0].Cells[rowstr - 1, 19].HorizontalAlign = HorizontalAlign.Right;
                    }

                    if (advbasic != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 20].Text = advbasic.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, 20].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 20].Text = "0";
                        fpsalary.Sheets[0].Cells[rowstr - 1, 20].HorizontalAlign = HorizontalAlign.Right;
                    }

                    if (adva != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 21].Text = adva.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, 21].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 21].Text = "0";
                        fpsalary.Sheets[0].Cells[rowstr - 1, 21].HorizontalAlign = HorizontalAlign.Right;
                    }
                    if (incamt != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 23].Text = incamt.ToString();
                        fpsalary.Sheets[0].Cells[rowstr - 1, 23].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 23].Text = "0";
                        fpsalary.Sheets[0].Cells[rowstr - 1, 23].HorizontalAlign = HorizontalAlign.Right;
                    }

                    if (inctimes != "")
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 22].Text = inctimes.ToString();
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, 22].Text = "0";
                    }
                    // Basic Pay (25) is rounded bsalary, with empty read as 0. Actual Basic (24)
                    // is rounded basic_alone, which throws into the outer catch when empty.
                    // basic_alone is also added to tempcarry for the gross fallback.
                    fpsalary.Sheets[0].Cells[rowstr - 1, 25].Text = Math.Round(Convert.ToDouble(bsc != "" ? bsc : "0"), 0, MidpointRounding.AwayFromZero).ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 25].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 25].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 24].Text = Math.Round(Convert.ToDouble(existbasic), 0, MidpointRounding.AwayFromZero).ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, 24].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 24].HorizontalAlign = HorizontalAlign.Right;
                    tempcarry = Convert.ToDouble(existbasic) + tempcarry;

                    // Actual Gross Pay takes netaddact when present. Otherwise it takes tempcarry:
                    // matched actual amounts 2000 and 1500 plus basic 20000 give 23500. Gross Pay
                    // takes rounded netadd.
                    string temp25 = ds1.Tables[0].Rows[gv]["netaddact"].ToString();
                    if (temp25.Trim() != "" && temp25 != null)
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].Text = Math.Round(Convert.ToDouble(temp25), 0, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].Text = Math.Round(Convert.ToDouble(tempcarry), 0, MidpointRounding.AwayFromZero).ToString();
                    }
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].Font.Name = "Book Antiqua";
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 2)].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 1)].Text = Math.Round(Convert.ToDouble(ds1.Tables[0].Rows[gv]["netadd"]), 0, MidpointRounding.AwayFromZero).ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 1)].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, (colgross - 1)].HorizontalAlign = HorizontalAlign.Right;

                    // The UAN No cell uses the text cell type and is left-aligned.
                    if (cblsearch.Items[44].Selected == true)
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbfallow - 1].Text = Convert.ToString(uanNo);
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbfallow - 1].CellType = txt;
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbfallow - 1].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbfallow - 1].HorizontalAlign = HorizontalAlign.Left;
                    }

                    // LOP Amount is rounded Tot_Lop; PF No is pfnumber as stored.
                    fpsalary.Sheets[0].Cells[rowstr - 1, noofallow - 1].Text = Convert.ToString(Math.Round(Convert.ToDouble(totlop), 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[rowstr - 1, noofallow - 1].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, noofallow - 1].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[rowstr - 1, colheder - 1].Text = ds1.Tables[0].Rows[gv]["pfnumber"].ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, colheder - 1].Locked = true;

                    // Total Ded (bn - 1) is netded rounded, with empty read as 0. The cell is
                    // locked here only when item 25 is unticked.
                    double totall = 0;
                    if (Convert.ToString(ds1.Tables[0].Rows[gv]["netded"]) != "")
                    {
                        totall = Convert.ToDouble(Convert.ToString(ds1.Tables[0].Rows[gv]["netded"]));
                    }

                    double dore = totall;

                    if (cblsearch.Items[25].Selected == true)
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, bn - 1].Text = Convert.ToString(Math.Round(Convert.ToDouble(dore), 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[rowstr - 1, bn - 1].HorizontalAlign = HorizontalAlign.Right;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, bn - 1].Text = Convert.ToString(Math.Round(Convert.ToDouble(dore), 0, MidpointRounding.AwayFromZero));
                        fpsalary.Sheets[0].Cells[rowstr - 1, bn - 1].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, bn - 1].HorizontalAlign = HorizontalAlign.Right;
                    }

                    // Net Pay (colpos - 2) is rounded netsal and Acc no (colpos - 3) is
                    // bankaccount. Both later feed the Bank Formate text built in the Total pass.
                    fpsalary.Sheets[0].Cells[rowstr - 1, colpos - 2].Text = Convert.ToString(Math.Round(Convert.ToDouble(nsal), 0, MidpointRounding.AwayFromZero));
                    fpsalary.Sheets[0].Cells[rowstr - 1, colpos - 2].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, colpos - 2].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[rowstr - 1, colpos - 3].Text = ds1.Tables[0].Rows[gv]["bankaccount"].ToString();
                    fpsalary.Sheets[0].Cells[rowstr - 1, colpos - 3].Locked = true;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 0].Locked = true;
                    // A bank name stored as SELECT is shown blank.
                    if (cblsearch.Items[42].Selected == true)
                    {
                        string tempCol = Convert.ToString(bnkname);
                        if (tempCol.ToUpper().Trim() == "SELECT")
                        {
                            tempCol = "";
                        }
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbr - 1].Text = Convert.ToString(tempCol);
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbr - 1].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, nbr - 1].HorizontalAlign = HorizontalAlign.Left;
                    }
                    // College Bank looks up BankName by the staff's clgbankcode on each row; '0'
                    // leaves the cell empty.
                    if (cblsearch.Items[43].Selected == true)
                    {
                        if (clgbk != "0")
                        {
                            int tempStr1 = Convert.ToInt32(clgbk);
                            string tempCol = d2.GetFunction("select BankName from FM_FinBankMaster where CollegeCode='" + collegecode + "' and BankPK='" + tempStr1 + "'");
                            fpsalary.Sheets[0].Cells[rowstr - 1, nac - 1].Text = Convert.ToString(tempCol);
                            fpsalary.Sheets[0].Cells[rowstr - 1, nac - 1].Locked = true;
                            fpsalary.Sheets[0].Cells[rowstr - 1, nac - 1].HorizontalAlign = HorizontalAlign.Left;
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[rowstr - 1, nac - 1].Text = "";
                        }
                    }
                    // The bank rights list is queried again for each staff so bnkLen matches the
                    // header pass: bank column pm is colbnk - bnkLen + pm, and Cash is colbnk - 1.
                    // A Credit staff's rounded netsal goes in the bank column whose Tag equals
                    // clgbankcode, and a Cash staff's goes under Cash. Cheque leaves all of these
                    // cells blank. With banks at 40 and 41, Cash at 42 and clgbankcode matching
                    // the second bank, net pay lands in column 41.
                    string sqlBank = "select hb.bankpk,BankName from hr_bankrights  hb,FM_FinBankMaster fb where hb.bankpk=fb.BankPK and hb.college_code=fb.CollegeCode and hb.college_code='" + collegecode + "'";
                    DataSet bnkDs = new DataSet();
                    bnkDs = d2.select_method_wo_parameter(sqlBank, "text");
                    if (bnkDs.Tables[0].Rows.Count > 0)
                    {
                        int bnkLen = bnkDs.Tables[0].Rows.Count + 1;
                        // PayMode is the Cash, Cheque or Credit text produced by the query's CASE.
                        string payMode = Convert.ToString(ds1.Tables[0].Rows[gv]["PayMode"]);
                        int clgBnkPk = Convert.ToInt32(ds1.Tables[0].Rows[gv]["clgbankcode"]);
                        for (int pm = 0; pm < bnkDs.Tables[0].Rows.Count; pm++)
                        {
                            int clgBnkLoop = Convert.ToInt32(fpsalary.Sheets[0].ColumnHeader.Cells[0, colbnk - bnkLen + pm].Tag);
                            if (payMode.Trim().ToUpper() == "CREDIT")
                            {
                                if (clgBnkPk == clgBnkLoop)
                                {
                                    double amutNet = 0;
                                    double.TryParse(Convert.ToString(ds1.Tables[0].Rows[gv]["netsal"]), out amutNet);
                                    amutNet = Math.Round(amutNet, 0, MidpointRounding.AwayFromZero);
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Text = Convert.ToString(amutNet);
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].HorizontalAlign = HorizontalAlign.Right;
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Font.Name = "Book Antiqua";
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Text = "";
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].HorizontalAlign = HorizontalAlign.Right;
                                    fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Font.Name = "Book Antiqua";
                                }
                            }
                            else
                            {
                                fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Text = "";
                                fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - bnkLen + pm].Font.Name = "Book Antiqua";
                            }
                        }

                        if (payMode.Trim().ToUpper() == "CASH")
                        {
                            double amutNet = 0;
                            double.TryParse(Convert.ToString(ds1.Tables[0].Rows[gv]["netsal"]), out amutNet);
                            amutNet = Math.Round(amutNet, 0, MidpointRounding.AwayFromZero);
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].Text = Convert.ToString(amutNet);
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].Font.Name = "Book Antiqua";
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].Text = "";
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].HorizontalAlign = HorizontalAlign.Right;
                            fpsalary.Sheets[0].Cells[rowstr - 1, colbnk - 1].Font.Name = "Book Antiqua";
                        }
                    }
                    // Gratuity is computed only when item 45 is ticked and the setting is not '0'.
                    // For 'Gross Pay' it is netadd × 15 × diffYear / 26 in integer arithmetic:
                    // 26000 over 5 years gives 75000.
                    Hashtable hatGrat = new Hashtable();
                    if (cblsearch.Items[45].Selected == true)
                    {
                        // Convert.ToInt32 on a numeric netadd rounds half to even, so 100.5
                        // becomes 100.
                        netAddInt = Convert.ToInt32(ds1.Tables[0].Rows[gv]["netadd"]);
                        if (checkbasicStrin != "0")
                        {
                            // For a '+' list, each non-Basic name is looked up among the staff's
                            // monthlypay allowances. Its rate from field 2 (after '-' for Percent
                            // entries, before it otherwise) or from field 3 is stored per name in
                            // hatGrat when non-zero; Basic stores bsalary. The sum uses
                            // Convert.ToInt32 on each value's text, so a value with a decimal
                            // point throws. Basic 20000 plus DA 5000 over 4 years gives 1500000 /
                            // 26 = 57692, with the remainder dropped.
                            if (checkbasicStrin.Contains('+'))
                            {
                                string[] splitGrat = checkbasicStrin.Split('+');
                                for (int spCou = 0; spCou < splitGrat.Count(); spCou++)
                                {
                                    string checkData = Convert.ToString(splitGrat[spCou]);
                                    if (checkData != "Basic")
                                    {
                                        string allGrat = "";
                                        allGrat = Convert.ToString(ds1.Tables[0].Rows[gv]["allowances"]);
                                        double basicAmt = 0;
                                        double basicTot = 0;
                                        string[] spalIni = allGrat.Split('\\');
                                        for (int allGraCou = 0; allGraCou < spalIni.GetUpperBound(0); allGraCou++)
                                        {
                                            string finalData = spalIni[allGraCou];
                                            string[] spal = finalData.Split(';');
                                            if (spal.GetUpperBound(0) >= 3)
                                            {
                                                string allowName = spal[0];
                                                if (checkData == allowName)
                                                {
                                                    string oldVal = Convert.ToString(spal[1]);
                                                    string valCHecks1 = "";
                                                    string valCHecks2 = "";
                                                    if (spal[2].Trim() != "")
                                                    {
                                                        string[] splOldVal = spal[2].Split('-');
                                                        if (splOldVal.Length == 2)
                                                        {
                                                            if (oldVal.Trim().ToUpper() == "PERCENT")
                                                            {
                                                                valCHecks2 = Convert.ToString(splOldVal[1]);
                                                            }
                                                            else
                                                            {
                                                                valCHecks2 = Convert.ToString(splOldVal[0]);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            valCHecks2 = Convert.ToString(spal[3]);
                                                        }
                                                    }
                                                    valCHecks1 = Convert.ToString(spal[3]);
                                                    double valCHecks2L = 0;
                                                    double.TryParse(valCHecks2, out valCHecks2L);
                                                    valCHecks2L = Math.Round(valCHecks2L, 2, MidpointRounding.AwayFromZero);
                                                    string valData = Convert.ToString(valCHecks1);
                                                    string valChkData = Convert.ToString(spal[3]);
                                                    basicAmt = Convert.ToDouble(valData) - Convert.ToDouble(valChkData);
                                                    basicAmt = Math.Round(basicAmt);
                                                    basicTot = basicTot + basicAmt;
                                                    // Only non-zero rates are stored, and each name is
                                                    // stored once.
                                                    if (valCHecks2L != 0 && !hatGrat.Contains(allowName))
                                                    {
                                                        hatGrat.Add(allowName, valCHecks2);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (checkData == "Basic")
                                    {
                                        double intBasic = 0;
                                        double.TryParse(Convert.ToString(ds1.Tables[0].Rows[gv]["bsalary"]), out intBasic);
                                        // bsalary is stored under Basic once; an unparsable value
                                        // stores 0.
                                        if (!hatGrat.Contains("Basic"))
                                        {
                                            hatGrat.Add("Basic", intBasic);
                                        }
                                    }
                                }
                                // The gratuity base is the sum of every stored value, converted
                                // through its text.
                                foreach (DictionaryEntry dnt in hatGrat)
                                {
                                    string valNow = Convert.ToString(dnt.Value);
                                    gratBaseTot = gratBaseTot + Convert.ToInt32(valNow);
                                }
                                gratuityAmt = (Convert.ToInt32(gratBaseTot) * 15 * diffYear) / 26;
                            }
                            else if (checkbasicStrin.Trim() == "Gross Pay")
                            {
                                gratuityAmt = (Convert.ToInt32(netAddInt) * 15 * diffYear) / 26;
                            }
                        }
                        fpsalary.Sheets[0].Cells[rowstr - 1, ngr - 1].Text = Convert.ToString(gratuityAmt);
                        fpsalary.Sheets[0].Cells[rowstr - 1, ngr - 1].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, ngr - 1].HorizontalAlign = HorizontalAlign.Right;
                    }
                    // Years of experience are shown as the calendar-year difference followed by
                    // 'Yrs', for example '5Yrs'.
                    if (cblsearch.Items[46].Selected == true)
                    {
                        fpsalary.Sheets[0].Cells[rowstr - 1, nyr - 1].Text = Convert.ToString(diffYear) + "Yrs";
                        fpsalary.Sheets[0].Cells[rowstr - 1, nyr - 1].Locked = true;
                        fpsalary.Sheets[0].Cells[rowstr - 1, nyr - 1].HorizontalAlign = HorizontalAlign.Right;
                    }
                    // This visibility block runs for every staff row with the same settings, so
                    // its final state is what the last row leaves. Fixed columns are hidden first,
                    // then each ticked cblsearch item shows its column: item 0 shows Staff Name
                    // (2) and item 1 Designation (4).
                    fpsalary.Sheets[0].Columns[1].Locked = false;
                    fpsalary.Sheets[0].Columns[2].Visible = false;
                    fpsalary.Sheets[0].Columns[4].Visible = false;
                    fpsalary.Sheets[0].Columns[5].Visible = false;
                    fpsalary.Sheets[0].Columns[6].Visible = false;
                    fpsalary.Sheets[0].Columns[7].Visible = false;
                    fpsalary.Sheets[0].Columns[1].Visible = false;
                    fpsalary.Sheets[0].Columns[8].Visible = false;
                    fpsalary.Sheets[0].Columns[9].Visible = false;
                    fpsalary.Sheets[0].Columns[10].Visible = false;
                    fpsalary.Sheets[0].Columns[11].Visible = false;
                    fpsalary.Sheets[0].Columns[12].Visible = false;
                    fpsalary.Sheets[0].Columns[13].Visible = false;
                    // Column 14 is shown here, but item 29 decides it later in the block.
                    fpsalary.Sheets[0].Columns[14].Visible = true;
                    fpsalary.Sheets[0].Columns[15].Visible = false;
                    fpsalary.Sheets[0].Columns[16].Visible = false;
                    fpsalary.Sheets[0].Columns[17].Visible = false;
                    fpsalary.Sheets[0].Columns[18].Visible = false;
                    fpsalary.Sheets[0].Columns[19].Visible = false;
                    fpsalary.Sheets[0].Columns[21].Visible = false;
                    fpsalary.Sheets[0].Columns[20].Visible = false;
                    fpsalary.Sheets[0].Columns[22].Visible = false;
                    fpsalary.Sheets[0].Columns[23].Visible = false;
                    fpsalary.Sheets[0].Columns[24].Visible = false;
                    fpsalary.Sheets[0].Columns[25].Visible = false;
                    // The LOP Amount, PF No, Acc no, Gross Pay and Actual Gross Pay columns start
                    // hidden and are shown by items 11, 12, 9, 23 and 22.
                    fpsalary.Sheets[0].Columns[noofallow - 1].Visible = false;
                    fpsalary.Sheets[0].Columns[colheder - 1].Visible = false;
                    fpsalary.Sheets[0].Columns[colpos - 3].Visible = false;
                    fpsalary.Sheets[0].Columns[colgross - 1].Visible = false;
                    fpsalary.Sheets[0].Columns[colgross - 2].Visible = false;
                    if (cblsearch.Items[0].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[2].Visible = true;
                    }
                    if (cblsearch.Items[1].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[4].Visible = true;
                    }
                    if (cblsearch.Items[30].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[3].Visible = true;
                    }
                    if (cblsearch.Items[2].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[5].Visible = true;
                    }
                    if (cblsearch.Items[3].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[6].Visible = true;
                    }
                    if (cblsearch.Items[4].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[7].Visible = true;
                    }
                    if (cblsearch.Items[5].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[8].Visible = true;
                    }
                    if (cblsearch.Items[6].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[9].Visible = true;
                    }
                    if (cblsearch.Items[7].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[12].Visible = true;
                    }
                    if (cblsearch.Items[8].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[10].Visible = true;
                    }
                    if (cblsearch.Items[9].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[colpos - 3].Visible = true;
                    }
                    if (cblsearch.Items[10].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[24].Visible = true;
                    }
                    if (cblsearch.Items[11].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[noofallow - 1].Visible = true;
                    }
                    if (cblsearch.Items[12].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[colheder - 1].Visible = true;
                    }
                    if (cblsearch.Items[13].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[26].Visible = true;
                    }
                    if (cblsearch.Items[14].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[1].Visible = true;
                    }
                    if (cblsearch.Items[15].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[9].Visible = true;
                    }
                    if (cblsearch.Items[16].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[20].Visible = true;
                    }
                    if (cblsearch.Items[17].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[21].Visible = true;
                    }
                    if (cblsearch.Items[18].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[22].Visible = true;
                    }
                    if (cblsearch.Items[19].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[23].Visible = true;
                    }
                    if (cblsearch.Items[20].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[11].Visible = true;
                    }
                    if (cblsearch.Items[21].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[25].Visible = true;
                    }
                    if (cblsearch.Items[22].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[colgross - 2].Visible = true;
                    }
                    if (cblsearch.Items[23].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[colgross - 1].Visible = true;
                    }
                    // Items 32 and 31 both show and hide grade pay (19) and pay band (18), while
                    // the items above them only show.
                    if (cblsearch.Items[32].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[19].Visible = true;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[19].Visible = false;
                    }
                    if (cblsearch.Items[31].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[18].Visible = true;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[18].Visible = false;
                    }
                    // UAN No and Gratuity are shown when items 44 and 45 are ticked.
                    if (cblsearch.Items[44].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[nbfallow - 1].Visible = true;
                    }
                    if (cblsearch.Items[45].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[ngr - 1].Visible = true;
                    }
                    fpsalary.Sheets[0].Columns[5].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 2].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 2].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 3].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 4].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 5].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 6].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 7].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Cells[rowstr - 1, 8].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].Columns[12].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Columns[13].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Columns[14].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Columns[15].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Columns[16].HorizontalAlign = HorizontalAlign.Left;
                    fpsalary.Sheets[0].Columns[17].HorizontalAlign = HorizontalAlign.Left;
                    // With item 6 ticked, a one-month period shows LOP days (12) and hides 15 and
                    // 16, while a period across months shows 12, 16 and 17. The tests that follow
                    // run later and win: an unticked item 7 hides 17 again, and an unticked item
                    // 6, 20 or 29 hides its columns.
                    if (cblsearch.Items[6].Selected == true)
                    {
                        if (frmmot == tomot)
                        {
                            fpsalary.Sheets[0].Columns[12].Visible = true;
                            fpsalary.Sheets[0].Columns[16].Visible = false;
                            fpsalary.Sheets[0].Columns[15].Visible = false;
                        }
                        else
                        {
                            fpsalary.Sheets[0].Columns[16].Visible = true;
                            fpsalary.Sheets[0].Columns[16].HorizontalAlign = HorizontalAlign.Center;
                            fpsalary.Sheets[0].Columns[17].Visible = true;
                            fpsalary.Sheets[0].Columns[17].HorizontalAlign = HorizontalAlign.Center;
                            fpsalary.Sheets[0].Columns[12].Visible = true;
                            fpsalary.Sheets[0].Columns[12].HorizontalAlign = HorizontalAlign.Center;
                        }
                    }
                    if (cblsearch.Items[20].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[11].Visible = true;
                        fpsalary.Sheets[0].Columns[11].HorizontalAlign = HorizontalAlign.Center;
                    }

                    if (cblsearch.Items[20].Selected == false)
                    {
                        fpsalary.Sheets[0].Columns[11].Visible = false;
                    }
                    if (cblsearch.Items[6].Selected == false)
                    {
                        fpsalary.Sheets[0].Columns[12].Visible = false;
                        fpsalary.Sheets[0].Columns[16].Visible = false;
                        fpsalary.Sheets[0].Columns[15].Visible = false;
                    }
                    if (cblsearch.Items[29].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[14].Visible = true;
                        fpsalary.Sheets[0].Columns[14].HorizontalAlign = HorizontalAlign.Center;
                    }
                    if (cblsearch.Items[29].Selected == false)
                    {
                        fpsalary.Sheets[0].Columns[14].Visible = false;
                    }
                    if (cblsearch.Items[7].Selected == true)//lop dates
                    {
                        fpsalary.Sheets[0].Columns[17].Visible = true;
                        fpsalary.Sheets[0].Columns[17].HorizontalAlign = HorizontalAlign.Left;
                    }
                    if (cblsearch.Items[7].Selected == false)
                    {
                        fpsalary.Sheets[0].Columns[17].Visible = false;
                        fpsalary.Sheets[0].Columns[17].HorizontalAlign = HorizontalAlign.Left;
                    }
                    // Item 38 alone decides whether Present days (13) shows.
                    if (cblsearch.Items[38].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[13].Visible = true;
                        fpsalary.Sheets[0].Columns[13].HorizontalAlign = HorizontalAlign.Left;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[13].Visible = false;
                        fpsalary.Sheets[0].Columns[13].HorizontalAlign = HorizontalAlign.Left;
                    }
                    // Item 40 decides Bank Formate again on each row, matching the header pass.
                    if (cblsearch.Items[40].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[colpos - 1].Visible = true;
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[colpos - 1].Visible = false;
                    }
                }
                // The closing subtotal rows need at least one row beyond the blank first row. The
                // final C/O row sums from Coord, which is the start of the last group, or row 1
                // when no carry-over happened.
                if (fpsalary.Sheets[0].RowCount - 1 > 0)
                {
                    chkdays.Visible = true;
                    if (Coord == 0)
                    {
                        Coord = 1;
                    }
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 2;
                    fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 2].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Text = "C/O";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, 0].Locked = true;
                    fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 2, 0, 1, 13);
                    // Uses the same column range and exclusions as the in-loop C/O rows.
                    for (int jhL = 14; jhL < fpsalary.Sheets[0].ColumnCount - 2; jhL++)
                    {
                        if (jhL != colpos - 1 && jhL != colheder - 1 && jhL != colpos - 3 && jhL != nbfallow - 1)
                        {
                            IntMTotal = 0;
                            for (int totL = Coord; totL < fpsalary.Sheets[0].RowCount - 2; totL++)
                            {
                                IntMTemp = 0;
                                if (fpsalary.Sheets[0].Cells[totL, (jhL)].Text != "-")
                                {
                                    if (fpsalary.Sheets[0].Cells[totL, (jhL)].Text != "")
                                    {
                                        string tempCheckVal = Convert.ToString(fpsalary.Sheets[0].Cells[totL, (jhL)].Text);
                                        double doubCheck = 0;
                                        if (double.TryParse(tempCheckVal, out doubCheck))
                                        {
                                            IntMTemp = Convert.ToDouble(fpsalary.Sheets[0].Cells[totL, (jhL)].Text);
                                        }
                                    }
                                    else
                                    {
                                        IntMTemp = 0;
                                    }
                                }
                                else
                                {
                                    IntMTemp = 0;
                                }
                                IntMTotal = IntMTemp + IntMTotal;
                            }
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jhL)].Font.Bold = true;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jhL)].Text = IntMTotal > 0 ? IntMTotal.ToString() : "-";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jhL)].Font.Size = FontUnit.Large;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 2, (jhL)].HorizontalAlign = HorizontalAlign.Right;
                        }
                    }

                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "Total";
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Locked = true;
                    fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 13);
                    // The Total row sums every row above it except B/F and C/O rows. Column 13 is
                    // skipped by its own test, so totals start at 14 as in the subtotal rows.
                    for (int jh = 13; jh < fpsalary.Sheets[0].ColumnCount - 2; jh++)
                    {
                        if (jh != colpos - 1 && jh != 13 && jh != colheder - 1 && jh != colpos - 3 && jh != nbfallow - 1)
                        {
                            IntMTotal = 0;
                            for (int l = 0; l < fpsalary.Sheets[0].RowCount - 2; l++)
                            {
                                IntMTemp = 0;
                                if (fpsalary.Sheets[0].Cells[l, 0].Text != "B/F" && fpsalary.Sheets[0].Cells[l, 0].Text != "C/O")
                                {
                                    if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "-")
                                    {
                                        if (fpsalary.Sheets[0].Cells[l, (jh)].Text != "")
                                        {
                                            string tempCheckVal = Convert.ToString(fpsalary.Sheets[0].Cells[l, (jh)].Text);
                                            double doubCheck = 0;
                                            if (double.TryParse(tempCheckVal, out doubCheck))
                                            {
                                                IntMTemp = Convert.ToDouble(fpsalary.Sheets[0].Cells[l, (jh)].Text);
                                            }
                                        }
                                        else
                                        {
                                            IntMTemp = 0;
                                        }
                                    }
                                    else
                                    {
                                        IntMTemp = 0;
                                    }
                                    IntMTotal = IntMTemp + IntMTotal;
                                    // On the column-14 pass, once per row, the Bank Formate cell
                                    // is built from the Acc no and Net Pay text, padded with zeros
                                    // to the length kept in Master_Settings, which is read again
                                    // for each row. Missing digits are split: half go after each
                                    // part, with one extra zero before Net Pay when the count is
                                    // odd. Length 20 with account '12345678' and net '25000'
                                    // misses 7, giving three zeros after each part plus one extra,
                                    // 20 characters in all. Rows where either part is empty are
                                    // left unchanged.
                                    if (jh == 14)
                                    {
                                        string tempf = d2.GetFunction("select value from Master_Settings where settings='Bank Foramte Fixed Digits'");
                                        if (tempf.Trim() != "" && tempf.Trim() != "0")
                                        {
                                            int noOfDigits = Convert.ToInt32(tempf);
                                            string bankFormName1 = fpsalary.Sheets[0].Cells[l, colpos - 3].Text.ToString();
                                            string bankFormName2 = fpsalary.Sheets[0].Cells[l, colpos - 2].Text.ToString();
                                            if (bankFormName1.Trim() != "" && bankFormName2.Trim() != "")
                                            {
                                                int digitCheck = 0;
                                                string digitTemp = "";
                                                if (noOfDigits > (bankFormName1.Length + bankFormName2.Length))
                                                {
                                                    digitCheck = noOfDigits - (bankFormName1.Length + bankFormName2.Length);
                                                }
                                                if (digitCheck > 0)
                                                {
                                                    double checkTemp = 0;
                                                    if (digitCheck > 0)
                                                    {
                                                        // digitCheck / 2 is integer division, so 7 missing
                                                        // digits give 3 zeros per side.
                                                        checkTemp = digitCheck / 2;
                                                        for (int lim = 0; lim < checkTemp; lim++)
                                                        {
                                                            digitTemp = digitTemp + "0";
                                                        }
                                                    }
                                                    checkTemp = digitCheck % 2;
                                                    if (checkTemp == 0)
                                                    {
                                                        digitTemp = bankFormName1 + digitTemp + bankFormName2 + digitTemp;
                                                    }
                                                    else
                                                    {
                                                        digitTemp = bankFormName1 + digitTemp + "0" + bankFormName2 + digitTemp;
                                                    }
                                                }
                                                else
                                                {
                                                    digitTemp = bankFormName1 + bankFormName2;
                                                }

                                                // The text cell type keeps the padded value as text
                                                // in the Bank Formate cell.
                                                fpsalary.Sheets[0].Cells[l, colpos - 1].CellType = txt;
                                                fpsalary.Sheets[0].Cells[l, colpos - 1].Text = digitTemp;
                                                fpsalary.Sheets[0].Cells[l, colpos - 1].Font.Size = FontUnit.Large;
                                            }
                                        }
                                    }
                                }
                            }
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Font.Bold = true;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Text = IntMTotal > 0 ? IntMTotal.ToString() : "-";
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].Font.Size = FontUnit.Large;
                            fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, (jh)].HorizontalAlign = HorizontalAlign.Right;
                            // netPayTotal is taken from the column whose row-0 title is Net Pay
                            // and is used for the amount-in-words row.
                            if (fpsalary.Sheets[0].ColumnHeader.Cells[0, jh].Text.ToString().Trim().ToLower() == "net pay")
                            {
                                netPayTotal = IntMTotal;
                            }
                        }
                    }
                }
                // Two columns are appended. The old last column, titled Remarks before, is
                // retitled Check No, and the two new ones become Signature and Remarks.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 2;

                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].Text = "Check No";
                fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 3].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 3, 2, 1);
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Locked = true;
                // Check No is shown only when item 26 is ticked; Signature follows the same
                // pattern with item 27.
                if (cblsearch.Items[26].Selected == true)
                {
                    if (cntCheck == 0)
                    {
                        fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = true;
                        cntCheck++;
                    }
                }
                else
                {
                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = false;
                }
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text = "Signature";
                fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 2].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Width = 250;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 2, 2, 1);
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Locked = true;

                // Empty Signature cells, including those in the subtotal rows, get a long run of
                // spaces when item 39 is ticked and two spaces otherwise.
                for (int sgn = 0; sgn < fpsalary.Sheets[0].RowCount; sgn++)
                {
                    if (fpsalary.Sheets[0].Cells[sgn, fpsalary.Sheets[0].ColumnCount - 2].Text.ToString().Trim() == "")
                    {
                        if (cblsearch.Items[39].Selected == true)
                        {
                            fpsalary.Sheets[0].Cells[sgn, fpsalary.Sheets[0].ColumnCount - 2].Text = "                                                                                                                                                                                                                                             ";
                        }
                        else
                        {
                            fpsalary.Sheets[0].Cells[sgn, fpsalary.Sheets[0].ColumnCount - 2].Text = "  ";
                        }
                    }
                }
                if (cblsearch.Items[27].Selected == true)
                {
                    if (cntCheck1 == 0)
                    {
                        fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Visible = true;
                        cntCheck1++;
                    }
                }
                else
                {
                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Visible = false;
                }
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].Text = "Remarks";
                fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 1].Locked = true;
                // Three more columns are appended for Mobile No, EMail and a final column that
                // ends hidden.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 3;

                fpsalary.SaveChanges();
                // With SMS on, each row's column-3 staff code is looked up in ds1 table 1 for
                // per_mobileno. That table holds only unresigned, unsettled staff, so other rows
                // and the subtotal rows stay blank. The SMS text box and send button are shown
                // only in this case.
                if (chksms.Checked == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].Text = "Mobile No";
                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Locked = true;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 3, 2, 1);
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].HorizontalAlign = HorizontalAlign.Center;
                    for (int i12 = 0; i12 < fpsalary.Sheets[0].RowCount; i12++)
                    {
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].Text = "Mobile No";
                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 3, 2, 1);

                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].HorizontalAlign = HorizontalAlign.Center;
                        // The RowFilter on table 1's DefaultView is replaced for each row; the
                        // same view also served the allhash lookups during row filling.
                        ds1.Tables[1].DefaultView.RowFilter = "staff_code='" + fpsalary.Sheets[0].Cells[i12, 3].Text + "'";
                        DataView dvmob = new DataView();
                        dvmob = ds1.Tables[1].DefaultView;
                        if (dvmob.Count > 0)
                        {
                            string mobileno = dvmob[0]["per_mobileno"].ToString();
                            fpsalary.Sheets[0].Cells[i12, fpsalary.Sheets[0].ColumnCount - 3].Text = mobileno;
                            fpsalary.Sheets[0].Cells[i12, fpsalary.Sheets[0].ColumnCount - 3].Font.Bold = true;
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].HorizontalAlign = HorizontalAlign.Left;
                        }
                    }
                    txtsms.Visible = true;
                    btnsendsms.Visible = true;
                }
                else
                {
                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = false;
                    txtsms.Visible = false;
                    btnsendsms.Visible = false;
                }
                // Email works the same way for the EMail column. It also clears the subject and
                // body boxes and shows the email panel.
                if (chkEmail.Checked == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text = "EMail";
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 2, 2, 1);
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].HorizontalAlign = HorizontalAlign.Center;
                    for (int i12 = 0; i12 < fpsalary.Sheets[0].RowCount; i12++)
                    {
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text = "EMail";
                        fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Locked = true;
                        fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 2, 2, 1);
                        fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].HorizontalAlign = HorizontalAlign.Center;
                        ds1.Tables[1].DefaultView.RowFilter = "staff_code='" + fpsalary.Sheets[0].Cells[i12, 3].Text + "'";
                        DataView dvmail = new DataView();
                        dvmail = ds1.Tables[1].DefaultView;
                        if (dvmail.Count > 0)
                        {
                            string emailid = dvmail[0]["email"].ToString();
                            fpsalary.Sheets[0].Cells[i12, fpsalary.Sheets[0].ColumnCount - 2].Text = emailid;
                            fpsalary.Sheets[0].Cells[i12, fpsalary.Sheets[0].ColumnCount - 2].Font.Bold = true;
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].HorizontalAlign = HorizontalAlign.Left;
                        }
                    }

                    txtsms.Visible = true;
                    txtsubject.Text = "";
                    txtbodycontant.Text = "";
                    emailpanel.Visible = true;
                }
                else
                {
                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Visible = false;
                    emailpanel.Visible = false;
                }
                // The last appended column stays hidden.
                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 1].Visible = false;
                fpsalary.Sheets[0].Columns[16].HorizontalAlign = HorizontalAlign.Center;
                btnpayslip.Visible = true;
            }
            else
            {
                fpsalary.Visible = false;
                btnprintmaster.Visible = false;
                Button3.Visible = false;
                btnprintmaster.Visible = false;
                Printcontrol.Visible = false;
                GridPrintmaster.Visible = false;
                lblnorec.Visible = true;
                btnexcel.Visible = false;
                lblexcel.Visible = false;
                txtexcel.Visible = false;
                emailpanel.Visible = false;
                txtsms.Visible = false;
                btnsendsms.Visible = false;
                chkdays.Visible = false;
                lblnorec.Visible = true;
                lblnorec.Text = "No Records Found";
                lblpurpose1.Visible = false;
                ddlpurpose.Visible = false;
                FpSpread2.Visible = false;
                btnaddtemplate.Visible = false;
                btndeletetemplate.Visible = false;
                btnpayslip.Visible = false;
                salcer.Visible = false;
            }

            fpsalary.SaveChanges();
            // The blank first row keeps RowCount above 0, so this final row is always added. It
            // holds 'Total Amount : ' plus netPayTotal rounded and put into words by
            // ConvertNumbertoWords, spanning all columns. Every column except the check box column
            // 1 is then locked.
            if (fpsalary.Sheets[0].RowCount > 0)
            {
                fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Left;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Left;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                // Rounded away from zero before conversion, so 12345.5 becomes 12346.
                int wwn = Convert.ToInt32(Math.Round(netPayTotal, 0, MidpointRounding.AwayFromZero));
                string wwn1 = ConvertNumbertoWords(wwn);
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "Total Amount : " + wwn1 + " ";

                fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, fpsalary.Sheets[0].ColumnCount);
                for (int kl = 0; kl < fpsalary.Sheets[0].ColumnCount; kl++)
                {
                    if (kl != 1)
                    {
                        fpsalary.Sheets[0].Columns[kl].Locked = true;
                    }
                }
            }

            // PageSize ends equal to the row count, so the grid shows as one page and
            // Session["totalPages"] becomes 1. RowCount is at least 1, so the division never meets
            // zero. Ten rows or more also force both scroll bars on. Height grows by 20 per row:
            // 25 rows give 800.
            double bn1 = 0;
            bn1 = Convert.ToInt32(fpsalary.Sheets[0].RowCount);
            if (bn1 >= 10)
            {
                fpsalary.Sheets[0].PageSize = Convert.ToInt32(bn1);
                fpsalary.VerticalScrollBarPolicy = FarPoint.Web.Spread.ScrollBarPolicy.Always;
                fpsalary.HorizontalScrollBarPolicy = FarPoint.Web.Spread.ScrollBarPolicy.Always;
            }
            else
            {
                fpsalary.Sheets[0].PageSize = Convert.ToInt32(bn1);
            }
            fpsalary.Height = 300 + fpsalary.Sheets[0].RowCount * 20;
            fpsalary.Sheets[0].PageSize = fpsalary.Sheets[0].RowCount;
            fpsalary.SaveChanges();
            Session["totalPages"] = (int)Math.Ceiling(bn1 / fpsalary.Sheets[0].PageSize);

            lblsmserror.Visible = false;
            // The ticked cblsearch indexes are saved as a comma list, such as '0,2,11', under the
            // Master_Settings key 'Salary1 report'. The row is updated if it exists and inserted
            // otherwise. Any failure here is swallowed, so the built grid still stands.
            try
            {
                string selectedColumns = "";
                for (int sc = 0; sc < cblsearch.Items.Count; sc++)
                {
                    if (cblsearch.Items[sc].Selected == true)
                    {
                        if (selectedColumns == "")
                        {
                            selectedColumns = sc.ToString();
                        }
                        else
                        {
                            selectedColumns = selectedColumns + "," + sc;
                        }
                    }
                }
                sql = "if exists (select * from Master_Settings where settings='Salary1 report') update Master_Settings set value='" + selectedColumns + "' where settings='Salary1 report' else insert into Master_Settings (settings,value) values('Salary1 report','" + selectedColumns + "')";
                d2.update_method_wo_parameter(sql, "Text");
            }
            catch
            {
            }
            // btnslip was shown for each staff row but ends hidden here.
            btnslip.Visible = false;
        }
        catch (Exception ex)
        {
            // Any failure not caught above shows its full exception text in lblnorec.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
