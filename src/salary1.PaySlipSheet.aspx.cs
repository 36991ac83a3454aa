/*
 * Builds a sheet of pay slips in FpSpread1, one 30-row block for each staff row ticked in
 * fpsalary, for the day/month/year range typed into Txtentryfrom and Txtentryto. load_slip first
 * reads a name-to-tag map from incentives_master. For each ticked staff member it then fills the
 * block in a fixed order: college header from collinfo, leave counts from staff_attnd by day and
 * category, account numbers from staffmaster, actual amounts from individual_incentives, and paid
 * earnings, deductions, LOP, totals and net paid from monthlypay. Rows are addressed as offsets
 * from the end of the block (RowCount minus a constant) or through running row counters. The
 * individual_incentives pass must run before the monthlypay pass, because lastitemrow, set by the
 * first, decides where the second places the Special Allowance rows and totals. Any exception
 * stops the whole run, and its text is shown in lblnorec.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using FarPoint.Web.Spread;
using System.Drawing;
using Gios.Pdf;

public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilds FpSpread1 from scratch on each call: its rows and columns are set to zero before
    /// any slip is added, so slips from an earlier call never remain. Both date boxes must hold
    /// three '/'-separated numeric parts. Part 0 is read as the day, part 1 as the month and part 2
    /// as the year. A box with fewer parts throws IndexOutOfRangeException, which the catch at the
    /// end reports.
    /// </summary>
    private void load_slip()
    {
        // Everything sits in one try block, so the first exception for any staff member also stops
        // the remaining ticked rows. Rows already added to FpSpread1 for earlier slips stay in the
        // sheet.
        try
        {
            // lblselect is shown here and hidden by the first ticked row below, so it stays
            // visible only when no row of fpsalary is ticked.
            lblselect.Visible = true;
            // bb builds the net paid figure for the current staff member: special allowance
            // amounts, and in one layout netadd, are added, and each deduction is subtracted. It
            // is reset to 0 at the start of every fpsalary row.
            double bb = 0;
            // has_slv and has_slv1 map a lower-cased allowance name to its amount text for the
            // special allowances of one staff member. has_slv is filled from individual_incentives
            // and has_slv1 from monthlypay. Both are created once for the whole run and emptied at
            // the end of each monthlypay pass.
            Hashtable has_slv = new Hashtable();
            Hashtable has_slv1 = new Hashtable();
            string staffcode = "";
            string name = "";
            string desi = "";
            string dept = "";
            string diff_date = Txtentryfrom.Text.ToString();
            // split_values holds the from-date parts: index 0 is read as the day, index 1 as the
            // month and index 2 as the year.
            string[] split_values = diff_date.Split('/');
            FpSpread1.Sheets[0].RowCount = 0;
            FpSpread1.Sheets[0].ColumnCount = 0;

            // The page size given here does not last: it is set to 60 further down, before any row
            // is added.
            FpSpread1.Sheets[0].PageSize = 11;

            FpSpread1.Pager.Position = FarPoint.Web.Spread.PagerPosition.Top;
            FpSpread1.Pager.Mode = FarPoint.Web.Spread.PagerMode.Both;
            FpSpread1.Pager.Align = HorizontalAlign.Right;
            FpSpread1.Pager.ForeColor = System.Drawing.Color.DarkGreen;
            FpSpread1.Pager.BackColor = System.Drawing.Color.AliceBlue;
            FpSpread1.Pager.PageCount = 5;
            FpSpread1.Pager.Font.Bold = true;
            FpSpread1.Pager.Font.Name = "Arial";
            FpSpread1.Pager.ForeColor = System.Drawing.Color.DarkGreen;
            FpSpread1.Pager.BackColor = System.Drawing.Color.AliceBlue;
            // datefrom swaps the first two parts of the from-date, giving month/day/year text with
            // each part kept as typed, leading zeros included. It is sent as @fdate to the
            // monthlypay query, so it must match the stored fdate in that order.
            string datefrom = split_values[1].ToString() + '/' + split_values[0].ToString() + '/' + split_values[2].ToString();
            string date = Txtentryto.Text.ToString();

            // yr, the from-year, goes to getmaxdays together with the from-month. Convert.ToInt16
            // throws on a part that is not a number.
            int yr = Convert.ToInt16(split_values[2].ToString());

            string[] split_values1 = date.Split('/');

            // dateto applies the same swap to the to-date and is sent as @tdate. A slip therefore
            // gets paid figures only from a monthlypay row whose fdate and tdate both equal the
            // entered range, as text in this order.
            string dateto = split_values1[1].ToString() + '/' + split_values1[0].ToString() + '/' + split_values1[2].ToString();

            string first = split_values1[0].ToString();

            int tomonth = Convert.ToInt32(first);

            string last = split_values1[2].ToString();
            string tomonthyear;
            string fromdate1;
            // mnth, the from-month as a number, is compared with the to-month to choose the
            // attendance branch, and it builds fromdate1.
            int mnth = Convert.ToInt16(split_values[1].ToString());
            // first now holds the to-month text as typed; it is what getmonth receives for every
            // ticked row.
            first = split_values1[1].ToString();
            // tomonth first holds the to-day; from here on it holds the to-month. The test
            // mnth == tomonth below decides whether the range stays within one month.
            tomonth = Convert.ToInt16(first);
            // yearfrom, the from-year text, is used in fromdate1 and in the slip title.
            string yearfrom = split_values[2].ToString();

            // fromdate1 and tomonthyear are "month/year" keys for staff_attnd.mon_year. The month
            // passes through an int, so a leading zero is dropped: "03" becomes "3/" followed by
            // the year.
            fromdate1 = mnth.ToString() + "/" + yearfrom;

            tomonthyear = tomonth.ToString() + "/" + last;
            // specialcount counts the distinct special allowance names found for one staff member
            // across both incentive passes. A nonzero count makes the monthlypay pass write a
            // Special Allowance section. It is reset for each ticked staff member at the start of
            // the attendance region.
            int specialcount = 0;
            FpSpread1.Sheets[0].RowCount = 0;
            // A page size of 60 makes each pager page show exactly two 30-row slip blocks. The
            // padding added after a long slip relies on this to start the next slip on a new page.
            FpSpread1.Sheets[0].PageSize = 60;
            // fpsalary.SaveChanges commits pending edits of the staff grid, including ticks made
            // in the browser, before its cells are read below.
            fpsalary.SaveChanges();
            FpSpread1.Sheets[0].AutoPostBack = false;
            string spas = "";
            string[] spllit_alloo_stat;
            // spll_allo_tag maps a lower-cased allowance name to the tag stored beside it in
            // incentives_master. Both incentive passes give it to GetCorrespondingKey to decide
            // where an allowance is written.
            Hashtable spll_allo_tag = new Hashtable();

            string allowentry = "";
            string[] splst_allow_sate_1;

            // Closing before opening lets Open succeed whatever state con was left in;
            // SqlConnection.Open on a connection that is already open throws.
            con.Close();
            con.Open();
            string tagquery = "select allowances from incentives_master where college_code = @college_code";
            SqlCommand tagcmd = new SqlCommand(tagquery, con);
            tagcmd.Parameters.AddWithValue("@college_code", Convert.ToString(Session["collegecode"]));
            SqlDataAdapter tagadapter = new SqlDataAdapter(tagcmd);
            DataSet tagds = new DataSet();
            tagadapter.Fill(tagds);
            // Only the first incentives_master row for the college is read; with none, the map
            // stays empty.
            if (tagds.Tables[0].Rows.Count > 0)
            {
                spas = tagds.Tables[0].Rows[0][0].ToString();
                // The stored text is a list of entries, each ending in ';' and written as name,
                // backslash, tag. For example a\x;B\y; yields keys a and b, mapped to x and y. The
                // empty piece after the last ';' is dropped by the blank test.
                spllit_alloo_stat = spas.Split(';');
                for (int ip = 0; ip <= spllit_alloo_stat.GetUpperBound(0); ip++)
                {
                    if (spllit_alloo_stat[ip].ToString().Trim() != "")
                    {
                        allowentry = spllit_alloo_stat[ip];
                        splst_allow_sate_1 = allowentry.Split('\\');
                        // A name seen again keeps its first tag, because a key is added only when
                        // absent. An entry with no backslash has no element 1, throws
                        // IndexOutOfRangeException and ends the run in the catch.
                        if (!spll_allo_tag.ContainsKey(splst_allow_sate_1[0].ToLower()))
                        {
                            spll_allo_tag.Add(splst_allow_sate_1[0].ToLower(), splst_allow_sate_1[1]);
                        }
                    }
                }
            }

            // r starts at 1, so row 0 of fpsalary is never read; every later row is checked for a
            // tick in column 1.
            for (int r = 1; r <= fpsalary.Sheets[0].RowCount - 1; r++)
            {

                bb = 0;
                int l = 0;

                // l and f4, the from-day and the to-day, are recomputed for each staff row,
                // because the attendance loops below advance l past its starting value.
                string to1 = split_values[0].ToString();

                l = Convert.ToInt32(to1);


                string fa1 = split_values1[0].ToString();

                int f4 = Convert.ToInt32(fa1);

                int tick = 0;

                // Convert.ToInt32 turns a null cell value into 0 and true into 1, so only a ticked
                // cell passes the test below.
                tick = Convert.ToInt32(fpsalary.Sheets[0].Cells[r, 1].Value);


                if (tick == 1)
                {
                    // noofrows counts the item rows of this slip, from the individual allowance
                    // list and then from the deduction list. When it ends above 5, blank padding
                    // rows are added after the slip.
                    int noofrows = 0;

                    // Button2 appears as soon as any staff row is ticked.
                    Button2.Visible = true;

                    lblselect.Visible = false;

                    getmonth(first);

                    // The staff code is taken from the Tag of column 2, while the name is the Text
                    // of the same cell.
                    staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[r, 2].Tag);
                    name = Convert.ToString(fpsalary.Sheets[0].Cells[r, 2].Text);
                    desi = Convert.ToString(fpsalary.Sheets[0].Cells[r, 3].Text);
                    dept = Convert.ToString(fpsalary.Sheets[0].Cells[r, 4].Text);



                    // Each ticked staff member adds 30 rows, so from here on RowCount - k means
                    // row 30 - k of this block, counted from 0. Layout by offset: -30 college name
                    // and logos, -29 address, -28 title, -26 staff code and department, -25 name
                    // and designation, -24 PF and bank account, -23 days present and working days,
                    // -22 leave taken and absent/LOP, -21 black rule, -20 Earning/Deduction
                    // heading, then items from -19. For the second slip RowCount is 60, so
                    // RowCount - 19 is row 41.
                    FpSpread1.Sheets[0].RowCount = FpSpread1.Sheets[0].RowCount + 30;
                    FpSpread1.Visible = true;
                    FpSpread1.Sheets[0].ColumnHeaderVisible = false;
                    FpSpread1.Sheets[0].RowHeaderVisible = false;
                    int cnt = FpSpread1.Sheets[0].RowCount + 1;

                    // ColumnCount, the widths and the locks apply to the whole sheet and are set
                    // to the same values for every slip.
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
                    FpSpread1.Width = 1100;
                    FpSpread1.Height = 550;

                    string collquery;
                    // isnull turns a null field into a single space, so every address part below
                    // is text. The college code comes from the session, and a missing session
                    // value throws NullReferenceException on ToString.
                    collquery = "select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode from collinfo where college_code='" + Session["collegecode"].ToString() + "'";
                    DataSet dsprint = d2.select_method_wo_parameter(collquery, "Text");
                    // Besides the college header, the staff code, name, department and designation
                    // rows are written only inside this branch. Without a collinfo row for the
                    // college, those cells of the block stay empty.
                    if (dsprint.Tables[0].Rows.Count > 0)
                    {
                        string collname = "";
                        string address1 = "";
                        string address2 = "";
                        string address3 = "";
                        string pincode = "";
                        string collWholeAddr = "";

                        collname = dsprint.Tables[0].Rows[0]["collname"].ToString();
                        address1 = dsprint.Tables[0].Rows[0]["address1"].ToString();
                        address2 = dsprint.Tables[0].Rows[0]["address2"].ToString();
                        address3 = dsprint.Tables[0].Rows[0]["address3"].ToString();
                        pincode = dsprint.Tables[0].Rows[0]["pincode"].ToString();
                        // Parts are joined with a comma and two spaces. Parts A, B, C and pin P
                        // give "A,  B,  C,  P", and a null part still leaves its separators around
                        // a single space.
                        collWholeAddr = address1 + ",  " + address2 + ",  " + address3 + ",  " + pincode;
                        // The spans make the left and right image cells cover rows -30 to -28, and
                        // let the name, address and title rows run across columns 1 to 4.
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 0, 3, 1);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 1, 1, 4);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 5, 3, 1);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 30, 0, 3, 1);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 29, 1, 1, 4);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 29, 1, 1, 4);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 28, 1, 1, 4);

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Text = collname;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].HorizontalAlign = HorizontalAlign.Center;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Border.BorderColorBottom = System.Drawing.Color.White;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Size = FontUnit.Large;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Text = collWholeAddr;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].HorizontalAlign = HorizontalAlign.Center;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Size = FontUnit.Large;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 29, 1].Font.Size = FontUnit.Large;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Name = "Book Antiqua";
                        // The title takes its month from the text of the item selected in
                        // cblmonth, not from the dates typed, and its year from the from-date.
                        // With no item selected, SelectedItem is null and the run ends in the
                        // catch.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Text = "Pay Slip For The Month Of " + cblmonth.SelectedItem.Text + ",  " + yearfrom;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Bold = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].HorizontalAlign = HorizontalAlign.Center;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Size = FontUnit.Large;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 28, 1].Font.Name = "Book Antiqua";

                        // The two image cells take their pictures from handler URLs; each cell
                        // keeps the ImageUrl assigned to it last.
                        MyImg lg = new MyImg();
                        lg.ImageUrl = "../images/10BIT001.jpeg";
                        lg.ImageUrl = "Handler/Handler2.ashx?";
                        MyImg lg1 = new MyImg();
                        lg1.ImageUrl = "../images/10BIT001.jpeg";
                        lg1.ImageUrl = "Handler/Handler5.ashx?";

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 0].CellType = lg;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 5].CellType = lg1;



                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 0].Locked = true;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 30, 0].Locked = true;

                        // Columns 1 and 2 are merged for the staff code and name values, and
                        // columns 4 and 5 further down for department and designation, so longer
                        // values span two columns.
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 25, 1, 1, 2);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 26, 1, 1, 2);

                        // Setting Column.Width through a cell sets the width of the whole column
                        // for every slip. These values replace the earlier widths: columns 1 and 3
                        // become 350, and column 4 becomes 450, then 350 again just below.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Column.Width = 350;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Column.Width = 350;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Column.Width = 350;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Column.Width = 450;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Column.Width = 450;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Text = "Staff Code";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Locked = true;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Text = ":  " + staffcode;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Locked = true;

                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 26, 4, 1, 2);
                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 25, 4, 1, 2);


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Text = "Department";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Text = ":   " + dept.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Column.Width = 350;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Text = "Designation";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Text = ":   " + desi.ToString();

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Locked = true;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Locked = true;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 4].Font.Name = "Book Antiqua";


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 3].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 4].Font.Name = "Book Antiqua";


                        FpSpread1.Sheets[0].SpanModel.Add(FpSpread1.Sheets[0].RowCount - 25, 1, 1, 2);

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Text = "Staff Name";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Text = ":  " + name.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Locked = true;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Locked = true;


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 0].Font.Name = "Book Antiqua";


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 0].Font.Name = "Book Antiqua";


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Font.Name = "Book Antiqua";



                    }


                    // atten holds the inssettings value for calculating LOP from attendance for
                    // the college. It is only tested against "0" later: any other value keeps the
                    // stored LOP figure plus basic3, while "0" computes LOP from netadd.
                    string atten = d2.GetFunction("select linkvalue from inssettings where linkname='Calculate LOP from Attendance' and college_code='" + Session["collegecode"] + "'");

                    #region attendance
                    specialcount = 0;
                    // bdays, the getmaxdays result for the from-month and year, is the last day
                    // read from the from-month when the range spans two months.
                    int bdays = getmaxdays(mnth, yr);
                    int cou = 0;

                    int cou1 = 0;

                    string[] leaveshort;

                    // leaveshort and leavecount are indexed from 1, since cou is raised before
                    // use, so they hold at most 49 leave categories; a 50th throws
                    // IndexOutOfRangeException. Index i pairs a category's short name with its day
                    // total by the category's position in the leave_category reader.
                    leaveshort = new string[50];



                    double[] leavecount;

                    leavecount = new double[50];
                    // When the from-month and the to-month are the same, one pass covers the days
                    // from the from-day to the to-day, reading staff_attnd rows whose mon_year
                    // lies between fromdate1 and tomonthyear. Otherwise the days are split between
                    // the two months.
                    if (mnth == tomonth)
                    {



                        // l runs from the from-day to the to-day inclusive, so a range from day 5
                        // to day 9 reads 5 days.
                        for (; l <= f4; l++)
                        {
                            int n1 = 0;

                            n1 = l;


                            // The category list is queried again for every day. Each pass fills
                            // leaveshort in reader order and adds that day's half-day counts to
                            // leavecount at the same index.
                            sql = "select shortname from leave_category where college_code=@college_code";

                            SqlCommand cmd1 = new SqlCommand(sql, con);
                            cmd1.Parameters.AddWithValue("@college_code", Convert.ToString(Session["collegecode"]));
                            // Closing con first releases the sdr1 reader left open by the previous
                            // day, because a SqlConnection allows only one open reader unless
                            // multiple active result sets are enabled.
                            con.Close();
                            con.Open();
                            cou = 0;
                            cou1 = 0;
                            SqlDataReader sdr1 = cmd1.ExecuteReader();
                            while (sdr1.Read())
                            {

                                cou++;
                                cou1++;
                                if (sdr1.HasRows == true)
                                {
                                    string shortname = "";

                                    shortname = sdr1["shortname"].ToString();
                                    leaveshort[cou] = shortname;


                                    // The attendance query runs on con1 because sdr1 still holds
                                    // con open while the categories are read.
                                    sql1 = "select * from staff_attnd where mon_year between @frommonth and @tomonth and staff_code=@staff_code";
                                    con1.Close(); con1.Open();
                                    SqlCommand cmd = new SqlCommand(sql1, con1);
                                    cmd.Parameters.AddWithValue("@frommonth", fromdate1);
                                    cmd.Parameters.AddWithValue("@tomonth", tomonthyear);
                                    cmd.Parameters.AddWithValue("@staff_code", staffcode);
                                    SqlDataReader dr = cmd.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        if (dr.HasRows == true)
                                        {

                                            string attn = "";
                                            // Day d of the month is read from column 3 + d of the
                                            // staff_attnd row, so day 1 is column 4 and day 31 is
                                            // column 34.
                                            int addd = 3 + n1;
                                            attn = dr[addd].ToString();
                                            // A blank day cell adds nothing to any category.
                                            if (attn != "")
                                            {
                                                // A day cell holds a forenoon code and an afternoon
                                                // code joined by '-'. Each half that equals the
                                                // current category's short name adds 0.5, so X-X
                                                // counts one day of X, and X-Y counts half a day for
                                                // X and half for Y over the two category passes. A
                                                // non-blank cell without '-' throws
                                                // IndexOutOfRangeException.
                                                string[] attn1 = attn.Split('-');
                                                string forenoon = "";
                                                string afternoon = "";

                                                forenoon = attn1[0].ToString();
                                                afternoon = attn1[1].ToString();





                                                if (forenoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                                if (afternoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                            }
                                            // break stops after the first staff_attnd row, so when
                                            // several rows match, only the first is counted for
                                            // this day and category.
                                            break;




                                        }
                                    }
                                }







                            }





                        }
                        string res = "";


                        // The inner loop runs once, with k1 equal to ii, so each category name is
                        // paired with its own total. Category LA and zero totals are left out.
                        // Totals 1.5 for X and 2 for Y give "X-1.5, Y-2, " before trimming.
                        for (int ii = 1; ii <= cou; ii++)
                        {
                            for (int k1 = ii; k1 <= ii; k1++)
                            {
                                if (leaveshort[ii] != "LA")
                                {
                                    if (leavecount[k1] != 0)
                                    {
                                        res = res + leaveshort[ii] + "-" + leavecount[k1] + ", ";
                                    }
                                }
                            }
                        }

                        if (res != "")
                        {
                            // Dropping the last two characters removes the trailing ", ". With no
                            // leave at all, res stays empty and the cell shows only the colon.
                            res = res.Substring(0, res.Length - 2);
                        }
                        // The leave summary goes into column 1 of row -22, beside the No.of Leave
                        // Taken label.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Text = ":  " + res.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Locked = true;


                        Array.Clear(leaveshort, 0, leaveshort.Length);

                        Array.Clear(leavecount, 0, leavecount.Length);




                    }
                    else
                    {
                        // Range spans two months: the first loop reads the from-month days from
                        // the from-day up to bdays, taken from the staff_attnd row whose mon_year
                        // equals fromdate1.
                        for (; l <= bdays; l++)
                        {
                            int n1 = 0;

                            n1 = l;

                            sql = "select shortname from leave_category where college_code=@college_code";

                            SqlCommand cmd1 = new SqlCommand(sql, con);
                            cmd1.Parameters.AddWithValue("@college_code", Convert.ToString(Session["collegecode"]));
                            con.Close();
                            con.Open();
                            cou = 0;
                            cou1 = 0;
                            SqlDataReader sdr1 = cmd1.ExecuteReader();
                            while (sdr1.Read())
                            {

                                cou++;
                                cou1++;
                                if (sdr1.HasRows == true)
                                {
                                    string shortname = "";

                                    shortname = sdr1["shortname"].ToString();
                                    leaveshort[cou] = shortname;


                                    sql1 = "select * from staff_attnd where mon_year =@frommonth  and staff_code=@staff_code";

                                    con1.Close();
                                    con1.Open();
                                    SqlCommand cmd = new SqlCommand(sql1, con1);
                                    cmd.Parameters.AddWithValue("@frommonth", fromdate1);
                                    cmd.Parameters.AddWithValue("@staff_code", staffcode);
                                    SqlDataReader dr = cmd.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        if (dr.HasRows == true)
                                        {

                                            string attn = "";
                                            int addd = 3 + n1;
                                            attn = dr[addd].ToString();
                                            if (attn != "")
                                            {
                                                string[] attn1 = attn.Split('-');
                                                string forenoon = "";
                                                string afternoon = "";

                                                forenoon = attn1[0].ToString();
                                                afternoon = attn1[1].ToString();

                                                if (forenoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                                if (afternoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                            }
                                            break;

                                        }
                                    }
                                }

                            }



                        }

                        // res is built only after both month loops. leavecount is not cleared
                        // between them, so each total combines the days of both months.
                        string res = "";

                        // The second loop reads the to-month days from 1 to the to-day, taken from
                        // the staff_attnd row for tomonthyear. For a range from day 25 of one
                        // month to day 4 of the next, it counts days 25 to bdays and then days 1
                        // to 4.
                        for (int l1 = 1; l1 <= f4; l1++)
                        {
                            int n1 = 0;

                            n1 = l1;

                            sql = "select shortname from leave_category where  college_code=@college_code";

                            SqlCommand cmd1 = new SqlCommand(sql, con);
                            cmd1.Parameters.AddWithValue("@college_code", Convert.ToString(Session["collegecode"]));
                            con.Close();
                            con.Open();
                            cou = 0;
                            cou1 = 0;
                            SqlDataReader sdr1 = cmd1.ExecuteReader();
                            while (sdr1.Read())
                            {

                                cou++;
                                cou1++;
                                if (sdr1.HasRows == true)
                                {
                                    string shortname = "";

                                    shortname = sdr1["shortname"].ToString();
                                    leaveshort[cou] = shortname;

                                    sql1 = "select * from staff_attnd where mon_year=@tomonth and staff_code=@staff_code";
                                    con1.Close();
                                    con1.Open();
                                    SqlCommand cmd = new SqlCommand(sql1, con1);
                                    cmd.Parameters.AddWithValue("@tomonth", tomonthyear);
                                    cmd.Parameters.AddWithValue("@staff_code", staffcode);
                                    SqlDataReader dr = cmd.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        if (dr.HasRows == true)
                                        {

                                            string attn = "";
                                            int addd = 3 + n1;
                                            attn = dr[addd].ToString();


                                            if (attn != "")
                                            {
                                                string[] attn1 = attn.Split('-');
                                                string forenoon = "";
                                                string afternoon = "";

                                                forenoon = attn1[0].ToString();
                                                afternoon = attn1[1].ToString();
                                                if (forenoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                                if (afternoon == shortname)
                                                {
                                                    leavecount[cou1] = leavecount[cou1] + 0.5;

                                                }
                                            }
                                            break;

                                        }

                                    }
                                }
                            }
                        }
                        for (int ii = 1; ii <= cou; ii++)
                        {
                            for (int k1 = ii; k1 <= ii; k1++)
                            {

                                if (leaveshort[ii] != "LA")
                                {
                                    if (leavecount[k1] != 0)
                                    {
                                        res = res + leaveshort[ii] + "-" + leavecount[k1] + ", ";
                                    }
                                }
                            }
                        }

                        if (res != "")
                        {
                            res = res.Substring(0, res.Length - 2);
                        }
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Text = ":  " + res.ToString();
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";
                    }

                    Array.Clear(leaveshort, 0, leaveshort.Length);

                    Array.Clear(leavecount, 0, leavecount.Length);

                    // The staffmaster query runs on con1, which is closed and reopened first to
                    // release the last attendance reader.
                    sql1 = "select * from staffmaster where staff_code=@staff_code and college_code=@college_code";
                    SqlCommand cmd6 = new SqlCommand(sql1, con1);
                    cmd6.Parameters.AddWithValue("@staff_code", staffcode);
                    cmd6.Parameters.AddWithValue("@college_code", Convert.ToString(Session["collegecode"]));

                    con1.Close(); con1.Open();

                    SqlDataReader dr56 = cmd6.ExecuteReader();
                    // The result of Read is not checked. Without a staffmaster row for the code
                    // and college, reading bankaccount throws InvalidOperationException and the
                    // run ends in the catch.
                    dr56.Read();
                    string bankacc = "";
                    string pffno = "";
                    bankacc = dr56["bankaccount"].ToString();
                    pffno = dr56["pfnumber"].ToString();

                    // Row -24 shows PF A/C No in columns 0 and 1 and Bank A/c No in columns 3 and
                    // 4.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Text = "Bank A/c No";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 3].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Font.Name = "Book Antiqua";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Text = ": " + bankacc.ToString();
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Locked = true;





                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Text = "PF A/C No";



                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Text = ":   " + pffno.ToString();
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 1].Font.Name = "Book Antiqua";




                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Text = "No.of Days Present";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Text = "No.of Leave Taken";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Locked = true;


                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Locked = true;
                    // The second assignment wins, so column 3 of row -23 reads No.of Days Leave
                    // for now. When a monthlypay row is found, it is set to No.of working Days
                    // further down.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No.of working Days";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No.of Days Leave";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Font.Name = "Book Antiqua";

                    // Black right borders on columns 2 and 4 of rows -20 to -16 draw the vertical
                    // lines that close the earning and deduction columns. More are added later,
                    // down to the totals row.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Border.BorderColorRight = System.Drawing.Color.Black;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 4].Border.BorderColorRight = System.Drawing.Color.Black;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 4].Border.BorderColorRight = System.Drawing.Color.Black;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 4].Border.BorderColorRight = System.Drawing.Color.Black;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 16, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 16, 4].Border.BorderColorRight = System.Drawing.Color.Black;

                    // Row -20 is the table heading: Earning and Amount on the left, Deduction and
                    // Amount on the right. Column 1 is labelled Actual Amount only when chkactual
                    // is ticked.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Text = "Earning";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Bold = true;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Bold = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Text = " Amount ";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].HorizontalAlign = HorizontalAlign.Right;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Bold = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Locked = true;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].HorizontalAlign = HorizontalAlign.Right;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 0].Font.Name = "Book Antiqua";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Font.Name = "Book Antiqua";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Text = "Deduction";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Locked = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].HorizontalAlign = HorizontalAlign.Right;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Bold = true;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Text = "Amount  ";
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Font.Bold = true;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].Locked = true;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 3].Font.Name = "Book Antiqua";

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 4].HorizontalAlign = HorizontalAlign.Right;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Size = FontUnit.XLarge;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Font.Name = "Book Antiqua";
                    //earing 
                    int snr8 = FpSpread1.Sheets[0].RowCount - 19;
                    // snr7, snr8 and snr9 all start at the first item row, -19. snr8 walks the
                    // individual_incentives items in columns 0 and 1, snr7 the monthlypay earnings
                    // in columns 0 and 2, and snr9 the deductions in columns 3 and 4. An actual
                    // amount and its paid amount share a line only when both lists yield the same
                    // items in the same order.
                    int snr7 = FpSpread1.Sheets[0].RowCount - 19;
                    int snr9 = FpSpread1.Sheets[0].RowCount - 19;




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


                    // White bottom and right borders hide the grid lines around the staff detail
                    // rows, so they read as plain text on the slip.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 4].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Border.BorderColorBottom = System.Drawing.Color.White;

                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 24, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 26, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 25, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 27, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 1].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 0].Border.BorderColorRight = System.Drawing.Color.White;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 0].Border.BorderColorRight = System.Drawing.Color.White;

                    // A black bottom border across columns 0 to 4 of row -21 draws the rule above
                    // the earning and deduction table.
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                    FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 21, 4].Border.BorderColorBottom = System.Drawing.Color.Black;

                    int lastitemrow = 0;


                    // individual_incentives is looked up by staff code alone, with no college
                    // filter.
                    sql1 = "select * from individual_incentives where staff_code=@staff_code";
                    SqlCommand cmd23 = new SqlCommand(sql1, con1);
                    cmd23.Parameters.AddWithValue("@staff_code", staffcode);

                    con1.Close(); con1.Open();

                    SqlDataReader dr4 = cmd23.ExecuteReader();
                    dr4.Read();
                    // Only the first individual_incentives row is used. With none, no individual
                    // items are written and lastitemrow stays 0.
                    if (dr4.HasRows == true)
                    {


                        string pay_band8 = "";
                        string grade_pay9 = "";
                        string bsalary11 = "";
                        double payband7 = 0;
                        double gradepay6 = 0;

                        string allowance9 = "";

                        bsalary11 = dr4["bsalary"].ToString();
                        pay_band8 = dr4["pay_band"].ToString();
                        grade_pay9 = dr4["grade_pay"].ToString();



                        Convert.ToDouble(bsalary11);

                        // A blank pay band or grade pay counts as 0, and a zero value gets no row
                        // at all, so the rows below move up.
                        if (pay_band8 != "")
                        {
                            payband7 = Convert.ToDouble(pay_band8);
                        }
                        else
                        {
                            payband7 = 0;
                        }

                        if (grade_pay9 != "")
                        {
                            gradepay6 = Convert.ToDouble(grade_pay9);
                        }
                        else
                        {
                            gradepay6 = 0;
                        }

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].Font.Name = "Book Antiqua";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].Font.Name = "Book Antiqua";

                        // When chkactual is ticked, the actual amounts from individual_incentives
                        // fill column 1; otherwise only the layout is set and column 1 stays
                        // blank.
                        if (chkactual.Checked == true)
                        {
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Text = "Actual Amount ";
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 1].Locked = true;
                        }


                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Column.Width = 100;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 20, 2].Text = "Amount ";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 1].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 1].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 1].HorizontalAlign = HorizontalAlign.Right;









                        // Pay Band and Grade Pay each take a row only when nonzero. With both
                        // present they sit at rows -19 and -18, the basic salary at -17, and the
                        // allowances start at -16. With neither, basic is at -19 and the
                        // allowances start at -18.
                        if (payband7 != 0)
                        {
                            FpSpread1.Sheets[0].Cells[snr8, 0].Text = "Pay Band";
                            FpSpread1.Sheets[0].Cells[snr8, 1].Text = pay_band8.ToString();
                            FpSpread1.Sheets[0].Cells[snr8, 0].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr8, 1].Locked = true;
                            snr8++;

                        }
                        if (gradepay6 != 0)
                        {
                            FpSpread1.Sheets[0].Cells[snr8, 0].Text = "Grade Pay";
                            FpSpread1.Sheets[0].Cells[snr8, 1].Text = grade_pay9.ToString();
                            FpSpread1.Sheets[0].Cells[snr8, 1].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr8, 0].Locked = true;
                            snr8++;
                        }

                        // The basic salary row is kept even when chkactual is off. This keeps snr8
                        // in step with snr7, which always writes a Basic row.
                        if (chkactual.Checked == true)
                        {
                            FpSpread1.Sheets[0].Cells[snr8, 1].Text = bsalary11.ToString();
                        }
                        FpSpread1.Sheets[0].Cells[snr8, 1].Locked = true;

                        snr8++;
                        int whilecounter2 = 0;
                        // The allowance list holds entries that each end in a backslash, with
                        // name, mode and value separated by ';'.
                        allowance9 = dr4["allowances"].ToString();
                        int gx = 0;

                        string[] spll_alllo = allowance9.Split('\\');
                        // The loop stops before the last piece, which is whatever follows the
                        // final backslash. For A;M;500\B;Percent;10\ the pieces are A;M;500,
                        // B;Percent;10 and an empty one, so j takes 0 and 1. gx counts the rows
                        // written from snr8. An entry with fewer than three fields throws
                        // IndexOutOfRangeException.
                        for (int j = gx; j < spll_alllo.GetUpperBound(0); j++)
                        {
                            string spll_alllo1 = spll_alllo[j];
                            string[] spll_alllo2 = spll_alllo1.Split(';');

                            string spll_alllo21 = spll_alllo2[0];
                            string spll_alllo22 = spll_alllo2[1];
                            string spll_alllo23 = spll_alllo2[2];
                            // A Percent value gets a % sign for display, so 10 shows as 10%.
                            if (spll_alllo22 == "Percent")
                                spll_alllo23 = spll_alllo23 + "%";
                            // Entries with a blank or 0 value are skipped. So is every entry once
                            // whilecounter2 passes the last index of spll_alll_tag_arry.
                            if (spll_alllo23 != "" && spll_alllo23 != "0" && spll_alll_tag_arry.GetUpperBound(0) >= whilecounter2)
                            {
                                // The name is compared with spll_alll_tag_arry at position
                                // whilecounter2, and noofrows counts each entry that differs from
                                // it.
                                if (spll_alllo21 != spll_alll_tag_arry[whilecounter2])
                                {
                                    noofrows++;
                                    // When the lookup yields "0", the entry is listed at snr8 +
                                    // gx. Any other result puts the name in has_slv once, keyed in
                                    // lower case, and counts it in specialcount.
                                    if (GetCorrespondingKey(spll_alllo21.ToLower(), spll_allo_tag).ToString() == "0")
                                    {
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Text = spll_alllo21.ToString();
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Locked = true;
                                        if (chkactual.Checked == true)
                                        {
                                            FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Text = spll_alllo23.ToString();
                                        }
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Locked = true;

                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Font.Size = FontUnit.Large;
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 1].HorizontalAlign = HorizontalAlign.Right;

                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Font.Size = FontUnit.Large;
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Font.Name = "Book Antiqua";
                                        // lastitemrow keeps the row of the last item written here. The
                                        // Int16 conversion throws OverflowException past row
                                        // 32767, which is roughly 1,090 slips of 30 rows.
                                        lastitemrow = Convert.ToInt16(snr8 + gx);
                                        gx++;


                                    }

                                    else
                                    {
                                        if (has_slv.ContainsKey(spll_alllo21.ToLower()) == false)
                                        {
                                            has_slv.Add(spll_alllo21.ToLower(), spll_alllo23);
                                            specialcount++;
                                        }
                                    }

                                }

                                // When the lookup gives "1", the entry is written at snr8 + gx
                                // whether or not the name matched above, and gx moves on. Any
                                // other result advances whilecounter2 instead, so the next entry
                                // is compared with the next array position. An entry whose name
                                // equals the current array entry and whose result is not "1"
                                // writes nothing.
                                if (GetCorrespondingKey(spll_alllo21.ToLower(), spll_allo_tag).ToString() == "1")
                                {

                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Text = spll_alllo21.ToString();
                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Locked = true;
                                    if (chkactual.Checked == true)
                                    {
                                        FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Text = spll_alllo23.ToString();
                                    }
                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Locked = true;

                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 0].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 1].HorizontalAlign = HorizontalAlign.Right;

                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[snr8 + gx, 1].Font.Name = "Book Antiqua";
                                    lastitemrow = Convert.ToInt16(snr8 + gx);
                                    gx++;




                                }
                                else
                                {
                                    whilecounter2++;
                                }

                            }




                        }
                    }
                    // The paid figures come from the monthlypay row whose fdate and tdate equal
                    // datefrom and dateto. Only the first such row is read. With none, the
                    // earnings, deductions and totals of this slip stay empty, and has_slv is not
                    // cleared before the next staff member.
                    sql = "select * from monthlypay where staff_code=@staff_code and monthlypay.fdate =@fdate and monthlypay.tdate =@tdate";

                    con.Close(); con.Open();

                    SqlCommand cmdd = new SqlCommand(sql, con);
                    cmdd.Parameters.AddWithValue("@staff_code", staffcode);
                    cmdd.Parameters.AddWithValue("@fdate", datefrom);
                    cmdd.Parameters.AddWithValue("@tdate", dateto);

                    SqlDataReader drr5 = cmdd.ExecuteReader();
                    drr5.Read();
                    if (drr5.HasRows == true)
                    {
                        double payband = 0;
                        double gradepay = 0;
                        double basic_alone = 0;
                        string allow = "";
                        string deduction = "";
                        double lop = 0;
                        double lop1 = 0;
                        double basic = 0;
                        double basic1 = 0;
                        double basic3 = 0;
                        double basic4 = 0;

                        string bsalary2 = drr5["bsalary"].ToString();
                        payband = Convert.ToDouble(drr5["pay_band"].ToString());
                        gradepay = Convert.ToDouble(drr5["grade_pay"].ToString());
                        basic_alone = Convert.ToDouble(drr5["basic_alone"].ToString());
                        lop = Convert.ToDouble(drr5["lop"].ToString());

                        // lop is rounded to 2 places here. This value is shown in the LOP
                        // deduction row and is adjusted later for the totals.
                        lop = Math.Round(lop, 2);
                        if (lop != 0)
                        {
                            lop1 = Convert.ToDouble(lop);
                        }
                        else
                        {
                            lop1 = 0;
                        }


                        // The Basic row shows bsalary as stored, read through basic1.
                        basic1 = Convert.ToDouble(bsalary2);
                        basic1 = Convert.ToDouble(basic1);
                        basic = Convert.ToDouble(basic_alone);

                        //for lop

                        basic -= lop1;
                        // Paid figures go in column 2. As on the individual side, Pay Band and
                        // Grade Pay rows appear only when nonzero and Basic always follows, so
                        // snr7 ends on the first allowance row.
                        if (payband != 0)
                        {
                            FpSpread1.Sheets[0].Cells[snr7, 0].Text = "Pay Band";
                            FpSpread1.Sheets[0].Cells[snr7, 2].Text = payband.ToString();
                            FpSpread1.Sheets[0].Cells[snr7, 0].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr7, 2].Locked = true;
                            FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 2].HorizontalAlign = HorizontalAlign.Right;
                            snr7++;
                        }
                        if (gradepay != 0)
                        {
                            FpSpread1.Sheets[0].Cells[snr7, 0].Text = "Grade Pay";

                            gradepay = Math.Round(gradepay, 2);
                            FpSpread1.Sheets[0].Cells[snr7, 2].Text = gradepay.ToString();
                            FpSpread1.Sheets[0].Cells[snr7, 0].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr7, 2].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr7, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr7, 0].Font.Name = "Book Antiqua";

                            FpSpread1.Sheets[0].Cells[snr7, 0].HorizontalAlign = HorizontalAlign.Left;
                            FpSpread1.Sheets[0].Cells[snr7, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr7, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[snr7, 2].HorizontalAlign = HorizontalAlign.Right;
                            snr7++;

                        }
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 18, 2].HorizontalAlign = HorizontalAlign.Right;

                        FpSpread1.Sheets[0].Cells[snr7, 0].Text = "Basic";
                        FpSpread1.Sheets[0].Cells[snr7, 0].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[snr7, 0].Font.Name = "Book Antiqua";

                        FpSpread1.Sheets[0].Cells[snr7, 0].HorizontalAlign = HorizontalAlign.Left;
                        basic = Math.Round(basic, 2);

                        FpSpread1.Sheets[0].Cells[snr7, 2].Text = basic1.ToString();


                        FpSpread1.Sheets[0].Cells[snr7, 0].Locked = true;
                        FpSpread1.Sheets[0].Cells[snr7, 0].Locked = true;
                        FpSpread1.Sheets[0].Cells[snr7, 2].HorizontalAlign = HorizontalAlign.Right;

                        snr7++;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 19, 4].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 17, 2].HorizontalAlign = HorizontalAlign.Right;

                        // countallw is never raised in the loop, so every name is compared with
                        // element 0 of spll_alll_tag_arry.
                        int countallw = 0;
                        allow = drr5["allowances"].ToString();
                        int snr = 0;

                        int cntpk = 0;
                        int ky = 0;
                        // Same list format as the individual allowances, but each entry needs at
                        // least four ';' fields: field 0 is the name, field 2 the actual amount
                        // and field 3 the paid amount. The piece after the final backslash is not
                        // read.
                        string[] spl_allo1 = allow.Split('\\');
                        for (int k = ky; k < spl_allo1.GetUpperBound(0); k++)
                        {
                            string spl_allo = spl_allo1[k];
                            string[] spl_all_1 = spl_allo.Split(';');
                            double eaa = 0;
                            basic4 = 0;
                            string lopdet = spl_all_1[3];
                            string bsalary = spl_all_1[2];
                            // basic4 is the gap between fields 2 and 3, rounded to a whole number.
                            // For example, 1000 and 950.4 give 49.6, which rounds to 50. basic3
                            // sums the gaps of all the entries.
                            basic4 = Convert.ToDouble(bsalary) - Convert.ToDouble(lopdet);
                            basic4 = Math.Round(basic4);
                            basic3 += basic4;



                            string allowancename = spl_all_1[0];
                            string earn = spl_all_1[2];
                            string ded = spl_all_1[3];


                            // cntpk is set to snr7 + ky at the top of each pass and again to the
                            // row just written. After the loop it is the last allowance row if the
                            // last entry was written, or the next free row otherwise. With no
                            // backslash in the list the loop never runs, cntpk stays 0, and the
                            // Special Allowance and Net Paid rows based on it land at the top of
                            // the sheet.
                            cntpk = Convert.ToInt16(snr7 + ky);
                            // The paid amount is rounded to a whole number. Math.Round rounds
                            // halves to even, so 250.5 gives 250 and 251.5 gives 252. An amount
                            // that rounds to zero leaves the entry out.
                            eaa = Convert.ToDouble(ded);
                            eaa = Math.Round(eaa, 0);



                            if (eaa != 0 && spll_alll_tag_arry.GetUpperBound(0) >= countallw && spll_alll_tag_arry[countallw] != allowancename)
                            {
                                // When the lookup yields "0", the item goes in the earnings rows.
                                // Otherwise it is kept once per lower-cased name in has_slv1 with
                                // its field-3 amount, and later shown under Special Allowance. A
                                // repeated name keeps its first amount, and each new name counts
                                // in specialcount.
                                if (GetCorrespondingKey(allowancename.ToLower(), spll_allo_tag).ToString() == "0")
                                {
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 0].Text = allowancename.ToString();
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 0].Locked = true;
                                    if (chkactual.Checked == true)
                                    {
                                        // With chkactual ticked, column 1 shows field 2 as stored,
                                        // beside the rounded paid amount in column 2.
                                        FpSpread1.Sheets[0].Cells[snr7 + ky, 1].Text = earn.ToString();
                                        FpSpread1.Sheets[0].Cells[snr7 + ky, 1].Locked = true;
                                    }
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].Text = eaa.ToString();
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].Locked = true;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 0].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 1].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 1].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 1].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].Font.Name = "Book Antiqua";

                                    // White bottom borders keep the item rows free of grid lines
                                    // between them.
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 0].Border.BorderColorBottom = System.Drawing.Color.White;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 1].Border.BorderColorBottom = System.Drawing.Color.White;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 2].Border.BorderColorBottom = System.Drawing.Color.White;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 3].Border.BorderColorBottom = System.Drawing.Color.White;
                                    FpSpread1.Sheets[0].Cells[snr7 + ky, 4].Border.BorderColorBottom = System.Drawing.Color.White;
                                    cntpk = Convert.ToInt16(snr7 + ky);
                                    ky++;


                                }
                                else
                                {
                                    if (has_slv1.ContainsKey(allowancename.ToLower()) == false)
                                    {
                                        // The text stored is the unrounded field 3, which the
                                        // Special Allowance rows show and add into bb.
                                        has_slv1.Add(allowancename.ToLower(), ded);
                                        specialcount++;
                                    }

                                }
                            }



                        }



                        string net = "";
                        // net is netadd and netpaid is netsal from the monthlypay row. net is
                        // shown as Gross Total and, in one layout, added into bb; both must parse
                        // as numbers where they are converted.
                        net = drr5["netadd"].ToString();
                        string netpaid = "";
                        netpaid = drr5["netsal"].ToString();
                        #region additional allowance not mentioned in Individual allowance

                        // lastitemrow holds the sheet row of the last individual_incentives item written,
                        // and stays 0 when none was written. The value 0 selects this layout:
                        // Special Allowance heading at cntpk + 3 and items from cntpk + 4. The
                        // other branch puts the heading at cntpk + 4 and items from cntpk + 5.
                        if (lastitemrow == 0)
                        {
                            // With special allowances, the heading goes at cntpk + 3 and the
                            // has_slv1 entries follow below it. Without any, Net Paid is written
                            // at cntpk + 5.
                            if (specialcount != 0)
                            {
                                int p = 0;

                                FpSpread1.Sheets[0].SpanModel.Add(cntpk + 3, 0, 1, 2);
                                FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Text = "Special Allowance";
                                FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Locked = true;


                                // Hashtable enumeration order is not defined, so special allowance
                                // rows may come out in any order. Each entry is written at cntpk +
                                // 4, and cntpk then rises by one. Two entries therefore land 4 and
                                // 5 rows below the starting cntpk, and cntpk ends 2 higher, which
                                // moves the Net Paid row down with it.
                                foreach (DictionaryEntry ht2 in has_slv1)
                                {
                                    string k1 = ht2.Key.ToString();
                                    string v = ht2.Value.ToString();
                                    GetCorrespondingKey(k1, has_slv).ToString();


                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Text = k1.ToString();
                                    if (chkactual.Checked == true)
                                    {
                                        // With chkactual ticked, the same amount is shown as both
                                        // the actual and the paid figure, since has_slv1 holds one
                                        // amount per name.
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Text = v.ToString();

                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 1].Text = v.ToString();
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 1].HorizontalAlign = HorizontalAlign.Right;
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 1].Font.Size = FontUnit.XLarge;
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 1].Font.Name = "Book Antiqua";
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Locked = true;
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 1].Locked = true;
                                    }
                                    else
                                    {
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Text = v.ToString();
                                        FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Locked = true;
                                    }
                                    // Each special amount is added into bb; a value that is not a
                                    // number throws FormatException.
                                    bb += Convert.ToDouble(v);


                                    // These style settings use offsets from cntpk, which moves on
                                    // each pass, so they touch different rows each time.
                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 3].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 2].Font.Bold = true;




                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 2].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 4, 2].Font.Name = "Book Antiqua";


                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 4].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 4].Font.Name = "Book Antiqua";


                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[cntpk + 6 + p, 4].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 6 + p, 4].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[cntpk + 6 + p, 3].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 6 + p, 3].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 2].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 2].Font.Name = "Book Antiqua";


                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 3].Font.Size = FontUnit.Large;
                                    FpSpread1.Sheets[0].Cells[cntpk + 10, 3].Font.Name = "Book Antiqua";
                                    cntpk++;
                                }

                            }
                            else
                            {
                                // Without special allowances, Net Paid goes at cntpk + 5 with
                                // netsal rounded to 2 places. The code after both branches writes
                                // the same cell again with ": " and bb, and that figure is the one
                                // that remains.
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Text = "Net Paid";
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Locked = true;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Size = FontUnit.Large;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[cntpk + 2, 0].Font.Bold = true;
                                netpaid = (Math.Round(Convert.ToDouble(netpaid), 2)).ToString();


                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Text = netpaid.ToString();
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Locked = true;

                                FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                                FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            }

                            // In this layout netadd is added into bb, on top of any special
                            // amounts.
                            bb += Convert.ToDouble(net);
                            FpSpread1.Sheets[0].Cells[cntpk + 2, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[cntpk + 2, 0].Font.Name = "Book Antiqua";



                        }
                        else
                        {
                            #region
                            // In this layout the rows just below the last individual item,
                            // lastitemrow + 1 and + 2, get black right borders for the column
                            // lines.
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 1, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 1, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 1, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 1, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 1, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 2].Border.BorderColorRight = System.Drawing.Color.Black;




                            if (specialcount != 0)
                            {
                                FpSpread1.Sheets[0].SpanModel.Add(cntpk + 4, 0, 1, 2);
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Text = "Special Allowance";
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Bold = true;
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Name = "Book Antiqua";
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 3].Border.BorderColorRight = System.Drawing.Color.Black;
                                FpSpread1.Sheets[0].Cells[cntpk + 4, 0].Locked = true;
                                foreach (DictionaryEntry ht2 in has_slv1)
                                {
                                    string k1 = ht2.Key.ToString();
                                    string v = ht2.Value.ToString();
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Text = k1.ToString();
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Locked = true;
                                    if (chkactual.Checked == true)
                                    {

                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Text = v.ToString();

                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Text = v.ToString();
                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Locked = true;
                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Locked = true;
                                    }
                                    else
                                    {
                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Text = v.ToString();
                                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Locked = true;
                                    }
                                    // In this layout bb receives only the special amounts.
                                    bb += Convert.ToDouble(v);


                                    FpSpread1.Sheets[0].Cells[cntpk + 3, 0].HorizontalAlign = HorizontalAlign.Left;
                                    FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[cntpk + 3, 0].Font.Size = FontUnit.XLarge;

                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].HorizontalAlign = HorizontalAlign.Left;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Font.Bold = true;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Font.Name = "Book Antiqua";






                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Font.Size = FontUnit.XLarge;


                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 1].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Font.Name = "Book Antiqua";

                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Font.Size = FontUnit.XLarge;

                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 2].HorizontalAlign = HorizontalAlign.Right;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Size = FontUnit.XLarge;
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Name = "Book Antiqua";
                                    FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Size = FontUnit.Large;
                                    cntpk++;
                                }
                            }




                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 2].Locked = true;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 2].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[lastitemrow + 2, 2].Font.Name = "Book Antiqua";
                            #endregion
                        }
                        #endregion

                        FpSpread1.Sheets[0].Cells[lastitemrow + 5, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[lastitemrow + 5, 3].Font.Name = "Book Antiqua";

                        FpSpread1.Sheets[0].Cells[lastitemrow + 5, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[lastitemrow + 5, 2].Font.Name = "Book Antiqua";

                        FpSpread1.Sheets[0].Cells[lastitemrow + 2, 0].Font.Bold = true;

                        //Deduction


                        double pp = 0;
                        // Deductions use the same list format: field 0 is the name and field 3 the
                        // amount, and only nonzero amounts get a row.
                        deduction = drr5["deductions"].ToString();
                        int inn = 0;

                        string[] spl_allo2 = deduction.Split('\\');


                        for (int i = inn; i < spl_allo2.GetUpperBound(0); i++)
                        {
                            string spl_allo = spl_allo2[i];
                            string[] spl_all_12 = spl_allo.Split(';');
                            string allowancename = spl_all_12[0];
                            string ded = spl_all_12[3];

                            double dedamount = Convert.ToDouble(ded);

                            if (dedamount != 0)
                            {
                                // noofrows is raised when the position i + 1 in the deduction list
                                // exceeds it. With noofrows at 3, five nonzero deductions raise it
                                // at positions 4 and 5, ending at 5.
                                if (i + 1 > noofrows)
                                {
                                    noofrows++;
                                }
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Text = allowancename.ToString();
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Locked = true;
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 3].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Text = ded.ToString();
                                // pp sums the deductions for Total Deduction, and bb loses each
                                // one; both read the text of field 3.
                                pp += Convert.ToDouble(ded);
                                bb -= Convert.ToDouble(ded);
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 4].HorizontalAlign = HorizontalAlign.Right;
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Font.Name = "Book Antiqua";


                                FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Font.Size = FontUnit.XLarge;
                                FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Font.Name = "Book Antiqua";
                                // snr keeps the row of the last deduction written. It stays 0 when
                                // none is written, which selects the first totals layout below.
                                snr = Convert.ToInt16(snr9 + inn);
                                inn++;
                            }



                        }

                        // A positive lop adds an LOP row at the next free deduction row, showing
                        // the figure read from monthlypay. snr moves to that row only when at
                        // least one deduction was written; otherwise it stays 0.
                        if (lop > 0)
                        {
                            if (inn > 0)
                            {
                                snr = Convert.ToInt16(snr9 + inn);

                            }
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Text = "LOP";
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 3].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Text = lop.ToString();
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 4].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 3].Font.Name = "Book Antiqua";


                            FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr9 + inn, 4].Font.Name = "Book Antiqua";
                        }
                        // t1 makes the day count cells text cells, so the colon-prefixed values
                        // below are shown as written.
                        FarPoint.Web.Spread.TextCellType t1 = new FarPoint.Web.Spread.TextCellType();


                        string leavedetals = "";
                        string leavecount_orgi = "";
                        // leavedetail must hold at least three ';'-separated parts, or the
                        // indexing below throws. Part 0, a day count, is shown as the working days
                        // and used in the sums below.
                        leavedetals = drr5["leavedetail"].ToString();


                        string[] splitleavesold = leavedetals.Split(';');
                        string leavessposetype = splitleavesold[1].ToString();
                        leavecount_orgi = splitleavesold[0].ToString();
                        string i99 = splitleavesold[2].ToString();

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].CellType = t1;

                        string prelop = drr5["pre_lop"].ToString();
                        string curlop = drr5["cur_lop"].ToString();
                        double prelop1 = 0;
                        double curlop1 = 0;
                        double lop22 = 0;
                        // A blank pre_lop or cur_lop counts as 0, and lop22 is their sum in days.
                        if (prelop != "")
                        {
                            prelop1 = Convert.ToDouble(prelop);


                        }
                        if (curlop != "")
                        {
                            curlop1 = Convert.ToDouble(curlop);
                        }
                        lop22 = prelop1 + curlop1;


                        // Days present are part 0 minus lop22; for example, 30 with LOP days of
                        // 1.5 and 0.5 gives 28.
                        double noofdays1_gg = Convert.ToDouble(leavecount_orgi) - lop22;

                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Font.Size = FontUnit.XLarge;


                        // The labels of rows -23 and -22 are set once more here, replacing those
                        // written before the monthlypay figures were read.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 3].Text = "No.of working Days";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 3].Text = "No.of Days Absent/LOP";
                        FpSpread1.Sheets[0].Columns[3].Width = 200;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Text = "";
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].CellType = t1;
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].CellType = t1;



                        // The working days cell shows part 0 of leavedetail as stored, after a
                        // colon.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 4].Text = ": " + leavecount_orgi;







                        // When atten is not "0", a nonzero lop gets basic3 added: the sum of the
                        // rounded gaps between fields 2 and 3 of the monthlypay allowances. For
                        // example, lop 400 with gaps of 50 and 30 becomes 480. The LOP row above
                        // already shows the figure from before this step, while the absent/LOP
                        // cell and Total Deduction use the result.
                        if (atten != "0")
                        {
                            if (lop != 0)
                            {
                                lop += basic3;
                            }
                        }
                        else
                        {
                            // With atten "0", lop becomes netadd divided by the working day count
                            // and multiplied by lop22, rounded to 2 places: netadd 30000 over 30
                            // days with 2 LOP days gives 2000. A day count of 0 gives Infinity or
                            // NaN rather than an exception, because this is double division.
                            lop = Math.Round(((Convert.ToDouble(net) / Convert.ToDouble(leavecount_orgi)) * lop22), 2);
                        }


                        // The cell shows LOP days and LOP amount separated by '/', for example ":
                        // 2/2000".
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 22, 4].Text = ":  " + lop22.ToString() + "/" + lop.ToString();


                        // The days present go beside No.of Days Present, in column 1 of row -23.
                        FpSpread1.Sheets[0].Cells[FpSpread1.Sheets[0].RowCount - 23, 1].Text = ":  " + noofdays1_gg.ToString();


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
                        int ss123 = 0;
                        // ss123, the Gross Total row, defaults to row -17 of the block.
                        ss123 = FpSpread1.Sheets[0].RowCount - 17;
                        // With no deduction row recorded, Gross Total goes at row -17, or two rows
                        // below the last individual item if those items run further down.
                        if (snr == 0)
                        {
                            #region
                            if (lastitemrow + 2 > ss123)
                            {

                                ss123 = lastitemrow + 2;

                            }
                            FpSpread1.Sheets[0].Cells[ss123, 0].Text = "Gross Total";
                            FpSpread1.Sheets[0].Cells[ss123, 0].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[ss123, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[ss123, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[ss123, 0].Locked = true;


                            // A black bottom border is drawn across the table at row cntpk.
                            FpSpread1.Sheets[0].Cells[cntpk, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[cntpk, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[cntpk, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[cntpk, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[cntpk, 4].Border.BorderColorBottom = System.Drawing.Color.Black;

                            FpSpread1.Sheets[0].Cells[ss123, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[ss123, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[ss123, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[ss123, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[ss123, 4].Border.BorderColorBottom = System.Drawing.Color.Black;


                            // Gross Total shows netadd as stored.
                            FpSpread1.Sheets[0].Cells[ss123, 2].Text = net.ToString();
                            FpSpread1.Sheets[0].Cells[ss123, 2].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[ss123, 2].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[ss123, 2].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[ss123, 2].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[ss123, 2].Locked = true;
                            FpSpread1.Sheets[0].Cells[ss123, 2].Border.BorderColorRight = System.Drawing.Color.Black;


                            FpSpread1.Sheets[0].Cells[ss123, 3].Text = "Total Deduction";

                            FpSpread1.Sheets[0].Cells[ss123, 3].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[ss123, 3].Font.Bold = true;
                            double totalded = 0;

                            // Total Deduction is pp plus the lop figure from the LOP step above,
                            // rounded to 2 places; deductions of 1500 and 300 with lop 2000 give
                            // 3800.
                            totalded = pp + lop;
                            totalded = Math.Round(totalded, 2);

                            FpSpread1.Sheets[0].Cells[ss123, 4].Text = totalded.ToString();
                            FpSpread1.Sheets[0].Cells[ss123, 4].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[ss123, 4].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[ss123, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[ss123, 3].Font.Name = "Book Antiqua";


                            FpSpread1.Sheets[0].Cells[ss123, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[ss123, 4].Font.Name = "Book Antiqua";
                            #endregion
                        }
                        else
                        {
                            // Otherwise the totals go two rows below whichever is later, the last
                            // deduction row or the last individual item row. ss123 records that
                            // row for the border loop.
                            if (lastitemrow > snr)
                            {

                                snr = lastitemrow;

                            }
                            ss123 = snr;


                            double totalded = 0;
                            totalded = pp + lop;
                            FpSpread1.Sheets[0].Cells[snr + 2, 3].Text = "Total Deduction";
                            FpSpread1.Sheets[0].Cells[snr + 2, 3].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[snr + 2, 3].Font.Bold = true;

                            totalded = Math.Round(totalded, 2);
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Text = totalded.ToString();
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Font.Bold = true;

                            FpSpread1.Sheets[0].Cells[snr + 2, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 4].Border.BorderColorBottom = System.Drawing.Color.Black;

                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Text = "Gross Total";
                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Locked = true;

                            FpSpread1.Sheets[0].Cells[snr + 1, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 1, 4].Border.BorderColorBottom = System.Drawing.Color.Black;

                            FpSpread1.Sheets[0].Cells[snr + 2, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Border.BorderColorBottom = System.Drawing.Color.Black;

                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Text = net.ToString();
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Font.Bold = true;
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Font.Name = "Book Antiqua";
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Locked = true;
                            FpSpread1.Sheets[0].Cells[snr + 2, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].HorizontalAlign = HorizontalAlign.Right;
                            FpSpread1.Sheets[0].Cells[snr + 2, 3].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr + 4, 3].Font.Name = "Book Antiqua";



                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Font.Size = FontUnit.XLarge;
                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Font.Name = "Book Antiqua";

                            FpSpread1.Sheets[0].Cells[snr + 2, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        }
                        // Black right borders on columns 2 and 4, from the first item row down to
                        // the row before ss123, finish the column lines of the table.
                        for (int m = snr9; m < ss123; m++)
                        {
                            FpSpread1.Sheets[0].Cells[m, 2].Border.BorderColorRight = System.Drawing.Color.Black;
                            FpSpread1.Sheets[0].Cells[m, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        }

                        FpSpread1.Sheets[0].Cells[ss123 + 1, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        // Net Paid always goes in column 2 at cntpk + 5, with bb in column 3,
                        // whichever branch ran above. In the Special Allowance layout, cntpk has
                        // already moved down by one for each special entry.
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Text = "Net Paid";
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Bold = true;
                        // bb is rounded half away from zero, so 18900.125 gives 18900.13, where
                        // rounding to even would give 18900.12. In the layout that adds netadd,
                        // specials of 500 and 200, netadd 20000 and deductions of 1500 and 300
                        // give a bb of 18900.
                        bb = Math.Round(bb, 2, MidpointRounding.AwayFromZero);

                        FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Text = ": " + bb.ToString();
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Bold = true;

                        FpSpread1.Sheets[0].Cells[cntpk + 5, 0].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 1].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 4].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 4].Border.BorderColorBottom = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 4, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 3, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 4].Border.BorderColorRight = System.Drawing.Color.Black;
                        FpSpread1.Sheets[0].Cells[cntpk + 2, 3].HorizontalAlign = HorizontalAlign.Right;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 3].Font.Name = "Book Antiqua";

                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Size = FontUnit.XLarge;
                        FpSpread1.Sheets[0].Cells[cntpk + 5, 2].Font.Name = "Book Antiqua";

                        // RowCount is always a multiple of 30 here, so n33 starts at 30, and
                        // another 30 is added when the block count g is even. Traced: 30 rows
                        // become 60, 60 become 120, and 90 become 120. The block count always ends
                        // even, with at least one blank block after the slip, so with 60 rows per
                        // page the next slip starts on a new pager page.
                        if (noofrows > 5)
                        {

                            int n33 = FpSpread1.Sheets[0].RowCount % 30;
                            n33 = 30 - n33;

                            int g = FpSpread1.Sheets[0].RowCount / 30;
                            if (g % 2 == 0)
                            {
                                n33 = n33 + 30;
                            }
                            FpSpread1.Sheets[0].RowCount = FpSpread1.Sheets[0].RowCount + n33;


                        }

                        // The special allowance tables are emptied here, so the next staff
                        // member's slip starts without these entries.
                        has_slv.Clear();
                        has_slv1.Clear();



                        FpSpread1.Visible = true;

                        // Panel4 is shown once a slip with monthlypay data has been built.
                        Panel4.Visible = true;


                    }




                    #endregion
                }


            }


            // Columns 0 to 5 get white backgrounds after all slips are laid out.
            FpSpread1.Sheets[0].Columns[0].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].Columns[1].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].Columns[2].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].Columns[3].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].Columns[4].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].Columns[5].BackColor = System.Drawing.Color.White;
            FpSpread1.Sheets[0].AutoPostBack = false;

            // FpSpread1.SaveChanges commits the built sheet; it runs only when no exception has
            // occurred.
            FpSpread1.SaveChanges();
        }
        catch (Exception ex)
        {
            // On any exception, the full exception text, stack trace included, is shown in
            // lblnorec, and the remaining slips are not built.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
