/*
 * Builds printable pay slips on FpSpread1 for each staff row ticked in fpsalary, using the pay
 * period typed into two day/month/year text boxes. For each ticked staff with a code, load_slip2
 * appends a 30-row block and places every cell by an offset from the sheet's current row count.
 * The block holds a college header, staff details, a leave tally counted from daily attendance
 * codes and, when a monthlypay record matches the period exactly, earnings, deductions, gross, net
 * and loss-of-pay figures. Data comes from several tables through the connections con and con1 and
 * through d2. Allowance names that match spll_alll_tag_arry in order are moved into splallow and
 * printed under a separate Special Allowance heading.
 */
#region NameSpace Declaration

using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Drawing;
using Spread = FarPoint.Web.Spread;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Web.Hosting;
using FarPoint.Web.Spread.Model;
using FarPoint.Web.Spread;
using Gios.Pdf;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Net.Mail;


#endregion



#region NameSpace Declaration

public partial class salary1 : System.Web.UI.Page
{
    private void load_slip2()
    {
        // Any exception in this block is shown in lblnorec. Slips built before the failure
        // stay on the sheet, and the remaining ticked staff are not processed.
        try
        {
            // Shown at the start and hidden again as soon as a ticked row is met, so the label
            // stays visible only when no row of fpsalary is ticked.
            lblselect.Visible = true;
            string tomonthtext = "";
            string fromday = "";
            string department = "";
            // The from date is split on '/' and read as day, month, year. For example "01/03/2024"
            // gives split1f = {"01","03","2024"}. Text with fewer than three parts, or parts that
            // are not numbers, throws further down, and the error ends up in lblnorec.
            string final_date = Txtentryfrom.Text.ToString();
            string[] split1f;
            split1f = final_date.Split('/');
            // Pager and page settings for the slip sheet. PageSize is set to 11 here but replaced
            // by 30 further down, and 30 is the value the sheet keeps.
            FpSpread1.Sheets[0].SheetName = " ";
            FpSpread1.Sheets[0].PageSize = 11;
            FpSpread1.Pager.Position = FarPoint.Web.Spread.PagerPosition.Bottom;
            FpSpread1.Pager.Mode = FarPoint.Web.Spread.PagerMode.Both;
            FpSpread1.Pager.Align = HorizontalAlign.Right;
            FpSpread1.Pager.ForeColor = System.Drawing.Color.DarkGreen;
            FpSpread1.Pager.BackColor = System.Drawing.Color.AliceBlue;
            FpSpread1.Pager.PageCount = 5;
            FpSpread1.Pager.Font.Bold = true;
            FpSpread1.Pager.Font.Name = "Arial";
            FpSpread1.Pager.ForeColor = System.Drawing.Color.DarkGreen;
            FpSpread1.Pager.BackColor = System.Drawing.Color.AliceBlue;
            // Day and month are swapped to give month/day/year. "01/03/2024" becomes "03/01/2024",
            // and this string is matched exactly against monthlypay.fdate below.
            string grnfromdate = split1f[1] + '/' + split1f[0] + '/' + split1f[2];
            string final_date2 = Txtentryto.Text.ToString();
            // The year of the from date; it is used to size the from month.
            int fromyear = Convert.ToInt16(split1f[2]);
            string[] split2f = final_date2.Split('/');
            // The to date gets the same swap, for example "31/03/2024" becomes "03/31/2024", and
            // it is matched exactly against monthlypay.tdate.
            string grnfromdate2 = split2f[1] + '/' + split2f[0] + '/' + split2f[2];
            // The to date is read as day/month/year like the from date. to_day takes the day
            // field and to_month2 the month field.
            int to_day = Convert.ToInt32(split2f[0]);
            string year2 = split2f[2].ToString();
            string val1 = split1f[1].ToString();
            // Turning the month into a number drops any leading zero, so "03" becomes 3. This is
            // what gives fromdate its short form below.
            int from_month = Convert.ToInt16(val1);
            // tomonthtext is the month of the to date. That month string is what getmonth
            // receives for every ticked staff.
            tomonthtext = split2f[1];
            int to_month2 = Convert.ToInt16(tomonthtext);
            string val2 = split1f[2].ToString();
            // fromdate and todate take the form month/year without a leading zero, for example
            // "3/2024". This is the form compared with staff_attnd.mon_year in the attendance
            // queries.
            string fromdate = from_month.ToString() + '/' + val2;
            string todate = to_month2.ToString() + '/' + year2;
            string staffcode = "";
            string staffname = "";
            string designation = "";
            // The slip sheet is emptied first, so each run rebuilds every slip from row 0 rather
            // than adding to slips from an earlier run.
            FpSpread1.Sheets[0].RowCount = 0;
            // tot_col, xx and yy are row cursors for the earned column, the actual-amount column
            // and the deduction column. They are reset to the first earnings row of each new slip
            // before being used.
            int tot_col = 0;
            int xx = 0;
            int yy = 0;
            // Thirty rows per page matches the 30 rows each slip takes. Because the sheet starts
            // at row 0, each pager page holds exactly one slip.
            FpSpread1.Sheets[0].PageSize = 30;
            // Commits pending edits to fpsalary before its tick cells are read, so the loop sees
            // the ticks as they currently stand.
            fpsalary.SaveChanges();
            FpSpread1.Sheets[0].AutoPostBack = false;
            // Starts at row 1, so row 0 of fpsalary is never read as a staff row. An fpsalary
            // sheet with one row or none builds no slips.
            for (int z1 = 1; z1 <= fpsalary.Sheets[0].RowCount-1; z1++)
            {
                int z = 0;
                // z is the from day and c the to day, for example 1 and 31. They bound the day
                // loops of the leave tally and are worked out again, with the same values, on
                // every pass.
                fromday = split1f[0];
                z = Convert.ToInt32(fromday);
                string ca = Convert.ToString(split2f[0]);
                int c = Convert.ToInt32(ca);
                int m = 0;
                // Column 1 holds the tick. The row is used only when its value converts to 1, and
                // a boolean true does. An empty cell converts to 0 and the row is skipped.
                m = Convert.ToInt32(fpsalary.Sheets[0].Cells[z1, 1].Value);
                if (m == 1)
                {
                    // These run for a ticked row even when it has no staff code, so getmonth is
                    // called and Button2 shown for such a row as well.
                    Button2.Visible = true;
                    lblselect.Visible = false;
                    getmonth(tomonthtext);
                    // The staff code is kept in the Tag of column 2 and the name in its Text. A
                    // ticked row whose code is blank or only spaces gets no slip.
                    staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[z1, 2].Tag);
                    staffname = Convert.ToString(fpsalary.Sheets[0].Cells[z1, 2].Text);
                    if (staffcode.Trim() != "")
                    {
                        // Designation comes from the Tag of column 0 and department from its Note,
                        // so fpsalary must have filled both for these labels to show.
                        designation = Convert.ToString(fpsalary.Sheets[0].Cells[z1, 0].Tag);
                        department = Convert.ToString(fpsalary.Sheets[0].Cells[z1, 0].Note);
                        // Each slip adds 30 rows, and every RowCount - n below points into this
                        // new block. For the second slip RowCount goes from 30 to 60, so RowCount
                        // - 30 is row 30, the block's first row, and RowCount - 1 is row 59, its
                        // last.
                        FpSpread1.Sheets[0].RowCount = FpSpread1.Sheets[0].RowCount + 30;
                        FpSpread1.Visible = true;
                        FpSpread1.Sheets[0].ColumnHeaderVisible = false;
                        FpSpread1.Sheets[0].RowHeaderVisible = false;
                        int i2 = FpSpread1.Sheets[0].RowCount + 1;
                        // Column count, widths and locks are applied again for every slip. Locking
                        // all six columns keeps the slip cells from being edited in the grid.
                        FpSpread1.Sheets[0].ColumnCount = 6;
                        FpSpread1.Sheets[0].Columns[0].Width = 150;
                        FpSpread1.Sheets[0].Columns[1].Width = 160;
                        FpSpread1.Sheets[0].Columns[3].Width = 160;
                        FpSpread1.Sheets[0].Columns[5].Width = 150;
                        FpSpread1.Sheets[0].Columns[0].Locked = true;
                        FpSpread1.Sheets[0].Columns[1].Locked = true;
                        FpSpread1.Sheets[0].Columns[2].Locked = true;
                        FpSpread1.Sheets[0].Columns[3].Locked = true;
                        FpSpread1.Sheets[0].Columns[4].Locked = true;
                        FpSpread1.Sheets[0].Columns[5].Locked = true;
                        FpSpread1.Width = 1500;
                        FpSpread1.Height = 750;
                        // Only the first collinfo row for the session's college is used. If there
                        // is none, this whole header part is skipped, and that includes the staff
                        // code, name, department and designation rows, not just the college name.
                        string collquery = "select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode from collinfo where college_code='" + Session["collegecode"].ToString() + "'";
                        DataSet dscoll = d2.select_method_wo_parameter(collquery, "Text");
                        if (dscoll.Tables[0].Rows.Count > 0)
                        {
                            string collname = "";
                            string addr1 = "";
                            string addr2 = "";
                            string addr3 = "";
                            string pincode = "";
                            string addres = "";
                            collname = dscoll.Tables[0].Rows[0]["collname"].ToString();
                            addr1 = dscoll.Tables[0].Rows[0]["address1"].ToString();
                            addr2 = dscoll.Tables[0].Rows[0]["address2"].ToString();
                            addr3 = dscoll.Tables[0].Rows[0]["address3"].ToString();
                            pincode = dscoll.Tables[0].Rows[0]["pincode"].ToString();
                            // isnull turns missing address parts into a single space, so a blank
                            // part still leaves its ",  " separator in the joined line.
                            addres = addr1 + ",  " + addr2 + ",  " + addr3 + ",  " + pincode;
                            
                            // SpanModel.Add takes row, column, row count and column count. The
                            // header uses three rows: column 0 and column 5 each span all three
                            // for the two images, and columns 1 to 4 are merged on each row for
                            // the name, address and title.
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 0, 3, 1);
                            #region
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 1, 1, 4);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 5, 3, 1);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 0, 3, 1);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 29, 1, 1, 4);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 29, 1, 1, 4);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 28, 1, 1, 4);
                            #endregion
                            // First header row: the college name, centred and bold in the merged
                            // columns 1 to 4.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Text = collname;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].HorizontalAlign = HorizontalAlign.Center;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Border.BorderColorBottom = Color.White;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Name = "Book Antiqua";
                           
                            // Second header row: the joined address.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Text = addres;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].HorizontalAlign = HorizontalAlign.Center;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Name = "Book Antiqua";
                            // The title takes the month from the selected item of cblmonth and the
                            // year from the from date, not from the month typed in the date box.
                            // With nothing selected, SelectedItem is null, the line throws, and
                            // lblnorec shows the error.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Text = "Pay Slip For The Month Of " + cblmonth.SelectedItem.Text + ",  " + val2;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].HorizontalAlign = HorizontalAlign.Center;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Name = "Book Antiqua";
                            // Each image cell has its ImageUrl assigned twice. The handler address
                            // is assigned last, so that is the one the cell keeps.
                            MyImg img = new MyImg();
                            img.ImageUrl = "../images/10BIT001.jpeg";
                            img.ImageUrl = "Handler/Handler2.ashx?";
                            MyImg img2 = new MyImg();
                            img2.ImageUrl = "../images/10BIT001.jpeg";
                            img2.ImageUrl = "Handler/Handler5.ashx?";
                            // The two images sit in the left and right cells of the three-row
                            // header, which are spanned further up.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 0].CellType = img;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 5].CellType = img2;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 5].BackColor = Color.White;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 0].HorizontalAlign = HorizontalAlign.Center;
                            // Columns 4 and 5 are given a white background across the whole sheet,
                            // not just in this slip's block.
                            FpSpread1.Sheets[0].Columns[4].BackColor = Color.White;
                            FpSpread1.Sheets[0].Columns[5].BackColor = Color.White;
                            // RowCount - 27 is left empty as a gap under the title. Staff details
                            // start on RowCount - 26, with staff code on the left and department
                            // on the right.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Text = "Staff Code";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Text = ":  " + staffcode.ToString();
                            #region
                            // Department and designation values each span columns 4 and 5, so the
                            // longer text fits to the right of their labels.
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 26, 4, 1, 2);
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 25, 4, 1, 2);
                            #endregion
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Text = "Department";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Text = ":   " + department;
                            // Setting Width through a cell's Column changes the whole of column 4,
                            // so every slip on the sheet gets the 350 width.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Column.Width = 350;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Text = "Designation";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Text = ":   " + designation;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Font.Name = "Book Antiqua";
                            // The staff name spans columns 1 and 2 on RowCount - 25, with
                            // designation on the same row to the right.
                            FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 25, 1, 1, 2);
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Text = "Staff Name";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Text = ": " + staffname.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Font.Name = "Book Antiqua";
                        }
                        // The result is compared with "0" when the loss-of-pay amount is worked
                        // out below. Any result other than "0" takes the branch that uses the
                        // stored lop figure.
                        string value = d2.GetFunction("select linkvalue from inssettings where linkname='Calculate LOP from Attendance' and college_code='" + Session["collegecode"] + "'");
                        int specialcount = 0;
                        // cal_from_date is the last day scanned in the from month when the period
                        // crosses into another month.
                        int cal_from_date = getmaxdays(from_month, fromyear);
                        int count_x = 0;
                        int cntrow = 0;
                        // Both arrays are indexed from 1 by category position, and index 0 is
                        // never used. At most 49 leave categories fit; a 50th row throws, which
                        // the outer catch shows in lblnorec, and no further slips are built.
                        string[] shortname = new string[50];
                        double[] cntsummer = new double[50];
                        // When both dates fall in the same month number, only that month's
                        // attendance is read, over days z to c. Otherwise the from month is read
                        // from z to cal_from_date and the to month from 1 to c.
                        if (from_month == to_month2)
                        {
                            // One pass per day of the period. If the from day is after the to day,
                            // no pass runs, cntrow stays 0 and the leave cell shows only ":  ".
                            for (int rowget = z; rowget <= c; rowget++)
                            {
                                int colgetstart = 0;
                                colgetstart = rowget;
                                // The category list is queried again for each day, and count_x
                                // starts again at 1 for each pass. Because of this, position k on
                                // every pass adds to the same cntsummer[k], and the tally for a
                                // category builds up across all the days.
                                sql = "select shortname from leave_category where college_code=@collegecode";
                                SqlCommand cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
                                // Closing and reopening con before ExecuteReader drops the
                                // category reader left open on it by the previous day's pass.
                                con.Close();
                                con.Open();
                                cntrow = 0;
                                count_x = 0;
                                // This reader stays open on con while the attendance query runs,
                                // which is why the attendance query uses the second connection,
                                // con1.
                                SqlDataReader dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    cntrow++;
                                    count_x++;
                                    if (dr.HasRows)
                                    {
                                        string name1 = "";
                                        name1 = dr["shortname"].ToString();
                                        shortname[cntrow] = name1;
                                        // The range compares month/year strings. With from and to
                                        // in the same month and year, both bounds are the same
                                        // string, for example "3/2024", so only rows whose
                                        // mon_year equals it match.
                                        sql1 = "select * from staff_attnd where mon_year between @fromdate and @todate and staff_code=@staffcode";
                                        // Reopening con1 for each category closes the attendance
                                        // reader left open from the previous category before a new
                                        // one is started.
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd1 = new SqlCommand(sql1, con1);
                                        cmd1.Parameters.AddWithValue("@fromdate", fromdate);
                                        cmd1.Parameters.AddWithValue("@todate", todate);
                                        cmd1.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr1 = cmd1.ExecuteReader();
                                        // Only the first matching attendance row is read for each
                                        // category and day, because of the break after it, even
                                        // when the range matches several rows.
                                        while (dr1.Read())
                                        {
                                            if (dr1.HasRows)
                                            {
                                                string getvalue = "";
                                                // Attendance columns are positional: the cell for
                                                // day d is column 3 + d of the row. For example day
                                                // 5 is column 8. A day past the last column of the
                                                // row throws, and the error goes to lblnorec.
                                                int cnt = 3 + colgetstart;
                                                getvalue = dr1[cnt].ToString();
                                                if (getvalue != "")
                                                {
                                                    // A day cell holds two half-day codes joined by '-',
                                                    // each worth half a day. For category A, "A-A" adds
                                                    // 1.0 and "A-B" adds 0.5, while B gets the other 0.5
                                                    // on its own pass. A non-empty cell without '-'
                                                    // throws at the second field, and the outer catch
                                                    // then shows the error and ends the whole run.
                                                    string[] spltvalue = getvalue.Split('-');
                                                    string first = "";
                                                    string second = "";
                                                    first = spltvalue[0].ToString();
                                                    second = spltvalue[1].ToString();
                                                    if (first == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                    if (second == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The tally is turned into text of the form "CODE-days", joined by ",
                            // ". For example A with 1.5 and B with 0.5 give "A-1.5, B-0.5, ",
                            // which becomes "A-1.5, B-0.5" once the ending is trimmed.
                            string ads = "";
                            for (int first1 = 1; first1 <= cntrow; first1++)
                            {
                                // The inner loop runs only once, with first2 equal to first1, so
                                // each name is paired with the count at its own position.
                                for (int first2 = first1; first2 <= first1; first2++)
                                {
                                    // A category whose short name is exactly "LA" is left out of
                                    // the text, and so is any category whose count is 0.
                                    if (shortname[first1] != "LA")
                                    {
                                        if (cntsummer[first2] != 0)
                                        {
                                            ads = ads + @shortname[first1] + "-" + cntsummer[first2] + ", ";
                                        }
                                    }
                                }
                            }
                            if (ads != "")
                            {
                                // Removes the final ", ". When nothing was added the text stays
                                // empty and the cell shows only ":  ".
                                ads = ads.Substring(0, ads.Length - 2);
                            }
                            // The tally goes into the value cell beside "No Of Leave Taken". The
                            // Large font set here is replaced by XLarge further down for this same
                            // cell.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Text = ":  " + ads.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.Large;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";
                            Array.Clear(shortname, 0, shortname.Length);
                            Array.Clear(cntsummer, 0, cntsummer.Length);
                        }
                        else
                        {
                            // First part of a period that crosses months: days from the from day
                            // to the month's last day, read from the staff_attnd row whose
                            // mon_year equals fromdate exactly.
                            for (int rowget2 = z; rowget2 <= cal_from_date; rowget2++)
                            {
                                int colget = 0;
                                colget = rowget2;
                                sql = "select shortname from leave_category where college_code=@collegecode";
                                SqlCommand cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
                                con.Close();
                                con.Open();
                                cntrow = 0;
                                count_x = 0;
                                SqlDataReader dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    cntrow++;
                                    count_x++;
                                    if (dr.HasRows)
                                    {
                                        string name1 = "";
                                        name1 = dr["shortname"].ToString();
                                        shortname[cntrow] = name1;
                                        // Unlike the same-month branch, this query matches a
                                        // single mon_year value, not a range.
                                        sql1 = "select * from staff_attnd where  mon_year =@monyear  and staff_code=@staffcode";
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd1 = new SqlCommand(sql1, con1);
                                        cmd1.Parameters.AddWithValue("@monyear", fromdate);
                                        cmd1.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr1 = cmd1.ExecuteReader();
                                        while (dr1.Read())
                                        {
                                            if (dr1.HasRows)
                                            {
                                                string getvalue = "";
                                                int cnt = 3 + colget;
                                                getvalue = dr1[cnt].ToString();
                                                if (getvalue != "")
                                                {
                                                    string[] spltvalue = getvalue.Split('-');
                                                    string first = "";
                                                    string second = "";
                                                    first = spltvalue[0].ToString();
                                                    second = spltvalue[1].ToString();
                                                    if (first == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                    if (second == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            string adss = "";
                            // Second part: days 1 to the to day, read from the row for todate.
                            // cntsummer is not cleared between the two parts, so counts add across
                            // both months. For 28/02 to 02/03, days 28 to the end of February and
                            // then 1 to 2 of March are counted. Only the from month and the to
                            // month are read.
                            for (int rowgetto1 = 1; rowgetto1 <= c; rowgetto1++)
                            {
                                int colgetto = 0;
                                colgetto = rowgetto1;
                                sql = "select shortname from leave_category where  college_code=@collegecode";
                                SqlCommand cmd = new SqlCommand(sql, con);
                                cmd.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
                                con.Close();
                                con.Open();
                                cntrow = 0;
                                count_x = 0;
                                SqlDataReader dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    cntrow++;
                                    count_x++;
                                    if (dr.HasRows)
                                    {
                                        string name1 = "";
                                        name1 = dr["shortname"].ToString();
                                        shortname[cntrow] = name1;
                                        sql1 = "select * from staff_attnd where mon_year=@monyear and staff_code=@staffcode";
                                        con1.Close();
                                        con1.Open();
                                        SqlCommand cmd1 = new SqlCommand(sql1, con1);
                                        cmd1.Parameters.AddWithValue("@monyear", todate);
                                        cmd1.Parameters.AddWithValue("@staffcode", staffcode);
                                        SqlDataReader dr1 = cmd1.ExecuteReader();
                                        while (dr1.Read())
                                        {
                                            if (dr1.HasRows)
                                            {
                                                string getvalue = "";
                                                int cnt = 3 + colgetto;
                                                getvalue = dr1[cnt].ToString();
                                                if (getvalue != "")
                                                {
                                                    string[] spltvalue = getvalue.Split('-');
                                                    string first = "";
                                                    string second = "";
                                                    first = spltvalue[0].ToString();
                                                    second = spltvalue[1].ToString();
                                                    if (first == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                    if (second == name1)
                                                    {
                                                        cntsummer[count_x] = cntsummer[count_x] + 0.5;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // cntrow holds the category count from the last day pass, so the text
                            // lists the positions seen in that pass.
                            for (int first1 = 1; first1 <= cntrow; first1++)
                            {
                                for (int first2 = first1; first2 <= first1; first2++)
                                {
                                    if (shortname[first1] != "LA")
                                    {
                                        if (cntsummer[first2] != 0)
                                        {
                                            adss = adss + @shortname[first1] + "-" + cntsummer[first2] + ", ";
                                        }
                                    }
                                }
                            }
                            if (adss != "")
                            {
                                adss = adss.Substring(0, adss.Length - 2);
                            }
                            // The combined tally for both months goes to the same "No Of Leave
                            // Taken" cell used by the same-month branch.
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Text = ":  " + adss.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";
                        }
                        Array.Clear(shortname, 0, shortname.Length);
                        Array.Clear(cntsummer, 0, cntsummer.Length);
                        // Bank account and PF number come from the first staffmaster row for this
                        // staff and college. If there is no row, both are shown blank after their
                        // labels.
                        sql1 = "select * from staffmaster where staff_code=@staffcode and college_code=@collegecode";
                        SqlCommand cmd2 = new SqlCommand(sql1, con1);
                        cmd2.Parameters.AddWithValue("@staffcode", staffcode);
                        cmd2.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
                        con1.Close();
                        con1.Open();
                        SqlDataReader dr2 = cmd2.ExecuteReader();
                        dr2.Read();
                        string banks_c_no = "";
                        string pf_c_no = "";
                        if (dr2.HasRows)
                        {
                            banks_c_no = dr2["bankaccount"].ToString();
                            pf_c_no = dr2["pfnumber"].ToString();
                        }
                        // RowCount - 24 holds the PF number on the left and the bank account on
                        // the right.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Text = "Bank A/c No";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Text = ": " + banks_c_no.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Text = "PF A/C No";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Text = ":   " + pf_c_no.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Font.Name = "Book Antiqua";
                        // Rows RowCount - 23 and RowCount - 22 hold attendance labels. The
                        // right-hand label on RowCount - 23 is written twice here, and the second
                        // text wins. When a monthlypay row exists, it is replaced again by "No Of
                        // working Days".
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Text = "No Of Days Present";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Text = "No Of Leave Taken";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No Of working Days:";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No Of Days Leave";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Font.Name = "Book Antiqua";
                        // RowCount - 21 stays empty as a gap. RowCount - 20 holds the headings for
                        // the earned column, the optional actual column and the deduction column.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Text = "Earning";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Text = " Amount ";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Text = "Deduction";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Text = "Amount  ";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Name = "Book Antiqua";
                        // All three cursors start on the first earnings row, RowCount - 19. For
                        // the first slip that is row 11, because RowCount is 30.
                        xx = FpSpread1.Sheets[0].RowCount - 19;
                        tot_col = FpSpread1.Sheets[0].RowCount - 19;
                        yy = FpSpread1.Sheets[0].RowCount - 19;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 2].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 3].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 4].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 4].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 0].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 2].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 1].Font.Name = "Book Antiqua";
                        // White borders on these cells hide the grid lines inside the header and
                        // detail rows, so each area reads as one block.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 0].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorBottom = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 27, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Border.BorderColorRight = Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorRight = Color.White;
                        // to_row will hold the last row written in the actual-amount column. It
                        // stays 0 when that column gets no allowance rows or chkactual is off, and
                        // the placement of the totals depends on it.
                        int to_row = 0;
                        if (chkactual.Checked == true)
                        {
                            // With chkactual ticked, amounts from individual_incentives are shown
                            // in column 1, next to the earned amounts in column 2.
                            sql1 = "select * from individual_incentives where staff_code=@staffcode";
                            SqlCommand cmd3 = new SqlCommand(sql1, con1);
                            cmd3.Parameters.AddWithValue("@staffcode", staffcode);
                            con1.Close();
                            con1.Open();
                            SqlDataReader dr3 = cmd3.ExecuteReader();
                            // Only the first row for the staff is used. bsalary must hold a
                            // number, because an empty value makes the conversion throw and stops
                            // the run.
                            dr3.Read();
                            if (dr3.HasRows)
                            {
                                string paybands;
                                string grdpay;
                                string basi;
                                double payb = 0;
                                double grdp = 0;
                                string allowas;
                                basi = dr3["bsalary"].ToString();
                                paybands = dr3["pay_band"].ToString();
                                grdpay = dr3["grade_pay"].ToString();
                                double bp = Convert.ToDouble(basi);
                                // An empty pay band or grade pay counts as 0, and then that row is
                                // not printed in the actual column.
                                if (paybands != "")
                                {
                                    payb = Convert.ToDouble(paybands);
                                }
                                else
                                {
                                    payb = 0;
                                }
                                if (grdpay != "")
                                {
                                    grdp = Convert.ToDouble(grdpay);
                                }
                                else
                                {
                                    grdp = 0;
                                }
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Name = "Book Antiqua";
                                // Heading for column 1, over the actual amounts written below it.
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Text = "Actual Amount ";
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 1].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].HorizontalAlign = HorizontalAlign.Right;
                                // Pay band, grade pay and basic fill column 1 from xx down. Basic
                                // gets no label of its own here. It lines up with the "Basic"
                                // label written from the monthlypay record only when both records
                                // have the same pay band and grade pay zero pattern, since both
                                // cursors start on the same row.
                                if (payb != 0)
                                {
                                    FpSpread1.Sheets[0].Cells[xx, 0].Text = "Pay Band";
                                    FpSpread1.Sheets[0].Cells[xx, 1].Text = paybands.ToString();
                                    xx++;
                                }
                                if (grdp != 0)
                                {
                                    FpSpread1.Sheets[0].Cells[xx, 0].Text = "Grade Pay";
                                    FpSpread1.Sheets[0].Cells[xx, 1].Text = grdpay.ToString();
                                    xx++;
                                }
                                FpSpread1.Sheets[0].Cells[xx, 1].Text = basi.ToString();
                                xx++;
                                int count3 = 0;
                                allowas = dr3["allowances"].ToString();
                                int cnt1 = 0;
                                string col = "";
                                string allow = "";
                                string all_percentvl = "";
                                string allowsss;
                                // Allowances are split on a single backslash, and the loop stops
                                // before the last piece. "DA;Percent;10\HRA;Amount;500\" gives
                                // three pieces, and only the first two are read. Each piece needs
                                // at least three ';' fields, or the line reading field 2 throws.
                                string[] splallow1 = allowas.Split('\\');
                                for (int i = cnt1; i < splallow1.GetUpperBound(0); i++)
                                {
                                    col = splallow1[i];
                                    string[] splallow2 = col.Split(';');
                                    allow = splallow2[0];
                                    all_percentvl = splallow2[1];
                                    allowsss = splallow2[2];
                                    // A Percent entry gets "%" added before the zero check, so "0"
                                    // with Percent shows as "0%", while a plain "0" or an empty
                                    // value is skipped.
                                    if (all_percentvl == "Percent")
                                    {
                                        allowsss = allowsss + "%";
                                    }
                                    if (allowsss != "")
                                    {
                                        if (allowsss != "0")
                                        {
                                            // Names are checked against spll_alll_tag_arry in
                                            // order. A name equal to the entry at position count3
                                            // is not printed, and the check moves on to the next
                                            // entry. Once count3 has passed the array's last
                                            // index, neither branch runs, so later allowances are
                                            // not printed.
                                            if (spll_alll_tag_arry.GetUpperBound(0) >= count3)
                                            {
                                                if (allow != spll_alll_tag_arry[count3])
                                                {
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 0].Text = allow.ToString();
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 1].Text = allowsss.ToString();
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 0].Font.Size = FontUnit.XLarge;
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 0].Font.Name = "Book Antiqua";
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 1].HorizontalAlign = HorizontalAlign.Right;
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 1].Font.Size = FontUnit.XLarge;
                                                    FpSpread1.Sheets[0].Cells[xx + cnt1, 1].Font.Name = "Book Antiqua";
                                                    // to_row keeps the row of the last allowance printed
                                                    // here. cnt1 moves the next one down one row.
                                                    to_row = Convert.ToInt16(xx + cnt1);
                                                    cnt1++;
                                                }
                                                else
                                                {
                                                    count3++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The monthlypay row must match the staff and both swapped date strings
                        // exactly. Without a match, this slip gets no earnings, deductions, totals
                        // or working-day figures, and Panel4 is not shown by it.
                        sql = "select * from monthlypay where staff_code=@staffcode and monthlypay.fdate =@fromdate and monthlypay.tdate =@todate";
                        con.Close();
                        con.Open();
                        SqlCommand cmd4 = new SqlCommand(sql, con);
                        cmd4.Parameters.AddWithValue("@staffcode", staffcode);
                        cmd4.Parameters.AddWithValue("@fromdate", grnfromdate);
                        cmd4.Parameters.AddWithValue("@todate", grnfromdate2);
                        SqlDataReader dr4 = cmd4.ExecuteReader();
                        // Only the first matching row is used.
                        dr4.Read();
                        if (dr4.HasRows == true)
                        {
                            double pay_band = 0;
                            double grade_pay = 0;
                            double basic_alone = 0;
                            string allowas1;
                            double lop_day = 0;
                            double get_lop_cnt = 0;
                            double tot_get_one = 0;
                            double get_cnt = 0;
                            double net_net1 = 0;
                            // These conversions throw when a column is empty. The whole run then
                            // stops, and lblnorec shows the error.
                            pay_band = Convert.ToDouble(dr4["pay_band"].ToString());
                            grade_pay = Convert.ToDouble(dr4["grade_pay"].ToString());
                            basic_alone = Convert.ToDouble(dr4["basic_alone"].ToString());
                            lop_day = Convert.ToDouble(dr4["lop"].ToString());
                            if (lop_day != 0)
                            {
                                get_lop_cnt = Convert.ToDouble(lop_day);
                            }
                            else
                            {
                                get_lop_cnt = 0;
                            }
                            // The Basic shown is basic_alone less the stored lop figure. For
                            // example 20000 less 1500 shows 18500.
                            tot_get_one = Convert.ToDouble(basic_alone);
                            tot_get_one = tot_get_one - get_lop_cnt;
                            // Pay band and grade pay get rows only when they are not 0. With both
                            // set, Basic lands on the third earnings row, and tot_col then points
                            // at the row after it.
                            if (pay_band != 0)
                            {
                                FpSpread1.Sheets[0].Cells[tot_col, 0].Text = "Pay Band";
                                FpSpread1.Sheets[0].Cells[tot_col, 2].Text = pay_band.ToString();
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 2].HorizontalAlign = HorizontalAlign.Right;
                                tot_col++;
                            }
                            if (grade_pay != 0)
                            {
                                FpSpread1.Sheets[0].Cells[tot_col, 0].Text = "Grade Pay";
                                FpSpread1.Sheets[0].Cells[tot_col, 2].Text = grade_pay.ToString();
                                tot_col++;
                            }
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[tot_col, 0].Text = "Basic";
                            FpSpread1.Sheets[0].Cells[tot_col, 2].Text = tot_get_one.ToString();
                            FpSpread1.Sheets[0].Cells[tot_col, 2].HorizontalAlign = HorizontalAlign.Right;
                            tot_col++;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 4].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 2].HorizontalAlign = HorizontalAlign.Right;
                            // count walks spll_alll_tag_arry, cnt counts allowance rows printed,
                            // and yvalue will hold the last deduction row. to_rows starts on the
                            // Basic row, and stays there if no allowance piece is read.
                            int count = 0;
                            allowas1 = dr4["allowances"].ToString();
                            int cnt = 0;
                            int yvalue = 0;
                            int to_rows = tot_col - 1;
                            // The same backslash split as in the actual column: the piece after
                            // the last backslash is never read. Each piece needs at least four ';'
                            // fields.
                            string[] splallow4 = allowas1.Split('\\');
                            for (int i = cnt; i < splallow4.GetUpperBound(0); i++)
                            {
                                string col = splallow4[i];
                                string[] splallow5 = col.Split(';');
                                string allows = "";
                                string allow1 = "";
                                double tsvalue = 0;
                                tsvalue = 0;
                                net_net1 = 0;
                                // get_cnt sums each entry's rounded difference of fields 2 and 3.
                                // An entry "Z;x;1200;1000" adds 200, and "Z;x;1000;1200" adds
                                // -200.
                                string allow2 = splallow5[3];
                                string basc = splallow5[2];
                                net_net1 = Convert.ToDouble(basc) - Convert.ToDouble(allow2);
                                net_net1 = Math.Round(net_net1);
                                get_cnt = get_cnt + net_net1;
                                // Field 0 is the allowance name. Field 3 is the amount shown,
                                // rounded to a whole number. An entry whose rounded amount is 0 is
                                // neither printed nor held for Special Allowance.
                                allows = splallow5[0];
                                allow1 = splallow5[3];
                                // to_rows is set on every entry, not only on printed ones. If the
                                // last entry is not printed, it ends on the next free row instead
                                // of the last allowance row.
                                to_rows = Convert.ToInt16(tot_col + cnt);
                                tsvalue = Convert.ToDouble(allow1);
                                tsvalue = Math.Round(tsvalue, 0);
                                if (tsvalue != 0)
                                {
                                    if (spll_alll_tag_arry.GetUpperBound(0) >= count)
                                    {
                                        if (spll_alll_tag_arry[count] != allows)
                                        {
                                            // Printed allowances follow Basic in column 2. For
                                            // example, with Basic on row r, DA goes on r + 1 and
                                            // HRA on r + 2, and to_rows ends on r + 2.
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 0].Text = allows.ToString();
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 2].Text = tsvalue.ToString();
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 0].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 0].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 2].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 2].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 2].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 0].Border.BorderColorBottom = Color.White;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 1].Border.BorderColorBottom = Color.White;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 2].Border.BorderColorBottom = Color.White;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 3].Border.BorderColorBottom = Color.White;
                                            FpSpread1.Sheets[0].Cells[tot_col + cnt, 4].Border.BorderColorBottom = Color.White;
                                            to_rows = Convert.ToInt16(tot_col + cnt);
                                            cnt++;
                                        }
                                        else
                                        {
                                            // A name that matches spll_alll_tag_arry goes into
                                            // splallow instead. If it is already there, its amount
                                            // is replaced, and count does not move on.
                                            if (splallow.Contains(allows))
                                            {
                                                splallow[allows] = allow1.ToString();
                                            }
                                            else
                                            {
                                                // specialcount counts names newly added here, and it
                                                // only decides below whether the Special Allowance
                                                // block is printed.
                                                specialcount++;
                                                count++;
                                                splallow.Add(allows, allow1);
                                            }
                                        }
                                    }
                                }
                            }
                            // The gross total shown is the stored netadd, not a sum of the rows
                            // printed above.
                            string tot_ear;
                            tot_ear = "";
                            tot_ear = dr4["netadd"].ToString();
                            if (chkactual.Checked == false)
                            {
                                // Without the actual column, totals are placed from to_rows. Gross
                                // Total goes 2 rows below the last allowance, and Net Paid 5 rows
                                // below, or 10 rows below when there are special allowances. With
                                // the last allowance on row r + 2, Gross Total lands on r + 4.
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Text = "Gross Total";
                                string net_pay;
                                net_pay = "";
                                net_pay = dr4["netsal"].ToString();
                                // splallow is not emptied in this method. The Special Allowance
                                // block lists every entry it holds at this point, starting 6 rows
                                // below to_rows, under headings 5 rows below, and each entry takes
                                // one row in columns 3 and 4.
                                if (specialcount != 0)
                                {
                                    int ss1 = 0;
                                    foreach (DictionaryEntry ins in splallow)
                                    {
                                        string specialname = ins.Key.ToString();
                                        string specialamount = ins.Value.ToString();
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Text = "Special Allowance";
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].HorizontalAlign = HorizontalAlign.Right;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Text = specialname;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Text = specialamount;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].HorizontalAlign = HorizontalAlign.Right;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].HorizontalAlign = HorizontalAlign.Right;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Text = "Amount";
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 4].HorizontalAlign = HorizontalAlign.Right;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Text = "Net Paid";
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Text = net_pay.ToString();
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Name = "Book Antiqua";
                                        ss1++;
                                    }
                                }
                                else
                                {
                                    // With no special allowances, Net Paid goes 5 rows below
                                    // to_rows, its label spanning columns 1 and 2, and the value
                                    // shown with ": " in column 3.
                                    FpSpread1.Sheets[0].SpanModel.Add(to_rows + 5, 1, 1, 2);
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 1].Text = "Net Paid ";
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Text = ": " + net_pay.ToString();
                                    FpSpread1.Sheets[0].Cells[to_rows+5,3].Font.Bold=true;
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 1].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 1].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 1].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[to_rows + 5, 1].HorizontalAlign = HorizontalAlign.Right;
                                }
                                FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Text = tot_ear.ToString();
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 2].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Bold = true;
                            }
                            else
                            {
                                string net_pay;
                                net_pay = "";
                                net_pay = dr4["netsal"].ToString();
                                // With the actual column on, totals follow whichever column ends
                                // lower. A to_row of 0 means no actual allowance row was printed,
                                // so to_rows is used as in the other branch.
                                if (to_row == 0)
                                {
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Text = "Gross Total";
                                    if (specialcount != 0)
                                    {
                                        int ss1 = 0;
                                        foreach (DictionaryEntry ins in splallow)
                                        {
                                            string specialname = ins.Key.ToString();
                                            string specialamount = ins.Value.ToString();
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Text = "Special Allowance";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Text = specialname;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Text = specialamount;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Text = "Amount";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Text = "Net Paid";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Text = net_pay.ToString();
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Name = "Book Antiqua";
                                            ss1++;
                                        }
                                    }
                                    else
                                    {
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 2].Text = "Net Paid";
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 2].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 2].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 2].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Text = net_pay.ToString();
                                        FpSpread1.Sheets[0].Cells[to_rows +5,3].Font.Bold=true;
                                        FpSpread1.Sheets[0].Cells[to_rows + 5, 2].Font.Bold = true;
                                    }
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Text = tot_ear.ToString();
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 2].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 0].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_rows + 2, 2].Font.Name = "Book Antiqua";
                                }
                                else
                                {
                                    // When actual allowances were printed, Gross Total and the
                                    // plain Net Paid go below to_row. The Special Allowance block
                                    // and its Net Paid still use to_rows.
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 0].Text = "Gross Total";
                                    if (specialcount != 0)
                                    {
                                        int ss1 = 0;
                                        foreach (DictionaryEntry ins in splallow)
                                        {
                                            string specialname = ins.Key.ToString();
                                            string specialamount = ins.Value.ToString();
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Text = "Special Allowance";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Text = specialname;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Text = specialamount;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Text = "Amount";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Text = "Net Paid";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].HorizontalAlign = HorizontalAlign.Right;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Text = net_pay.ToString();
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Bold = true;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 4].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 5, 3].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 4].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 6 + ss1, 3].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 2].Font.Name = "Book Antiqua";
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Size = FontUnit.XLarge;
                                            FpSpread1.Sheets[0].Cells[to_rows + 10, 3].Font.Name = "Book Antiqua";
                                            ss1++;
                                        }
                                    }
                                    else
                                    {
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 2].Text = "Net Paid";
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 3].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 3].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 3].Text = net_pay.ToString();
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 3].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Bold = true;
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Name = "Book Antiqua";
                                    }
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 2].Text = tot_ear.ToString();
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 2].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 2].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 0].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 2].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[to_row + 2, 2].Font.Name = "Book Antiqua";
                                }
                                // These cells are styled from to_row in both cases. When to_row is
                                // 0 they are rows 2 and 5 of the sheet, not cells of this slip.
                                FpSpread1.Sheets[0].Cells[to_row + 5, 3].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[to_row + 5, 3].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[to_row + 5, 2].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[to_row + 2, 0].Font.Bold = true;
                            }
                            // Deductions use the same backslash layout as allowances: field 0 is
                            // the name and field 3 the amount. The last piece is not read.
                            string dedus2;
                            dedus2 = dr4["deductions"].ToString();
                            int cnt2 = 0;
                            string[] splallowab = dedus2.Split('\\');
                            for (int i = cnt2; i < splallowab.GetUpperBound(0); i++)
                            {
                                string col = splallowab[i];
                                string[] splallow = col.Split(';');
                                string allows = splallow[0];
                                string allow = splallow[3];
                                double ds;
                                // Only non-zero deductions get a row, starting on RowCount - 19 in
                                // columns 3 and 4. The amount is shown as stored, not rounded.
                                ds = Convert.ToDouble(allow);
                                if (ds != 0)
                                {
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 3].Text = allows.ToString();
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 3].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 4].Text = allow.ToString();
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 4].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 3].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 3].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 4].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[yy + cnt2, 4].Font.Name = "Book Antiqua";
                                    // yvalue keeps the row of the last deduction printed. It can
                                    // never be 0 when a row was printed, because the rows start at
                                    // 11 or above.
                                    yvalue = Convert.ToInt16(yy + cnt2);
                                    cnt2++;
                                }
                            }
                            // Text cell type for the working-day and LOP value cells, so the
                            // ':'-prefixed values are held as plain text.
                            FarPoint.Web.Spread.TextCellType txtd = new FarPoint.Web.Spread.TextCellType();
                            string leavedetail = "";
                            string no_of_days = "";
                            // leavedetail needs at least three ';' fields, or reading field 2
                            // throws. Field 0 is shown as the working-day count. Fields 1 and 2
                            // are read but not shown.
                            leavedetail = dr4["leavedetail"].ToString();
                            string[] split_lealve = leavedetail.Split(';');
                            string time = split_lealve[1].ToString();
                            no_of_days = split_lealve[0].ToString();
                            string no_pay_days = split_lealve[2].ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].CellType = txtd;
                            // pre_lop and cur_lop add up to the LOP days, and an empty value
                            // counts as 0.
                            string lopdays = dr4["pre_lop"].ToString();
                            string lop = dr4["cur_lop"].ToString();
                            double lopday = 0;
                            double preday = 0;
                            double t_lop = 0;
                            if (lopdays != "")
                            {
                                lopday = Convert.ToDouble(lopdays);
                            }
                            if (lop != "")
                            {
                                preday = Convert.ToDouble(lop);
                            }
                            t_lop = lopday + preday;
                            // Days present are the working days less LOP days. For example 30 with
                            // pre_lop 1 and cur_lop 1.5 gives 27.5.
                            double present_days = Convert.ToDouble(no_of_days) - t_lop;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No Of working Days";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 3].Text = "No Of Days Absent/LOP";
                            FpSpread1.Sheets[0].Columns[3].Width = 200;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Text = "";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].CellType = txtd;
                           
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].CellType = txtd;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Text = ":" + no_of_days;
                            // The LOP amount comes in one of two ways. If the setting is anything
                            // other than "0", the stored lop figure is used, with get_cnt added
                            // when that figure is not 0, so 1500 with get_cnt 200 gives 1700.
                            // Otherwise it is worked out from the gross.
                            if (value != "0")
                            {
                                if (lop_day != 0)
                                {
                                    lop_day = lop_day + get_cnt;
                                }
                            }
                            else
                            {
                                // The gross per working day times LOP days, rounded to 2 places.
                                // For example 30000 / 30 * 2.5 = 2500. A working-day count of 0
                                // gives a non-finite value instead of an exception.
                                lop_day = Math.Round((Convert.ToDouble(tot_ear) / Convert.ToDouble(no_of_days)) * t_lop, 2);
                            }
                            // Shown as days/amount, for example ":  2.5/2500".
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].Text = ":  " + t_lop.ToString() + "/" + lop_day.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Text = ":  " + present_days.ToString();
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 3].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Name = "Book Antiqua";
                            string net_ded = "";
                            double net_ded1 = 0;
                            // Total deduction is the stored netded plus the LOP amount. For
                            // example 2000 + 2500 = 4500.
                            net_ded = dr4["netded"].ToString();
                            net_ded1 = Convert.ToDouble(net_ded);
                            net_ded1 = net_ded1 + lop_day;
                            // Placed 2 rows below the last deduction, or on RowCount - 17 when no
                            // deduction row was printed.
                            if (yvalue == 0)
                            {
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 3].Text = "Total Deduction";
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 3].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 3].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].Text = net_ded1.ToString();
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 3].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 3].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].Font.Name = "Book Antiqua";
                            }
                            else
                            {
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 3].Text = "Total Deduction";
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 3].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 3].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 4].Text = net_ded1.ToString();
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 4].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 4].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 3].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 3].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 4].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[yvalue + 2, 4].Font.Name = "Book Antiqua";
                            }
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 5].BackColor = Color.White;
                            // Commits the finished slip to the sheet model. Panel4 is shown once
                            // at least one slip has its salary part filled.
                            FpSpread1.SaveChanges();
                            Panel4.Visible = true;
                        }

                    }
                }
            }
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            // ex.ToString() puts the exception type, message and stack trace in the label, not
            // just the message.
            lblnorec.Text = ex.ToString();
        }

    }
    
}
#endregion
