/*
 * Builds a department-wise monthly salary statement in the fpsalary spreadsheet for the pay month
 * and year picked on the page. The layout comes first: 22 fixed staff and pay columns, then
 * allowance, gross, LOP, PF, deduction, incentive, account, net pay and remarks columns sized from
 * the college's incentives_master row. Each selected department is then read from monthlypay and
 * joined staff tables, and staff_attnd supplies loss-of-pay days. Rows are grouped by department,
 * designation and PF status, with Total and Department Total rows. A Grand Total row, net pay in
 * words, the saved column choice and paging come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region FUNCTIONS
    /// <summary>
    /// Inputs come from page controls (cblmonth, ddlyear2, cbldepttype, cblcategory, ddlpfcategory,
    /// cblallowance, cbldeduction, cblsearch) and Session["collegecode"]. Column positions are
    /// written into the class fields col, colgross and colheder, and running sums into IntMTotal
    /// and IntMTemp. The indexes found while building the header (colgross, colLOP, colheder,
    /// colded, incent, accflt) are what the row-filling code uses later, so the header part has to
    /// run before any row is written.
    /// </summary>
    public void func_deptwise()
    {
        // This outer try covers the whole build. A failure anywhere, such as a date text without
        // '/' or a missing data column, leaves the sheet as far as it got and shows the exception
        // text in lblnorec.
        try
        {
            // boolcol and boolcol1 become 1 once the Check No and Signature headers are written,
            // which stops those headers being written again for later departments. boolchecklist
            // records whether the current department's query returned any row.
            int boolcol1 = 0;
            int boolcol = 0;
            Boolean boolchecklist = false;
            // The column count is set several times while the header is prepared. The count that
            // the fixed headers rely on is 22, set further down, which gives indexes 0 to 21.
            fpsalary.Sheets[0].ColumnCount = 15;

            fpsalary.Sheets[0].AutoPostBack = false;
            fpsalary.Sheets[0].RowCount = 0;
            fpsalary.CommandBar.Visible = true;
            // 11 is only the starting page size. At the end it is replaced by the row count
            // whenever the sheet has rows, so a filled statement shows as one page.
            fpsalary.Sheets[0].PageSize = 11;
            fpsalary.Pager.Position = FarPoint.Web.Spread.PagerPosition.Top;
            fpsalary.Pager.Mode = FarPoint.Web.Spread.PagerMode.Both;
            darkstyle.Font.Bold = true;
            darkstyle.Font.Name = "Book Antiqua";
            darkstyle.Font.Size = FontUnit.Medium;
            darkstyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#0CA6CA");
            darkstyle.ForeColor = System.Drawing.Color.Black;
            darkstyle.HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].ColumnHeader.DefaultStyle = darkstyle;
            fpsalary.Pager.Font.Bold = true;
            fpsalary.Pager.Font.Name = "Arial";
            fpsalary.Pager.ForeColor = System.Drawing.Color.DarkGreen;
            fpsalary.Pager.BackColor = System.Drawing.Color.AliceBlue;
            fpsalary.Pager.PageCount = 5;
            fpsalary.Sheets[0].ColumnCount = 14;
            fpsalary.Sheets[0].SetColumnWidth(1, 200);
            fpsalary.Sheets[0].SetColumnWidth(2, 150);
            fpsalary.Sheets[0].SetColumnWidth(3, 150);
            fpsalary.Sheets[0].SetColumnWidth(4, 150);
            fpsalary.Sheets[0].SetColumnWidth(5, 150);
            fpsalary.Sheets[0].SetColumnWidth(6, 150);
            fpsalary.CommandBar.Visible = false;
            fpsalary.Sheets[0].SheetCorner.Columns[0].Visible = false;
            // The header is used as two rows. Row 0 holds every fixed caption and the group
            // captions Allowances and Deductions, and row 1 holds the name of each single
            // allowance and deduction column.
            fpsalary.Sheets[0].SheetCorner.RowCount = 2;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Select";
            fpsalary.Sheets[0].Columns[0, 1].Width = 10;
            // This one checkbox cell type is shared by the Select cell (column 1) of every staff
            // row.
            FarPoint.Web.Spread.CheckBoxCellType chkall1 = new FarPoint.Web.Spread.CheckBoxCellType();
            // From here the fixed columns run from 0 to 21. Every column added later is appended
            // after index 21, and its position is kept in allowcol, colgross, colLOP, colheder,
            // col, colded, incent or accflt.
            fpsalary.Sheets[0].ColumnCount = 22;

            // The print controls stay hidden until rows are known. btnprintmaster is shown and
            // then hidden again, so it ends hidden until the record check near the end makes it
            // visible.
            txtsms.Visible = true;
            fpsalary.Visible = true;
            btnprintmaster.Visible = true;
            Button3.Visible = false;
            btnprintmaster.Visible = false;
            Printcontrol.Visible = false;
            GridPrintmaster.Visible = false;

            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].Text = "Select";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].Text = "Staff Name";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].Text = "Designation";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].Text = "Dept";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].Text = "Dept Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 5].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].Text = "Design Acronym";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 6].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].Text = "Category";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 7].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].Text = "Staff Type";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 8].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].Text = "Date of Joining ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 9].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].Text = "Working Days ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 10].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].Text = "LOP Days ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 11].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 12].Text = "Previous Month LOP Days";
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 13].Text = "Current Month LOP Days";
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].Text = "LOP Date(s) ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 14].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 15].Text = "Basic ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 15].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 16].Text = "AGP ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 16].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 17].Text = "No. of Increment ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 17].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 18].Text = "Increment in Rs";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 18].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 19].Text = "Actual Basic ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 19].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 20].Text = "Basic Pay ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 20].HorizontalAlign = HorizontalAlign.Center;
            //
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 21].Text = "DA % ";
            fpsalary.Sheets[0].ColumnHeader.Cells[0, 21].HorizontalAlign = HorizontalAlign.Center;
            //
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
            // Fixed columns 0 to 21 get Book Antiqua at large size. Each appended column sets the
            // same font when it is created.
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

            // allowcol is reset to 22 for each incentives_master row read. accflt keeps 30 only
            // when no row is read; otherwise it becomes the column count after Acc No, Net Pay and
            // Remarks are added.
            int allowcol = 30;
            int accflt = 30;

            //----------------------search allowance
            sql1 = "select * from incentives_master where college_code=@collegecode";
            // con1 is opened for the incentives_master reader. It is closed and reopened before
            // each staff_attnd query further down, so every attendance read starts on a fresh
            // open.
            con1.Open();
            SqlCommand cmdgetallow = new SqlCommand(sql1, con1);
            cmdgetallow.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
            SqlDataReader drgetallow = cmdgetallow.ExecuteReader();
            // incent will hold the first incentive column and intpl the number of flagged ("1")
            // allowances. colLOP and colded will hold one past the LOP and Total Deduction
            // columns. All stay 0 if no incentives_master row is read.
            int incent = 0;
            int intpl = 0;
            int colLOP = 0;
            int colded = 0;
            // Each incentives_master row read appends a full set of allowance, gross, LOP, PF,
            // deduction, incentive and trailing columns. The index variables keep the values from
            // the last row read.
            while (drgetallow.Read())
            {
                // The allowances text is a ';'-separated list whose entries are split on '\'. Part
                // 0 is the allowance name, part 1 a flag, and for flagged entries part 2 is the
                // caption used as header text. Entries flagged "1" become incentive columns; all
                // others go into the Allowances band.
                string getvalueallow = drgetallow["allowances"].ToString();
                string[] splitallow = getvalueallow.Split(';');
                allowcol = 22;
                int getcnt = 0;
                int spcnt = 0;
                int getcnt1 = 0;
                // An entry with no '\', such as the empty piece after a trailing ';', has upper
                // bound 0 and is skipped, so it adds no column.
                for (int i = 0; i <= splitallow.GetUpperBound(0); i++)
                {
                    string allow = splitallow[i];
                    string[] allowstaffval = allow.Split('\\');
                    if (allowstaffval.GetUpperBound(0) > 0)
                    {
                        // Flag "1" entries put the name into spll_alll_tag_arry and part 2, when
                        // present, into splallw_arry, and intpl counts them. Example:
                        // "HRA\0;Bonus\1\Festival Bonus;" gives one band allowance, HRA, and one
                        // incentive whose header reads Festival Bonus and whose tag is Bonus.
                        if (allowstaffval[1] == "1")
                        {
                            spll_alll_tag_arry[intpl] = allowstaffval[0];
                            if (allowstaffval.Length >= 3)
                            {
                                splallw_arry[intpl] = allowstaffval[2];
                            }
                            getcnt++;
                            intpl++;
                        }
                        else
                        {
                            // Unflagged entries fill allow_arry in list order. getcnt1 becomes the
                            // number of Allowances-band columns, and spcnt counts the same
                            // entries.
                            allow_arry[getcnt1] = allowstaffval[0];
                            spcnt++;
                            getcnt1++;
                        }
                    }
                }
                int cnto = 0;
                // One column per band allowance is appended, starting at allowcol (22). The band
                // caption and its span are written only when there is at least one.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + getcnt1;
                if (getcnt1 != 0)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, allowcol].Text = "Allowances";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, allowcol].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, allowcol].Column.Width = 750;
                    // "Allowances" in header row 0 spans all getcnt1 band columns and is one row
                    // tall, which leaves row 1 for each allowance name.
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, allowcol, 1, getcnt1);
                    // This loop merges allow_arry with the cblallowance items in step, so both
                    // must list the allowances in the same order. In the selected branch a
                    // matching item is not consumed; the next pass then sees a mismatch, steps i
                    // back and moves cnto on. Example: allow_arry [HRA, CCA] and items [DA, HRA,
                    // CCA], all selected. DA mismatches, HRA fills column 22, HRA then mismatches
                    // CCA, and CCA fills column 23. The loop ends when i passes getcnt1, or keeps
                    // only advancing i once the items run out.
                    for (int i = 0; i <= getcnt1; i++)
                    {
                        if (cblallowance.Items.Count > cnto)
                        {
                            if (cblallowance.Items[cnto].Selected == true)
                            {
                                if (cblallowance.Items[cnto].Text == allow_arry[i])
                                {
                                    fpsalary.Sheets[0].Columns[allowcol + i].Visible = true;
                                    fpsalary.Sheets[0].Columns[allowcol + i].HorizontalAlign = HorizontalAlign.Center;
                                    fpsalary.Sheets[0].Columns[allowcol + i].Visible = true;
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, allowcol + i].Text = allow_arry[i];
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, allowcol + i].Column.Width = 100;
                                    fpsalary.ActiveSheetView.Columns[allowcol + i].Font.Size = FontUnit.Large;
                                    fpsalary.ActiveSheetView.Columns[allowcol + i].Font.Name = "Book Antiqua";
                                    fpsalary.Sheets[0].ColumnHeader.Cells[1, allowcol + i].HorizontalAlign = HorizontalAlign.Center;
                                }
                                else
                                {
                                    // Stepping i back makes the next pass retry the same allowance
                                    // against the next checkbox item.
                                    i--;
                                    cnto++;
                                }
                            }
                            else
                            {
                                // For an unselected item, a matching allowance column is hidden
                                // and gets no row-1 name, so per-staff values are never matched
                                // into it. A mismatch steps i back. Either way cnto moves on, and
                                // the alignment line below uses i after any step back.
                                if (cblallowance.Items[cnto].Text == allow_arry[i])
                                {
                                    fpsalary.Sheets[0].Columns[allowcol + i].Visible = false;
                                }
                                else
                                {
                                    i--;
                                }
                                fpsalary.Sheets[0].Columns[allowcol + i].HorizontalAlign = HorizontalAlign.Center;
                                cnto++;
                            }
                        }
                    }
                }
                // Actual Gross Pay and then Gross Pay are appended. After both, colgross equals
                // the count, so colgross - 2 is Actual Gross Pay and colgross - 1 is Gross Pay,
                // the indexes the staff rows use.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colgross = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Text = "Actual Gross Pay";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgross - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Column.Width = 150;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Name = "Book Antiqua";

                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colgross = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Text = "Gross Pay";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colgross - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colgross - 1].Column.Width = 100;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colgross - 1].Font.Name = "Book Antiqua";

                // colLOP - 1 is the LOP amount column, later filled from monthlypay.LOP.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;
                colLOP = fpsalary.Sheets[0].ColumnCount;

                fpsalary.Sheets[0].ColumnHeader.Cells[0, colLOP - 1].Text = "LOP";
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colLOP - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colLOP - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.ActiveSheetView.Columns[colLOP - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colLOP - 1].Font.Name = "Book Antiqua";

                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;

                // colheder is the count after PF No is added, so colheder - 1 is PF No. colheder
                // itself is where the Deductions caption goes, which is the first deduction column
                // when there is one.
                colheder = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 1, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].Text = "PF No";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.ActiveSheetView.Columns[colheder - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[colheder - 1].Font.Name = "Book Antiqua";
                //-------------------------------deduction

                string getdeduction = drgetallow["deductions"].ToString();
                // Deductions use the same ';' list, and i1 is its upper bound. With a trailing ';'
                // that gives one column per named deduction. Example: "PF;ESI;" splits into three
                // pieces, so i1 = 2 and two columns are added from col.
                string[] splitdeduction = getdeduction.Split(';');
                int i1 = splitdeduction.GetUpperBound(0);
                col = fpsalary.Sheets[0].ColumnCount;
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + i1;
                allowcol = fpsalary.Sheets[0].ColumnCount + 1;
                // When no deduction column was added, colheder equals the count and would point
                // one past the last column. It is moved back to the last column before the
                // Deductions caption is written there.
                if (colheder >= fpsalary.Sheets[0].ColumnCount)
                {
                    colheder = fpsalary.Sheets[0].ColumnCount - 1;
                }
                // i1 is raised to 1 so the caption span below covers one column even when no
                // deduction column was added.
                if (i1 == 0)
                {
                    i1 = 1;
                }
                // Both branches write the same caption and span, so search item 11 does not change
                // this header. It only decides later whether the LOP amount column shows.
                if (cblsearch.Items[11].Selected == true)
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].Text = "Deductions";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, col, 1, i1);
                }
                else
                {
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].Text = "Deductions";
                    fpsalary.Sheets[0].ColumnHeader.Cells[0, colheder].HorizontalAlign = HorizontalAlign.Center;
                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, col, 1, i1);
                }
                // The loop stops before the last piece, which skips the piece after a trailing
                // ';'. Deduction i is shown or hidden by cbldeduction item i, so that list must
                // hold the deductions in the same order and have at least as many items. A shown
                // column gets the name before any '\' in header row 1; a hidden one keeps the
                // whole piece.
                for (int i = 0; i < splitdeduction.GetUpperBound(0); i++)
                {

                    if (cbldeduction.Items[i].Selected == true)
                    {
                        fpsalary.Sheets[0].Columns[col + i].Visible = true;
                        string textg = splitdeduction[i];
                        string[] spliteded = textg.Split('\\');
                        if (spliteded.GetUpperBound(0) > 0)
                        {
                            fpsalary.Sheets[0].ColumnHeader.Cells[1, col + i].Text = spliteded[0].ToString();
                        }
                        else
                        {
                            fpsalary.Sheets[0].ColumnHeader.Cells[1, col + i].Text = splitdeduction[i];
                        }
                        fpsalary.Sheets[0].ColumnHeader.Cells[1, col + i].HorizontalAlign = HorizontalAlign.Center;
                        fpsalary.ActiveSheetView.Columns[col + i].Font.Size = FontUnit.Large;
                        fpsalary.ActiveSheetView.Columns[col + i].Font.Name = "Book Antiqua";
                    }
                    else
                    {
                        fpsalary.Sheets[0].Columns[col + i].Visible = false;
                        fpsalary.Sheets[0].ColumnHeader.Cells[1, col + i].Text = splitdeduction[i];
                        fpsalary.Sheets[0].ColumnHeader.Cells[1, col + i].HorizontalAlign = HorizontalAlign.Center;
                    }
                }
                // Total Deduction follows the deduction columns and sits at colded - 1.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 1;

                colded = fpsalary.Sheets[0].ColumnCount;

                fpsalary.Sheets[0].ColumnHeader.Cells[0, colded - 1].Text = "Total Deduction";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, colded - 1].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.ActiveSheetView.Columns[colded - 1].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, colded - 1, 2, 1);

                // Search item 28 decides whether Total Deduction shows. cblsearch is indexed
                // directly up to 28 in this method, so it needs at least 29 items, and their order
                // fixes which column each item controls.
                if (cblsearch.Items[28].Selected == true)
                {
                    fpsalary.Sheets[0].Columns[colded - 1].Visible = true;
                }
                else
                {
                    fpsalary.Sheets[0].Columns[colded - 1].Visible = false;
                }
                //-----------------------------------
                if (intpl != 0)
                {
                    // Incentive columns, one per flagged allowance, follow from incent. Each gets
                    // a two-row header with the caption from splallw_arry and the allowance name
                    // in the header Tag, which is what the per-staff code compares against.
                    int cnti = 0;
                    incent = fpsalary.Sheets[0].ColumnCount;
                    fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + intpl;
                    // This is the same step-by-step merge as the Allowances band, but it compares
                    // the cblallowance item text with the splallw_arry caption. For incentives,
                    // the checkbox text must therefore equal the caption, not the name.
                    for (int i = 0; i <= intpl; i++)
                    {
                        if (cblallowance.Items.Count > cnti)
                        {
                            if (cblallowance.Items[cnti].Selected == true)
                            {
                                if (cblallowance.Items[cnti].Text == splallw_arry[i])
                                {
                                    fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, incent + i, 2, 1);
                                    fpsalary.Sheets[0].Columns[incent + i].Visible = true;
                                    fpsalary.Sheets[0].Columns[incent + i].HorizontalAlign = HorizontalAlign.Center;
                                    fpsalary.Sheets[0].Columns[incent + i].Visible = true;
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].Locked = true;
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].Text = splallw_arry[i];
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].Tag = spll_alll_tag_arry[i];
                                    fpsalary.ActiveSheetView.Columns[incent + i].Font.Size = FontUnit.Large;
                                    fpsalary.ActiveSheetView.Columns[incent + i].Font.Name = "Book Antiqua";
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].HorizontalAlign = HorizontalAlign.Center;
                                }
                                else
                                {
                                    i--;
                                    cnti++;
                                }
                            }
                            else
                            {
                                if (cblallowance.Items[cnti].Text == splallw_arry[i])
                                {
                                    cnti++;
                                    // For an unselected incentive, intpl is lowered by one. That
                                    // shortens this loop and later limits how many incentive
                                    // header tags the per-staff search reads. Example: with two
                                    // incentives and only the first one unselected, intpl is 1
                                    // after this block.
                                    intpl--;
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].Text = splallw_arry[i];
                                    fpsalary.Sheets[0].ColumnHeader.Cells[0, incent + i].Tag = spll_alll_tag_arry[i];
                                    fpsalary.Sheets[0].Columns[incent + i].Visible = false;
                                    fpsalary.Sheets[0].Columns[incent + i].HorizontalAlign = HorizontalAlign.Center;
                                }
                                else
                                {
                                    cnti++;
                                    i--;
                                }
                            }
                        }
                    }
                }
                // Acc No, Net Pay and Remarks close the layout. accflt is the count after they are
                // added, so they sit at accflt - 3, accflt - 2 and accflt - 1.
                fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 3;
                accflt = fpsalary.Sheets[0].ColumnCount;
                fpsalary.ActiveSheetView.Columns[accflt - 3].Font.Name = "Book Antiqua";
                fpsalary.ActiveSheetView.Columns[accflt - 3].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 3].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, accflt - 3, 2, 1);
                // Every cell in the Acc No column gets a plain text cell type.
                FarPoint.Web.Spread.TextCellType txttype = new FarPoint.Web.Spread.TextCellType();
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 3].Text = "Acc No";
                fpsalary.Sheets[0].Columns[accflt - 3].CellType = txttype;
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 2].Text = "Net Pay";
                fpsalary.ActiveSheetView.Columns[accflt - 2].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[accflt - 2].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 2].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, accflt - 2, 2, 1);
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 1].Text = "Remarks";
                fpsalary.ActiveSheetView.Columns[accflt - 1].Font.Size = FontUnit.Large;
                fpsalary.ActiveSheetView.Columns[accflt - 1].Font.Name = "Book Antiqua";
                fpsalary.Sheets[0].ColumnHeader.Cells[0, accflt - 1].HorizontalAlign = HorizontalAlign.Center;
                fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, accflt - 1, 2, 1);

            }
            // The sheet corner gets a bold size-10 style and an S.No caption in its first cell,
            // spanning three corner rows.
            FarPoint.Web.Spread.StyleInfo StyleInfoHead = new FarPoint.Web.Spread.StyleInfo();
            StyleInfoHead.Font.Size = 10;
            StyleInfoHead.Font.Bold = true;
            fpsalary.Sheets[0].SheetCornerStyle = new FarPoint.Web.Spread.StyleInfo(StyleInfoHead);
            fpsalary.Sheets[0].AllowTableCorner = true;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Text = "S.No";
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].BackColor = System.Drawing.Color.AliceBlue;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].HorizontalAlign = HorizontalAlign.Center;
            fpsalary.Sheets[0].SheetCorner.Cells[0, 0].Border.BorderColorRight = Color.White;
            fpsalary.Sheets[0].SheetCornerSpanModel.Add(0, 0, 3, 1);
            string strdate = "";
            string strdate1 = "";
            // The pay period comes from hrpaymonths for the chosen month number, year and college,
            // using style 103 (dd/mm/yyyy). When a row exists, its dates replace Txtentryfrom and
            // Txtentryto. Otherwise whatever those boxes already hold is used.
            sql1 = "select distinct CONVERT(VARCHAR(10),from_date,103) as from_date,convert(VARCHAR(10),to_date,103) as to_date from hrpaymonths where paymonthnum=@paymonthnum and PayYear=@payyear and college_Code=@collegecode";
            SqlDataAdapter daaa = new SqlDataAdapter(sql1, con);
            daaa.SelectCommand.Parameters.AddWithValue("@paymonthnum", cblmonth.SelectedItem.Value.ToString());
            daaa.SelectCommand.Parameters.AddWithValue("@payyear", ddlyear2.SelectedItem.Text.ToString());
            daaa.SelectCommand.Parameters.AddWithValue("@collegecode", Session["collegecode"].ToString());
            DataSet dddd = new DataSet();
            daaa.Fill(dddd);
            if (dddd.Tables[0].Rows.Count > 0)
            {
                strdate = dddd.Tables[0].Rows[0]["from_date"].ToString();
                Txtentryfrom.Text = strdate;
                strdate1 = dddd.Tables[0].Rows[0]["to_date"].ToString();
                Txtentryto.Text = strdate1;
            }
            // Both dates are reordered from dd/mm/yyyy to mm/dd/yyyy for the staff query
            // parameters. Example: a from text of day 26, month 03 gives "03/26/yyyy". A text with
            // fewer than two '/' makes the index throw, which ends the build through the outer
            // catch.
            string str = Txtentryfrom.Text.ToString();
            string[] s2 = str.Split('/');
            string dd = s2[1].ToString() + "/" + s2[0].ToString() + "/" + s2[2].ToString();
            string ddd = Txtentryto.Text.ToString();
            string[] s1 = ddd.Split('/');
            string ddd1 = s1[1].ToString() + "/" + s1[0].ToString() + "/" + s1[2].ToString();
            // The college name and address are read from collinfo into locals. When the college
            // has no collinfo row, reading a field after the failed Read throws, and the outer
            // catch reports it.
            string sqlstr = "select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode from collinfo where college_code=@collegecode";
            // Closing first keeps the Open call from failing if con was left open; closing an
            // already closed connection has no effect.
            con.Close();
            con.Open();
            SqlCommand cmd = new SqlCommand(sqlstr, con);
            cmd.Parameters.AddWithValue("@collegecode", Session["collegecode"].ToString());
            SqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            string collname = "";
            string add1 = "";
            string add2 = "";
            string add3 = "";
            string pin = "";
            collname = Convert.ToString(dr["collname"]);
            add1 = Convert.ToString(dr["address1"]);
            add2 = Convert.ToString(dr["address2"]);
            add3 = Convert.ToString(dr["address3"]);
            pin = Convert.ToString(dr["pincode"]);
            // Both header rows are bold and large, and row 1 gets a black bottom border to
            // separate the header from the data rows.
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Size = FontUnit.Large;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[0].Font.Size = FontUnit.Large;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Bold = true;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Font.Size = FontUnit.Large;
            fpsalary.Sheets[0].ColumnHeader.Rows[1].Border.BorderColorBottom = System.Drawing.Color.Black;
            fpsalary.Sheets[0].ColumnHeader.Cells[1, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
            // etno is the row index of the current group's heading row, where group sums start.
            // changecount is the row index where the current department's first heading row went,
            // where Department Total sums start. dept holds the last department name seen across
            // all selected departments.
            int etno = 0;
            Boolean boolcheck = false;
            int changecount = 0;
            string dept = "";
            // tbseattype reads "---Select---" when no department is chosen. In that case the else
            // branch at the end hides the grid and shows lbldeppt.
            if (tbseattype.Text != "---Select---")
            {
                int getmulti = 0;
                int sno = 0;
                getmulti = 0;
                // Each selected department is queried and filled on its own, so a department that
                // returns rows ends with its own Total and Department Total rows.
                for (; getmulti < cbldepttype.Items.Count; getmulti++)
                {
                    if (cbldepttype.Items[getmulti].Selected == true)
                    {
                        lbldeppt.Visible = false;
                        // A staff member is included when the monthlypay row matches the pay year,
                        // month and college and stafftrans holds their latest record
                        // (latestrec=1). They must also be either not resigned or not settled, or
                        // resigned with a relieving date on or after the period end or inside the
                        // period.
                        sql = " SELECT monthlypay.*,is_pf,desig_master.priority,dept_acronym,staff_name,bankaccount,pfnumber,CONVERT(VARCHAR(10),staffmaster.join_date,103) as joindate,monthlypay.pay_band,monthlypay.grade_pay,desig_master.desig_acronym,monthlypay.LOP,hrdept_master.dept_name as deptname,desig_master.desig_name as designame,staffmaster.resign from monthlypay,desig_master,stafftrans,staffmaster,hrdept_master Where hrdept_master.dept_code=stafftrans.dept_code and stafftrans.staff_code=monthlypay.staff_code and stafftrans.latestrec=1 and desig_master.desig_code=stafftrans.desig_code and monthlypay.PayYear=@payyear and monthlypay.PayMonth=@paymonth and monthlypay.college_code=@collegecode and desig_master.collegecode=@collegecode and staffmaster.staff_code=monthlypay.staff_code  and ((staffmaster.resign=0 or staffmaster.settled=0) or(staffmaster.resign=1 and staffmaster.relieve_date>=@todate) or (staffmaster.resign=1 and staffmaster.relieve_date between @fromdate and @todate))";
                        List<SqlParameter> sqlparams = new List<SqlParameter>();
                        sqlparams.Add(new SqlParameter("@payyear", ddlyear2.SelectedValue.ToString()));
                        sqlparams.Add(new SqlParameter("@paymonth", cblmonth.SelectedValue.ToString()));
                        sqlparams.Add(new SqlParameter("@collegecode", Convert.ToString(Session["collegecode"])));
                        sqlparams.Add(new SqlParameter("@todate", ddd1));
                        sqlparams.Add(new SqlParameter("@fromdate", dd));

                        // The department code, and the optional category and PF filters below, are
                        // added as parameters appended to the same base statement for every
                        // department.
                        sql = sql + "  and hrdept_master.dept_code =@deptcode";
                        sqlparams.Add(new SqlParameter("@deptcode", cbldepttype.Items[getmulti].Value.ToString()));
                        // tbblood reads "---Select---" when no category is chosen. Each selected
                        // category gets its own parameter named from its item index. Example:
                        // items 0 and 2 selected give " in (@category0,@category2)" with two
                        // parameters.
                        if (tbblood.Text != "---Select---")
                        {
                            strcategory = "";
                            int catc = 0;
                            catc = 0;
                            for (; catc < cblcategory.Items.Count; catc++)
                            {
                                if (cblcategory.Items[catc].Selected == true)
                                {
                                    if (strcategory == "")
                                    {
                                        strcategory = "@category" + catc;
                                    }
                                    else
                                    {
                                        strcategory = strcategory + ",@category" + catc;
                                    }
                                    sqlparams.Add(new SqlParameter("@category" + catc, cblcategory.Items[catc].Value.ToString()));
                                }
                            }
                            if (strcategory != "")
                            {
                                strcategory = " in (" + strcategory + ")";
                            }
                            sql = sql + "  and stafftrans.category_code" + strcategory;
                        }
                        // When the PF choice is not All, staff are filtered on is_pf, with a null
                        // is_pf taken as 0.
                        if (ddlpfcategory.SelectedItem.Text != "All")
                        {
                            sql = sql + " and isnull(staffmaster.is_pf,0)=@ispf";
                            sqlparams.Add(new SqlParameter("@ispf", ddlpfcategory.SelectedItem.Value.ToString()));
                        }
                        // Sorting by department, designation and PF status keeps each group
                        // together. The grouping below starts a new group only when the
                        // department-designation-PF key differs from the previous row's key.
                        sql = sql + " order by  monthlypay.dept_name,monthlypay.desig_name,Is_PF,staffmaster.join_date,staffmaster.staff_code";

                        con.Close();
                        con.Open();
                        SqlCommand cmd1 = new SqlCommand(sql, con);
                        cmd1.Parameters.AddRange(sqlparams.ToArray());
                        SqlDataReader dr1 = cmd1.ExecuteReader();
                        string split = "";
                        // boolchecklist is reset for each department, so closing totals are added
                        // only for a department that returned rows. boolcheck, once true, stays
                        // true for the rest of the run and decides whether "No Records Found"
                        // shows.
                        boolchecklist = false;
                        while (dr1.Read())
                        {
                            boolchecklist = true;
                            boolcheck = true;
                            // is_pf "1" is labelled With PF and every other value With Out PF. The
                            // label becomes part of the group key.
                            string pfstatus = dr1["is_pf"].ToString();
                            if (pfstatus == "1")
                            {
                                pfstatus = "With PF";
                            }
                            else
                            {
                                pfstatus = "With Out PF";
                            }
                            // boolmidchange is true when the department name differs from an
                            // earlier non-empty one, as on the first row of a later department.
                            // The previous department's closing totals were already written at the
                            // end of its own query when it had rows, so no Total is added for it
                            // here. changecount then records the row where this department starts.
                            bool boolmidchange = false;
                            if (dept != dr1["dept_name"].ToString())
                            {
                                if (dept != "")
                                {
                                    boolmidchange = true;
                                }
                                dept = dr1["dept_name"].ToString();
                                changecount = fpsalary.Sheets[0].RowCount;
                            }
                            // The group key joins department, designation and PF label with '-',
                            // for example "Physics-Lecturer-With PF". split is reset for each
                            // department, so the first row of every department starts a group.
                            string split2 = dr1["dept_name"].ToString() + '-' + dr1["desig_name"].ToString() + '-' + pfstatus;
                            if (split != split2)
                            {
                                sno = 0;
                                // A Total row for the group just ended is added only within a
                                // department, and only once the sheet has at least two rows.
                                if (boolmidchange == false)
                                {
                                    if (fpsalary.Sheets[0].RowCount - 1 > 0)
                                    {
                                        fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                                        fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].Font.Bold = true;
                                        fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Right;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "Total";
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                                        // The Total label spans columns 0 to 13 of its row.
                                        fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 14);
                                        // Sums run from column 13 up to ColumnCount - 2, skipping
                                        // column 15 (Basic), colheder - 1 (PF No) and accflt - 3
                                        // (Acc No).
                                        for (int j = 13; j < fpsalary.Sheets[0].ColumnCount; j++)
                                        {
                                            if (j != fpsalary.Sheets[0].ColumnCount - 1 && j != 15 && j != colheder - 1 && j != accflt - 3)
                                            {
                                                IntMTotal = 0;
                                                // Rows from the group heading (etno) down to the row
                                                // before the new Total are added. Rows labelled
                                                // Total, "-" cells and blank cells count as 0, and
                                                // double.TryParse leaves 0 for text that is not a
                                                // number. Example: 1200, "-" and 800 sum to 2000.
                                                for (int z = etno; z < fpsalary.Sheets[0].RowCount - 1; z++)
                                                {
                                                    IntMTemp = 0;
                                                    if (fpsalary.Sheets[0].Cells[z, 0].Text != "Total")
                                                    {
                                                        if (fpsalary.Sheets[0].Cells[z, j].Text != "-")
                                                        {
                                                            if (fpsalary.Sheets[0].Cells[z, j].Text != "")
                                                            {
                                                                double.TryParse(Convert.ToString(fpsalary.Sheets[0].Cells[z, j].Text), out IntMTemp);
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
                                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Size = FontUnit.Large;
                                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].HorizontalAlign = HorizontalAlign.Right;
                                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Bold = true;
                                                // A sum of 0 or less is shown as "-", which the
                                                // later sums also read as 0.
                                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Text = IntMTotal > 0 ? IntMTotal + "" : "-";
                                            }
                                        }
                                    }
                                }
                                // The new group's heading row carries the key in column 0,
                                // coloured sky blue, and spans all but the last column. etno
                                // points at it, so the next group Total sums from here.
                                split = split2;
                                fpsalary.Sheets[0].Rows.Count = fpsalary.Sheets[0].Rows.Count + 1;
                                etno = fpsalary.Sheets[0].Rows.Count - 1;
                                fpsalary.Sheets[0].Cells[etno, 0].Text = split;

                                fpsalary.Sheets[0].Cells[etno, 0].BackColor = System.Drawing.Color.SkyBlue;
                                fpsalary.Sheets[0].Cells[etno, 0].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.Sheets[0].AddSpanCell(etno, 0, 1, fpsalary.Sheets[0].ColumnCount - 1);
                            }
                            // Each staff member gets a new row. sno2 is the new row count, so sno2
                            // - 1 is that row's index.
                            fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                            int sno2 = Convert.ToInt32(fpsalary.Sheets[0].RowCount);
                            // HasRows is true for every row returned by Read, so this block runs
                            // for each staff row.
                            if (dr1.HasRows)
                            {
                                btnslip.Visible = true;
                                chkactual.Visible = true;
                                string staffname = "";
                                string joindate = "";
                                string deptname = "";
                                string deptacr = "";
                                string basic1 = "";
                                string agp = "";
                                string incamt = "";
                                string inctimes = "";
                                string desigacra = "";
                                string netdds = "";
                                string designame = "";
                                string bsalary = "";
                                string staffty = "";
                                string existbasic = "";
                                string netsal = "";
                                string netadd = "";
                                string staffcode = "";
                                // Column widths are set again for every staff row, with the same
                                // values each time.
                                fpsalary.Sheets[0].SetColumnWidth(0, 100);
                                fpsalary.Sheets[0].SetColumnWidth(2, 250);
                                fpsalary.Sheets[0].SetColumnWidth(3, 150);
                                fpsalary.Sheets[0].SetColumnWidth(4, 150);
                                fpsalary.Sheets[0].SetColumnWidth(5, 100);
                                fpsalary.Sheets[0].SetColumnWidth(6, 150);
                                fpsalary.Sheets[0].SetColumnWidth(9, 50);
                                fpsalary.Sheets[0].SetColumnWidth(10, 75);
                                fpsalary.Sheets[0].SetColumnWidth(11, 75);

                                string ddl = Txtentryfrom.Text.ToString();
                                string tomonthtext = "";
                                string toyear = "";
                                string tomonthyear = "";
                                // The from day, month and year come from Txtentryfrom (dd1). The
                                // to month and year come from s1, the earlier split of Txtentryto,
                                // and the to day comes from dd2.
                                string[] dd1 = ddl.Split('/');
                                staffcode = dr1["staff_code"].ToString();
                                joindate = dr1["joindate"].ToString();

                                // leavedetail is a ';' list whose first piece is shown as Working
                                // Days. An empty leavedetail gives an empty first piece.
                                string leavedetail = dr1["leavedetail"].ToString();
                                string[] leaveparts = leavedetail.Split(';');
                                string wrkingday = leaveparts[0];

                                int cnt = 0;
                                int y = Convert.ToInt16(dd1[2]);

                                string ddf = Txtentryto.Text.ToString();
                                string[] dd2 = ddf.Split('/');
                                toyear = s1[2];

                                string frommonthtext = dd1[1].ToString();
                                int frommonth = Convert.ToInt16(frommonthtext);
                                tomonthtext = s1[1];
                                int tomonth = Convert.ToInt16(tomonthtext);
                                string fromyear = dd1[2].ToString();
                                // mon_year keys are built from the parsed month without a leading
                                // zero. A from date of day 26, month 03 gives "3/yyyy", and a to
                                // date in month 04 gives "4/yyyy". staff_attnd.mon_year must
                                // use the same form to match.
                                string frommonthyear = frommonth.ToString() + "/" + fromyear;
                                tomonthyear = tomonth.ToString() + "/" + toyear;
                                int todays = Convert.ToInt32(dd2[0].ToString());
                                string fromday = dd1[0].ToString();
                                cnt = Convert.ToInt32(fromday);
                                double lopfirsthalf = 0;
                                double lopsecondhalf = 0;
                                double cntvalue = 0;
                                string lopdates = "";
                                // maxdays, from getmaxdays(frommonth, y), is the last day scanned
                                // in the from month when the period spans two months.
                                int maxdays = getmaxdays(frommonth, y);

                                // Only the month numbers are compared. A period inside one month
                                // takes the first branch, and one that crosses a month end takes
                                // the second.
                                if (frommonth == tomonth)
                                {
                                    // Single-month case: each day from the from day to the to day
                                    // is checked. staff_attnd is queried again for each day, and
                                    // with equal bounds the between test matches the one mon_year
                                    // key.
                                    for (; cnt <= todays; cnt++)
                                    {
                                        int intcnt2 = 0;
                                        int tt2 = 0;
                                        tt2 = cnt;
                                        sql1 = "select * from staff_attnd where mon_year between @frommonthyear and @tomonthyear and staff_code=@staffcode";
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd4 = new SqlCommand(sql1, con1);
                                        cmd4.Parameters.AddWithValue("@frommonthyear", frommonthyear);
                                        cmd4.Parameters.AddWithValue("@tomonthyear", tomonthyear);
                                        cmd4.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr4 = cmd4.ExecuteReader();
                                        while (dr4.Read())
                                        {
                                            if (dr4.HasRows == true)
                                            {
                                                string list11 = "";
                                                // staff_attnd is read with select *, so a day's mark
                                                // is found by position: day d is at column 3 + d, so
                                                // day 1 is at ordinal 4 and day 31 at 34. The
                                                // table's column order has to keep that layout.
                                                int day = 3 + tt2;
                                                list11 = dr4[day].ToString();
                                                if (list11 != "")
                                                {
                                                    // A mark holds two halves separated by '-', and each
                                                    // half marked LOP or A adds 0.5. Example: "P-LOP"
                                                    // adds 0.5 and "A-A" adds 1. A non-empty mark
                                                    // without '-' makes spl[1] throw.
                                                    string[] spl = list11.Split('-');
                                                    string day1 = "";
                                                    string day2 = "";
                                                    day1 = spl[0].ToString();
                                                    day2 = spl[1].ToString();
                                                    if (day1 == "LOP" || day1 == "A")
                                                    {
                                                        lopfirsthalf = lopfirsthalf + 0.5;
                                                        intcnt2 = 1;
                                                    }
                                                    if (day2 == "LOP" || day2 == "A")
                                                    {
                                                        lopsecondhalf = lopsecondhalf + 0.5;
                                                        intcnt2 = 1;
                                                    }
                                                    // A day with at least one LOP half is listed once in
                                                    // lopdates. The list starts with a comma, which is
                                                    // removed after the scan.
                                                    if (intcnt2 == 1)
                                                    {
                                                        lopdates = lopdates + "," + cnt;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    cntvalue = lopfirsthalf + lopsecondhalf;
                                    // These visibility settings do not last. Every column from 1
                                    // to 21 is hidden later for the same row and reshown only by
                                    // the cblsearch items.
                                    fpsalary.Sheets[0].Columns[10].Visible = false;
                                    fpsalary.Sheets[0].Columns[11].Visible = false;
                                    fpsalary.Sheets[0].Columns[9].Visible = true;
                                    // LOP Days (11) gets the total of half days. Example: three
                                    // half-day LOP marks give 1.5.
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 11].Text = cntvalue.ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 9].HorizontalAlign = HorizontalAlign.Center;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 1].CellType = chkall1;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 1].HorizontalAlign = HorizontalAlign.Center;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 11].Text = cntvalue.ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 8].Text = dr1["stftype"].ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 8].Locked = true;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 10].Text = wrkingday.ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 10].HorizontalAlign = HorizontalAlign.Center;

                                    // Removing the first character drops the leading comma, so
                                    // ",3,5" becomes "3,5".
                                    if (lopdates != "")
                                    {
                                        lopdates = lopdates.Substring(1, lopdates.Length - 1);
                                    }
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 14].Text = lopdates;
                                }
                                else
                                {
                                    // Two-month case, first part: days from the from day to
                                    // maxdays in the from month, queried by the from month key
                                    // alone. Column 12 (Previous Month LOP Days) is rewritten on
                                    // each pass and ends with that month's total.
                                    for (; cnt <= maxdays; cnt++)
                                    {
                                        fpsalary.Sheets[0].Columns[10].Visible = true;
                                        fpsalary.Sheets[0].Columns[11].Visible = true;
                                        fpsalary.Sheets[0].Columns[9].Visible = false;

                                        int tt2 = 0;
                                        tt2 = cnt;
                                        sql1 = "select * from staff_attnd where mon_year= @monthyear and staff_code=@staffcode";
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd4 = new SqlCommand(sql1, con1);
                                        cmd4.Parameters.AddWithValue("@monthyear", frommonthyear);
                                        cmd4.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr4 = cmd4.ExecuteReader();
                                        while (dr4.Read())
                                        {
                                            if (dr4.HasRows == true)
                                            {
                                                int intcnt2 = 0;
                                                string list11 = "";
                                                int day = 3 + tt2;
                                                list11 = dr4[day].ToString();
                                                if (list11 != "")
                                                {
                                                    string[] spl = list11.Split('-');
                                                    string day1 = "";
                                                    string day2 = "";
                                                    day1 = spl[0].ToString();
                                                    day2 = spl[1].ToString();
                                                    if (day1 == "LOP" || day1 == "A")
                                                    {
                                                        lopfirsthalf = lopfirsthalf + 0.5;
                                                        intcnt2 = 1;
                                                    }
                                                    if (day2 == "LOP" || day2 == "A")
                                                    {
                                                        lopsecondhalf = lopsecondhalf + 0.5;
                                                        intcnt2 = 1;
                                                    }
                                                    if (intcnt2 == 1)
                                                    {
                                                        lopdates = lopdates + "," + cnt;
                                                    }
                                                }
                                            }
                                        }
                                        cntvalue = lopsecondhalf + lopfirsthalf;
                                        fpsalary.Sheets[0].Cells[sno2 - 1, 12].Text = cntvalue.ToString();
                                        fpsalary.Sheets[0].Cells[sno2 - 1, 12].Locked = true;
                                        fpsalary.Sheets[0].Cells[sno2 - 1, 12].HorizontalAlign = HorizontalAlign.Center;
                                    }
                                    // The half-day counters are reset for the to month, while
                                    // cntvalue keeps the from-month total for the LOP Days sum
                                    // below.
                                    lopsecondhalf = 0;
                                    lopfirsthalf = 0;
                                    // Second part: days 1 to the to day in the to month, queried
                                    // by the to month key. Dates go into the same lopdates list,
                                    // so "28,3" means day 28 of the from month and day 3 of the to
                                    // month.
                                    for (int dayno = 1; dayno <= todays; dayno++)
                                    {
                                        sql1 = "select * from staff_attnd where mon_year= @monthyear and staff_code=@staffcode";
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd5 = new SqlCommand(sql1, con1);
                                        cmd5.Parameters.AddWithValue("@monthyear", tomonthyear);
                                        cmd5.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr5 = cmd5.ExecuteReader();
                                        while (dr5.Read())
                                        {
                                            if (dr5.HasRows == true)
                                            {
                                                int intcnt3 = 0;
                                                string list12 = "";
                                                int day = 3 + dayno;
                                                list12 = dr5[day].ToString();
                                                if (list12 != "")
                                                {
                                                    string[] spl = list12.Split('-');
                                                    string day1 = "";
                                                    string day2 = "";
                                                    day1 = spl[0].ToString();
                                                    day2 = spl[1].ToString();
                                                    if (day1 == "LOP" || day1 == "A")
                                                    {
                                                        lopfirsthalf = lopfirsthalf + 0.5;
                                                        intcnt3 = 1;
                                                    }
                                                    if (day2 == "LOP" || day2 == "A")
                                                    {
                                                        lopsecondhalf = lopsecondhalf + 0.5;
                                                        intcnt3 = 1;
                                                    }
                                                    if (intcnt3 == 1)
                                                    {
                                                        lopdates = lopdates + "," + dayno;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // cntvalue still holds the from-month count: the LOP Days
                                    // column takes both months, Current Month the to month.
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 11].Text = (cntvalue + lopfirsthalf + lopsecondhalf).ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 1].CellType = chkall1;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 8].Text = dr1["stftype"].ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 10].Text = wrkingday.ToString();
                                    // cntvalue is reused for the to-month count, which is shown in
                                    // Current Month LOP Days (13).
                                    cntvalue = lopfirsthalf + lopsecondhalf;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 13].Text = cntvalue.ToString();
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 13].Locked = true;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 13].HorizontalAlign = HorizontalAlign.Center;
                                    if (lopdates != "")
                                    {
                                        lopdates = lopdates.Substring(1, lopdates.Length - 1);
                                    }
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 14].Text = lopdates;
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 14].Locked = true;
                                }
                                //---------------------------

                                sno = sno + 1;

                                // The serial number sno restarts at 1 in every group, because a
                                // new group key sets it back to 0 before this increment.
                                staffname = dr1["staff_name"].ToString();
                                deptname = dr1["deptname"].ToString();
                                designame = dr1["designame"].ToString();
                                deptacr = dr1["dept_acronym"].ToString();
                                basic1 = dr1["Basic"].ToString();
                                agp = dr1["AGP"].ToString();
                                incamt = dr1["IncrementAmt"].ToString();
                                inctimes = dr1["IncrementTime"].ToString();
                                desigacra = dr1["desig_acronym"].ToString();
                                bsalary = dr1["bsalary"].ToString();
                                existbasic = dr1["basic_alone"].ToString();
                                staffty = dr1["stftype"].ToString();
                                netadd = dr1["netadd"].ToString();
                                netdds = dr1["netded"].ToString();
                                netsal = dr1["netsal"].ToString();
                                string lop1 = dr1["LOP"].ToString();
                                string resign = dr1["resign"].ToString();
                                // resign is compared both as the text true and as 1, so either
                                // form marks the row pink.
                                if (resign.Trim().ToLower() == "true" || resign.Trim() == "1")
                                {
                                    fpsalary.Sheets[0].Rows[sno2 - 1].BackColor = Color.Pink;
                                }
                                fpsalary.Sheets[0].Cells[sno2 - 1, 0].Text = sno.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 0].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 2].Text = staffname.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 2].Locked = true;
                                // The staff code is kept in the Staff Name cell's Tag, where it is
                                // not displayed.
                                fpsalary.Sheets[0].Cells[sno2 - 1, 2].Tag = staffcode;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 4].Text = deptname.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 4].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 5].Text = deptacr.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 5].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 6].Text = desigacra.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 6].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 9].Text = joindate.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 9].Locked = true;

                                fpsalary.Sheets[0].Cells[sno2 - 1, 3].Text = designame.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 7].Text = staffty.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 7].Locked = true;
                                string allw2 = dr1["allowances"].ToString();
                                double sum = 0;
                                double sum1 = 0;
                                // Per-staff allowances are separated by '\' and their fields by
                                // ';': 0 name, 1 mode, 2 rate or fixed amount, 3 the amount paid. The loop stops
                                // before the last element, so the text is expected to end with a
                                // '\'.
                                string[] spt = allw2.Split('\\');
                                for (int i = 0; i < spt.GetUpperBound(0); i++)
                                {
                                    string valu = spt[i];
                                    string[] spl1 = valu.Split(';');
                                    double sumaa = 0;
                                    double sumaa1 = 0;
                                    double sumaa2 = 0;
                                    sum1 = 0;
                                    string splv = spl1[0];
                                    string splv1 = spl1[3];

                                    string getallw = spl1[3];
                                    string splv2 = spl1[3];
                                    sumaa1 = Convert.ToDouble(splv1);
                                    sumaa1 = Math.Round(sumaa1, 0);
                                    // getallw is the part of the amount before any '-', with a
                                    // blank taken as "0". It is the text written into a matched
                                    // allowance column, and sumaa is its rounded value.
                                    string[] sptt = getallw.Split('-');
                                    getallw = sptt[0];
                                    if (getallw.Trim() == "" || getallw == null)
                                    {
                                        getallw = "0";
                                    }
                                    sumaa = Convert.ToDouble(getallw);
                                    sumaa = Math.Round(sumaa, 0);
                                    sumaa2 = Convert.ToDouble(splv2);
                                    sumaa2 = Math.Round(sumaa2, 0);
                                    // sum1 is reset for each entry. sumaa1 and sumaa2 are both the
                                    // rounded part-3 amount, so for 1200.4 both are 1200 and the
                                    // difference added is 0.
                                    sum1 = sum1 + (sumaa1 - sumaa2);
                                    int cnt1 = 0;
                                    splv = splv.ToUpper();
                                    // Columns 13 to accflt - 2 are searched by their header row 1
                                    // name, ignoring case, and every cell passed over is locked.
                                    // Only the Allowances band and the deduction columns carry
                                    // row-1 names, so matches land there.
                                    for (int j = 13; j <= accflt - 2; j++)
                                    {
                                        string header = fpsalary.Sheets[0].ColumnHeader.Cells[1, j].Text;
                                        header = header.ToUpper();
                                        // I.T.DED sets cnt1 to 5, so even without a header match
                                        // the incentive search below is skipped for this entry.
                                        if (splv == "I.T.DED")
                                        {
                                            cnt1 = 5;
                                        }
                                        fpsalary.Sheets[0].Cells[sno2 - 1, j].Locked = true;
                                        if (splv == header)
                                        {
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].Text = getallw.ToString();
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].Locked = true;
                                            // sum collects the rounded matched allowances for the
                                            // Actual Gross Pay fallback.
                                            sum = Convert.ToDouble(sumaa) + sum;
                                            cnt1++;
                                            // Any matched allowance in Percent mode writes its rate
                                            // text into DA % (column 21). If several do,
                                            // the last one in the staff's list stays.
                                            if (spl1[1] == "Percent")
                                            {
                                                fpsalary.Sheets[0].Cells[sno2 - 1, 21].Text = spl1[2];
                                                fpsalary.Sheets[0].Cells[sno2 - 1, 21].Locked = true;

                                            }
                                            // Setting j to accflt ends the search at the first
                                            // match. The INCENTIVE check below still runs on that
                                            // pass.
                                            j = accflt;
                                        }
                                        // An entry named INCENTIVE sets intpl to 2. From then on,
                                        // the incentive search reads the first two incentive
                                        // header tags for this entry and for every later entry and
                                        // staff row.
                                        if (splv == "INCENTIVE")
                                        {
                                            intpl = 2;
                                        }
                                    }
                                    int cntt = 0;
                                    // Only an entry with no matching named column is looked up
                                    // among the incentive columns by header Tag. There the full
                                    // rounded amount sumaa1 is written.
                                    if (cnt1 == 0)
                                    {
                                        for (int j = incent; j <= fpsalary.Sheets[0].ColumnCount - 2; j++)
                                        {
                                            string cel1 = "";

                                            // Only the first intpl incentive columns have their
                                            // Tag read. Any later column compares against an empty
                                            // string.
                                            if (intpl > cntt)
                                            {
                                                cel1 = Convert.ToString(fpsalary.Sheets[0].ColumnHeader.Cells[0, j].Tag);
                                                cel1 = cel1.ToUpper();
                                                cntt++;
                                            }
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].Locked = true;
                                            if (splv == cel1)
                                            {
                                                fpsalary.Sheets[0].Cells[sno2 - 1, j].Text = sumaa1.ToString();
                                                fpsalary.Sheets[0].Cells[sno2 - 1, j].Locked = true;

                                            }
                                        }
                                    }
                                }
                                double lopsum2 = 0, lopsum3 = 0, lopsum4 = 0;
                                lopsum2 = Convert.ToDouble(lop1);
                                lopsum2 = Math.Round(lopsum2, 0);
                                sum1 = sum1 + lopsum2;
                                string deduc = dr1["deductions"].ToString();
                                lopsum3 = Convert.ToDouble(netadd);
                                lopsum4 = Convert.ToDouble(netdds);
                                lopsum4 = lopsum4 + sum1;
                                // Deductions use the same '\' and ';' format. Part 3 is written as
                                // is into every column from 12 to accflt - 1 whose header row 1
                                // matches the name, right-aligned. Unlike the allowance search,
                                // this one does not stop at the first match.
                                string[] spt2 = deduc.Split('\\');
                                for (int i = 0; i < spt2.GetUpperBound(0); i++)
                                {
                                    string valu = spt2[i];
                                    string[] spl1 = valu.Split(';'); ;
                                    string splv = spl1[0];
                                    splv = splv.ToUpper();
                                    string getallw = spl1[3];

                                    for (int j = 12; j <= accflt - 1; j++)
                                    {
                                        string header = fpsalary.Sheets[0].ColumnHeader.Cells[1, j].Text;
                                        header = header.ToUpper();
                                        if (splv == header)
                                        {
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].Text = getallw;
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].Locked = true;
                                            fpsalary.Sheets[0].Cells[sno2 - 1, j].HorizontalAlign = HorizontalAlign.Right;
                                        }
                                    }
                                }
                                // Basic (15), AGP (16), No. of Increment (17) and Increment in Rs
                                // (18). A blank value is shown as 0.
                                if (basic1 != "")
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 15].Text = basic1.ToString();
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 15].Text = "0";
                                }
                                if (agp != "")
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 16].Text = agp;
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 16].Text = "0";
                                }
                                if (incamt != "")
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 18].Text = incamt;
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 18].Text = "0";
                                }
                                if (inctimes != "")
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 17].Text = inctimes;
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, 17].Text = "0";
                                }
                                // Basic Pay (20) shows bsalary and Actual Basic (19) shows
                                // basic_alone. basic_alone is also added to sum, so it has to be
                                // numeric.
                                fpsalary.Sheets[0].Cells[sno2 - 1, 20].Text = bsalary.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, 20].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 20].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 19].Text = existbasic;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 19].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, 19].HorizontalAlign = HorizontalAlign.Right;
                                sum = Convert.ToDouble(existbasic) + sum;
                                //-------------------------
                                string getallows = dr1["netaddact"].ToString();
                                // Actual Gross Pay takes netaddact rounded away from zero when
                                // present, so 24500.5 gives 24501. When netaddact is blank it
                                // falls back to sum, the matched allowances plus basic_alone; for
                                // example 1500 + 3000 + 20000 gives 24500.
                                if (getallows.Trim() != "" && getallows != null)
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 2].Text = Convert.ToString(Math.Round(Convert.ToDouble(getallows), 0, MidpointRounding.AwayFromZero));
                                }
                                else
                                {
                                    fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 2].Text = sum.ToString();
                                }
                                fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 2].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 2].HorizontalAlign = HorizontalAlign.Right;
                                // Gross Pay, LOP, PF number, Total Deduction, Net Pay and Acc No
                                // are copied as text from netadd, LOP, pfnumber, netded, netsal
                                // and bankaccount.
                                fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 1].Text = dr1["netadd"].ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 1].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colgross - 1].HorizontalAlign = HorizontalAlign.Right;

                                fpsalary.Sheets[0].Cells[sno2 - 1, colLOP - 1].Text = lop1.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, colLOP - 1].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colLOP - 1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colheder - 1].Text = dr1["pfnumber"].ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, colheder - 1].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colheder - 1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colded - 1].Text = dr1["netded"].ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, colded - 1].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, colded - 1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 2].Text = netsal.ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 2].Locked = true;
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 3].HorizontalAlign = HorizontalAlign.Center;
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 2].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 3].Text = dr1["bankaccount"].ToString();
                                fpsalary.Sheets[0].Cells[sno2 - 1, accflt - 3].Locked = true;
                                // Columns 1 to 21 and the gross, LOP, PF and ColumnCount - 3
                                // columns are hidden again for every row. The cblsearch checks
                                // below then reshow the chosen ones.
                                fpsalary.Sheets[0].Columns[2].Visible = false;
                                fpsalary.Sheets[0].Columns[3].Visible = false;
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
                                fpsalary.Sheets[0].Columns[14].Visible = false;
                                fpsalary.Sheets[0].Columns[15].Visible = false;
                                fpsalary.Sheets[0].Columns[16].Visible = false;
                                fpsalary.Sheets[0].Columns[17].Visible = false;
                                fpsalary.Sheets[0].Columns[18].Visible = false;
                                fpsalary.Sheets[0].Columns[19].Visible = false;
                                fpsalary.Sheets[0].Columns[20].Visible = false;
                                fpsalary.Sheets[0].Columns[21].Visible = false;
                                fpsalary.Sheets[0].Columns[colgross - 2].Visible = false;
                                fpsalary.Sheets[0].Columns[colgross - 1].Visible = false;
                                fpsalary.Sheets[0].Columns[colLOP - 1].Visible = false;
                                fpsalary.Sheets[0].Columns[colheder - 1].Visible = false;
                                // ColumnCount - 3 is Acc No only while the sheet still ends at
                                // accflt. Once columns are appended at the end of a department,
                                // the same expression refers to a later column.
                                fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = false;
                                if (cblsearch.Items[0].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[2].Visible = true;
                                }
                                if (cblsearch.Items[1].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[3].Visible = true;
                                }
                                if (cblsearch.Items[2].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[4].Visible = true;
                                }
                                if (cblsearch.Items[3].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[5].Visible = true;
                                }
                                if (cblsearch.Items[4].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[6].Visible = true;
                                }
                                if (cblsearch.Items[5].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[7].Visible = true;
                                }
                                // LOP days: column 11 for a single-month period, columns 11 to 13
                                // for a two-month one.
                                if (cblsearch.Items[6].Selected == true)
                                {
                                    if (frommonth == tomonth)
                                    {
                                        fpsalary.Sheets[0].Columns[11].Visible = true;
                                    }
                                    else
                                    {
                                        fpsalary.Sheets[0].Columns[11].Visible = true;
                                        fpsalary.Sheets[0].Columns[12].Visible = true;
                                        fpsalary.Sheets[0].Columns[13].Visible = true;
                                    }
                                }
                                if (cblsearch.Items[7].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[14].Visible = true;
                                }
                                if (cblsearch.Items[8].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[9].Visible = true;
                                }
                                if (cblsearch.Items[9].Selected == true)
                                {
                                    // Item 9 reshows the ColumnCount - 3 column, the same one
                                    // hidden above.
                                    fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = true;
                                }
                                if (cblsearch.Items[10].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[19].Visible = true;
                                }
                                if (cblsearch.Items[11].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[colLOP - 1].Visible = true;
                                }
                                if (cblsearch.Items[12].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[colheder - 1].Visible = true;
                                }
                                if (cblsearch.Items[13].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[21].Visible = true;
                                }
                                if (cblsearch.Items[14].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[1].Visible = true;
                                }
                                if (cblsearch.Items[15].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[8].Visible = true;
                                }
                                if (cblsearch.Items[16].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[15].Visible = true;
                                }
                                if (cblsearch.Items[17].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[16].Visible = true;
                                }
                                if (cblsearch.Items[18].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[17].Visible = true;
                                }
                                if (cblsearch.Items[19].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[18].Visible = true;
                                }
                                if (cblsearch.Items[20].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[10].Visible = true;
                                }
                                if (cblsearch.Items[21].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[20].Visible = true;
                                }
                                if (cblsearch.Items[22].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[colgross - 2].Visible = true;
                                }
                                if (cblsearch.Items[23].Selected == true)
                                {
                                    fpsalary.Sheets[0].Columns[colgross - 1].Visible = true;
                                }
                            }
                        }

                        // While boolcol is 0, two more columns are appended after each department.
                        // boolcol becomes 1 only when search item 26 is selected.
                        if (boolcol == 0)
                        {
                            fpsalary.Sheets[0].ColumnCount = fpsalary.Sheets[0].ColumnCount + 2;

                        }
                        // After the first append, ColumnCount - 3 is the column at accflt - 1,
                        // headed Remarks. Choosing item 26 retitles it Check No, shows it and
                        // locks it.
                        if (cblsearch.Items[26].Selected == true && boolcol == 0)
                        {

                            fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Visible = true;
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].Text = "Check No";
                            fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 3].Font.Size = FontUnit.Large;
                            fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 3].Font.Name = "Book Antiqua";
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 3].HorizontalAlign = HorizontalAlign.Center;
                            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 3, 2, 1);
                            fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 3].Locked = true;
                            boolcol++;

                        }

                        // If the column second from last has no header text, it gets a long run of
                        // spaces. The check repeats once per sheet row, but only the first pass
                        // changes anything.
                        for (int g = 0; g < fpsalary.Sheets[0].RowCount; g++)
                        {

                            if (fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text.ToString().Trim() == "")
                            {
                                fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text = "                                                                                                                                                                                                                                                                                                                                           ";
                            }
                        }
                        // Item 27 titles the column second from last Signature. boolcol1 limits
                        // this to the first department processed while the item is selected.
                        if (cblsearch.Items[27].Selected == true && boolcol1 == 0)
                        {
                            fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Visible = true;
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].Text = "Signature";
                            fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 2].Font.Size = FontUnit.Large;
                            fpsalary.ActiveSheetView.Columns[fpsalary.Sheets[0].ColumnCount - 2].Font.Name = "Book Antiqua";
                            fpsalary.Sheets[0].ColumnHeader.Cells[0, fpsalary.Sheets[0].ColumnCount - 2].HorizontalAlign = HorizontalAlign.Center;
                            fpsalary.Sheets[0].ColumnHeaderSpanModel.Add(0, fpsalary.Sheets[0].ColumnCount - 2, 2, 1);
                            fpsalary.Sheets[0].Columns[fpsalary.Sheets[0].ColumnCount - 2].Locked = true;
                            boolcol1++;
                        }
                        // A department that returned rows ends with two summary rows: Total for
                        // its last group and Department Total for all its rows.
                        if (boolchecklist == true)
                        {
                            //------------------add a last tot row
                            FarPoint.Web.Spread.TextCellType speciaTxttype = new FarPoint.Web.Spread.TextCellType();
                            // Both summary rows need at least two rows in the sheet.
                            if (fpsalary.Sheets[0].RowCount - 1 > 0)
                            {
                                fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                                fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].Font.Bold = true;
                                fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "Total";
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 14);
                                // These sums run from column 13 to ColumnCount - 3 and skip
                                // columns 15, colheder - 1 and accflt - 3.
                                for (int j = 13; j < fpsalary.Sheets[0].ColumnCount - 2; j++)
                                {
                                    if (j != fpsalary.Sheets[0].ColumnCount - 2 && j != 15 && j != colheder - 1 && j != accflt - 3)
                                    {
                                        IntMTotal = 0;
                                        // The last group's Total sums from etno, that group's
                                        // heading row.
                                        for (int z = etno; z < fpsalary.Sheets[0].RowCount - 1; z++)
                                        {
                                            IntMTemp = 0;
                                            if (fpsalary.Sheets[0].Cells[z, 0].Text != "Total")
                                            {
                                                if (fpsalary.Sheets[0].Cells[z, j].Text != "-")
                                                {
                                                    if (fpsalary.Sheets[0].Cells[z, j].Text != "")
                                                    {
                                                        double.TryParse(Convert.ToString(fpsalary.Sheets[0].Cells[z, j].Text), out IntMTemp);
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
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Bold = true;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Text = IntMTotal > 0 ? IntMTotal + "" : "-";
                                        // Each sum cell gets a plain text cell type.
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].CellType = speciaTxttype;
                                    }
                                }
                                // Department Total follows immediately after the last group's
                                // Total.
                                fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                                fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].Font.Bold = true;
                                fpsalary.Sheets[0].Rows[fpsalary.Sheets[0].RowCount - 1].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = "Department Total";
                                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                                fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 14);
                                for (int j = 13; j < fpsalary.Sheets[0].ColumnCount - 2; j++)
                                {
                                    if (j != fpsalary.Sheets[0].ColumnCount - 2 && j != 15 && j != colheder - 1 && j != accflt - 3)
                                    {
                                        IntMTotal = 0;
                                        // Department Total adds rows from changecount, this
                                        // department's first heading row. Rows labelled Total are
                                        // skipped, so group subtotals are not counted twice.
                                        // Example: groups summing 3000 and 2000 give a Department
                                        // Total of 5000.
                                        for (int z = changecount; z < fpsalary.Sheets[0].RowCount - 1; z++)
                                        {
                                            IntMTemp = 0;
                                            if (fpsalary.Sheets[0].Cells[z, 0].Text != "Total")
                                            {
                                                if (fpsalary.Sheets[0].Cells[z, j].Text != "-")
                                                {
                                                    if (fpsalary.Sheets[0].Cells[z, j].Text != "")
                                                    {
                                                        double.TryParse(Convert.ToString(fpsalary.Sheets[0].Cells[z, j].Text), out IntMTemp);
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
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].HorizontalAlign = HorizontalAlign.Right;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Size = FontUnit.Large;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Bold = true;
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Text = IntMTotal > 0 ? IntMTotal + "" : "-";
                                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].CellType = speciaTxttype;
                                    }
                                }
                            }
                        }
                    }
                }

                // When no selected department returned a row, the grid and the export, print, SMS,
                // email and template controls are hidden and "No Records Found" is shown.
                if (boolcheck == false)
                {
                    btnexcel.Visible = false;
                    txtexcel.Visible = false;
                    lblexcel.Visible = false;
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
                else
                {
                    // With rows present, the Excel export and print controls are shown.
                    btnexcel.Visible = true;
                    txtexcel.Visible = true;
                    lblexcel.Visible = true;
                    btnprintmaster.Visible = true;
                    Button3.Visible = true;
                }
                // The serial and Select columns are narrowed to 50 after all rows are written.
                fpsalary.Sheets[0].Columns[1].Width = 50;
                fpsalary.Sheets[0].Columns[0].Width = 50;
            }
            else
            {
                // No department was chosen, so the grid and print controls are hidden and lbldeppt
                // is shown.
                fpsalary.Visible = false;
                btnprintmaster.Visible = false;
                Button3.Visible = false;
                btnprintmaster.Visible = false;
                Printcontrol.Visible = false;
                GridPrintmaster.Visible = false;
                lbldeppt.Visible = true;
            }
            // The selected cblsearch indexes are stored as a comma list under the Master_Settings
            // key 'Salary1 report'. Example: items 0, 2 and 5 selected give "0,2,5". Any exception
            // here is swallowed by the empty catch, so the totals below still run.
            try
            {
                string splitcol = "";
                for (int a = 0; a < cblsearch.Items.Count; a++)
                {
                    if (cblsearch.Items[a].Selected == true)
                    {
                        if (splitcol == "")
                        {
                            splitcol = a + "";
                        }
                        else
                        {
                            splitcol = splitcol + "," + a;
                        }
                    }
                }
                // The statement updates the existing 'Salary1 report' row when there is one and
                // inserts it otherwise.
                string splitcolsave = "if exists (select * from Master_Settings where settings='Salary1 report') update Master_Settings set value='" + splitcol + "' where settings='Salary1 report' else insert into Master_Settings (settings,value) values('Salary1 report','" + splitcol + "')";
                d2.update_method_wo_parameter(splitcolsave, "Text");
            }
            catch
            {
            }
            // Grand Total is added when the sheet has at least two rows. Its label begins with a
            // space, so it never equals "Total" or "Department Total".
            if (fpsalary.Sheets[0].RowCount - 1 > 0)
            {
                FarPoint.Web.Spread.TextCellType textType = new FarPoint.Web.Spread.TextCellType();
                fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = " Grand Total";
                fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Right;
                fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, 14);
                string totsal = "0";
                // Grand sums run from column 13 to ColumnCount - 4 and skip the same columns as
                // the group totals.
                for (int j = 13; j < fpsalary.Sheets[0].ColumnCount - 3; j++)
                {
                    if (j != fpsalary.Sheets[0].ColumnCount - 2 && j != 15 && j != colheder - 1 && j != accflt - 3)
                    {
                        IntMTotal = 0;
                        // Every row from 0 is summed except rows labelled Total or Department
                        // Total, so each staff amount is counted once.
                        for (int z = 0; z < fpsalary.Sheets[0].RowCount - 1; z++)
                        {
                            if (Convert.ToString(fpsalary.Sheets[0].Cells[z, 0].Text) != "Total" && Convert.ToString(fpsalary.Sheets[0].Cells[z, 0].Text) != "Department Total")
                            {
                                IntMTemp = 0;
                                if (fpsalary.Sheets[0].Cells[z, j].Text != "-")
                                {
                                    if (fpsalary.Sheets[0].Cells[z, j].Text != "")
                                    {
                                        double.TryParse(Convert.ToString(fpsalary.Sheets[0].Cells[z, j].Text), out IntMTemp);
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
                        // totsal keeps the Net Pay (accflt - 2) grand total for the
                        // amount-in-words row.
                        if (j == accflt - 2)
                        {
                            totsal = IntMTotal.ToString();
                        }
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Size = FontUnit.Large;
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Font.Bold = true;
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].HorizontalAlign = HorizontalAlign.Right;
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].Text = IntMTotal > 0 ? IntMTotal + "" : "-";
                        fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, j].CellType = textType;
                    }
                }
                // When the net pay total is above 0, a row with the amount in words is added.
                if (Convert.ToDouble(totsal) > 0)
                {
                    fpsalary.Sheets[0].RowCount = fpsalary.Sheets[0].RowCount + 1;
                    // totsal is split at '.'. The first part's text stands alone, and a second
                    // part adds " Rupees and " plus its text and " Paise". Example: "125000.25"
                    // gives the text of 125000, " Rupees and ", the text of 25 and " Paise", all
                    // upper-cased.
                    string[] ze = totsal.Split('.');
                    string univamount = "";
                    for (int k = 0; k <= ze.GetUpperBound(0); k++)
                    {
                        // Each part is passed to NumToText as an int. A part beyond int range
                        // makes Convert.ToInt32 throw.
                        string textamount = NumToText(Convert.ToInt32(ze[k].ToString()));

                        if (univamount == "")
                        {
                            univamount = textamount;
                        }
                        else
                        {
                            univamount = univamount + " Rupees and " + textamount + " Paise";
                        }
                    }
                    univamount = univamount.ToUpper();
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Text = univamount;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Bold = true;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].Font.Size = FontUnit.Large;
                    fpsalary.Sheets[0].Cells[fpsalary.Sheets[0].RowCount - 1, 0].HorizontalAlign = HorizontalAlign.Left;
                    // The words row spans every column.
                    fpsalary.Sheets[0].SpanModel.Add(fpsalary.Sheets[0].RowCount - 1, 0, 1, fpsalary.Sheets[0].ColumnCount);
                }
            }
            // Every column is locked, so no cell in the statement can be edited.
            for (int sno12 = 0; sno12 < fpsalary.Sheets[0].ColumnCount; sno12++)
            {
                fpsalary.Sheets[0].Columns[sno12].Locked = true;
            }
            fpsalary.SaveChanges();
            double totalRows = 0;
            totalRows = Convert.ToInt32(fpsalary.Sheets[0].RowCount);
            // With 10 or more rows, the page size becomes the row count and both scrollbars always
            // show. With 1 to 9 rows, the page size is the row count. With 0 rows, it stays 11.
            if (totalRows >= 10)
            {
                fpsalary.Sheets[0].PageSize = Convert.ToInt32(totalRows);
                fpsalary.VerticalScrollBarPolicy = FarPoint.Web.Spread.ScrollBarPolicy.Always;
                fpsalary.HorizontalScrollBarPolicy = FarPoint.Web.Spread.ScrollBarPolicy.Always;
            }
            else if (totalRows != 0)
            {
                fpsalary.Sheets[0].PageSize = Convert.ToInt32(totalRows);
            }
            // Height grows by 20 per row from 300, so 40 rows give 1100.
            fpsalary.Height = 300 + (int)(fpsalary.Sheets[0].RowCount * 20);
            // totalPages is the ceiling of rows over page size: 1 for any non-empty sheet and 0
            // for an empty one.
            Session["totalPages"] = (int)Math.Ceiling((double)totalRows / (double)fpsalary.Sheets[0].PageSize);
        }
        catch (Exception ex)
        {
            // The full exception text, stack trace included, replaces the status label's text.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }

    #endregion
}
