/*
 * Builds one PDF of salary certificates for the staff ticked in the fpsalary grid and sends it to
 * the browser as a download. Only the "Format 3" report choice produces pages. The allowance and
 * deduction layout comes from the college's incentives_master row. The month's pay figures come
 * from one joined query, which is filtered down to each ticked staff code in turn. Each
 * certificate gets its own page: heading text, side-by-side earnings and deductions tables,
 * gross/deduction/net lines, the net amount in words, and a footer read from New_InsSettings. If
 * nothing is ticked, an alert is shown instead, and any exception text is written to lblnorec.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Gios.Pdf;
using System.Drawing;
using FarPoint.Web.Spread;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;

public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Click handler that does all the work in one pass: read settings, read pay rows, draw a page
    /// per ticked even-numbered grid row, then save and stream the file.
    /// </summary>
    protected void btnsalary_Click(object sender, EventArgs e)
    {
        // Every failure below, such as a malformed date, a non-numeric pay column or a duplicate
        // deduction code, lands in the single catch at the end, and no partial PDF is sent.
        try
        {

            //Font Declaration
            string footer = "";
            // Footer pieces parsed from the printpdf_footer setting; they keep their values across
            // the staff loop.
            string dispparentname = "";
            string dispname = "";
            DataSet ds = new DataSet();

            // Applies pending client-side edits to the spread so the tick values read below match
            // what the user set in the browser.
            fpsalary.SaveChanges();
            // Four faces of one family: 18 bold for headings and the footer, 20 bold for the
            // summary lines, 16 regular for body text and table cells, 13 bold for the inline name
            // and month.
            Font NewRomanb1 = new Font("Book Antiqua", 18, FontStyle.Bold);
            Font NewRomanR = new Font("Book Antiqua", 20, FontStyle.Bold);
            Font NewRomanS = new Font("Book Antiqua", 16, FontStyle.Regular);
            Font NewRomanbbb = new Font("Book Antiqua", 13, FontStyle.Bold);

            //New NewPdfDocument Declaration
            PdfDocument mydocument = new PdfDocument(PdfDocumentFormat.InCentimeters(30, 40));

            #region Select Query For Allowance & Deduction & Format Setting
            // Single quotes in the college code are doubled so the value stays inside its SQL
            // string literal.
            string selectQuery = "select * from incentives_master where college_code='" + Session["collegecode"].ToString().Replace("'", "''") + "'";
            ds = d2.select_method_wo_parameter(selectQuery, "Text");
            string allowance = "";
            string Deduction = "";

            // With no settings row, both strings stay empty, and no allowance or deduction lines
            // can match later.
            if (ds.Tables[0].Rows.Count > 0)
            {
                allowance = ds.Tables[0].Rows[0]["allowances"].ToString();
                Deduction = ds.Tables[0].Rows[0]["deductions"].ToString();
            }
            // Keys are deduction codes; the SortedDictionary makes the deductions print in
            // ordinal-sorted key order, not in the order they were stored.
            SortedDictionary<string, string> sorted_deduction = new SortedDictionary<string, string>();

            // Settings use ';' between entries and '\' between fields; for example "B\y;A\x"
            // yields {A:x, B:y}.
            string[] deducts_spilt = Deduction.Split(';');
            for (int count = 0; count <= deducts_spilt.GetUpperBound(0); count++)
            {
                string total = deducts_spilt[count];
                string[] entryfields = total.Split('\\');
                // Entries with fewer than two fields, such as the empty piece after a trailing
                // ';', are skipped. A repeated code makes Add throw.
                if (entryfields.GetUpperBound(0) >= 1)
                {
                    string dedcode = entryfields[0];
                    string value = entryfields[1];
                    sorted_deduction.Add(dedcode, value);
                }
            }

            // The from-date box is expected as day/month/year; fewer than three '/' parts throws
            // an index error further down.
            var fm = Txtentryfrom.Text.ToString();
            string dataspilt = fm;
            string[] dayspilt = dataspilt.Split('/');


            // p is the left margin in PDF units, and every x position on the certificate is an
            // offset from it.
            int tick = 0, i = 0, noofrecs = 0;
            int p = 70;
            // Counts ticked rows from row 1 on that carry a staff code; an empty tick cell
            // converts to 0.
            for (i = 1; i <= fpsalary.Sheets[0].RowCount - 1; i++)
            {
                var staffcodestrlblno = fpsalary.Sheets[0].Cells[i, 2].Text.ToString();
                if (staffcodestrlblno != "" && staffcodestrlblno != null)
                {
                    tick = Convert.ToInt32(fpsalary.Sheets[0].Cells[i, 1].Value);


                    if (tick == 1)
                    {
                        noofrecs++;
                    }
                }
            }


            // Swaps the first two parts, so text in dd/MM/yyyy form becomes MM/dd/yyyy.
            string frmdate = dayspilt[1].ToString() + "/" + dayspilt[0].ToString() + "/" + dayspilt[2].ToString();
            var tod = Txtentryto.Text.ToString();
            int yr = Convert.ToInt16(dayspilt[2].ToString());


            string todataspilt = tod;
            var todayspilt = todataspilt.Split('/');
            string tomdate = todayspilt[1].ToString() + "/" + todayspilt[0].ToString() + "/" + todayspilt[2].ToString();

            int to = Convert.ToInt32(todayspilt[0]);
            string yr1 = todayspilt[2].ToString();
            // Parsing through Convert.ToInt16 drops leading zeros, so a month part "03" gives 3
            // and fromdate becomes "3/yyyy"; non-numeric parts throw.
            int frommonth = Convert.ToInt16(dayspilt[1]);
            int tomonth = Convert.ToInt16(todayspilt[1]);
            string year = dayspilt[2].ToString();
            string fromdate = frommonth.ToString() + "/" + year;
            string todate = tomonth.ToString() + "/" + yr1;

            bool ischeck = false;


            var fromdaytext = dayspilt[0];
            // Pulls every monthlypay row for the chosen year and month, joined to staff details,
            // the latest stafftrans record (latestrec = 1), department and designation. A staff
            // row with no match in any joined table is left out.
            sql = "select m.*,s.staff_name,s.join_date,s.pfnumber,s.bankaccount,s.pangirnumber ,st.payscale as pay_scalenew , st.allowances as actallowance,h.dept_name as deptname,d.desig_name as designame from monthlypay m,staffmaster s,stafftrans st,hrdept_master h,desig_master d where s.staff_code=m.staff_code and st.dept_code=h.dept_code and st.desig_code=d.desig_code and m.staff_code=st.staff_code and st.latestrec = 1 and m.PayYear='" + ddlyear2.SelectedValue.ToString().Replace("'", "''") + "' and m.PayMonth='" + cblmonth.SelectedValue.ToString().Replace("'", "''") + "'";
            DataSet dataset1 = d2.select_method_wo_parameter(sql, "text");
            // This table's DefaultView is re-filtered per staff code inside the loop rather than
            // re-queried.
            DataTable dataset2 = dataset1.Tables[0];
            DataView dataview1 = new DataView();
            DataView dataview2 = new DataView();
            int height = 0;
            int ppp = 0;
            // The first page is created up front so the first certificate can use it; later
            // certificates open their own pages.
            PdfPage mypage = mydocument.NewPage();
            DataView dv = new DataView();
            // Any other report format skips the loop, so ischeck stays false and the user gets the
            // select-staff alert.
            if (ddlreport.SelectedItem.Text == "Format 3")
            {
                #region Format 3


                // Starts at row 2 and steps by two, so only rows 2, 4, 6 and so on are turned into
                // certificates.
                for (int row = 2; row <= fpsalary.Sheets[0].RowCount - 1; row += 2)
                {
                    #region Format 3 SpreadAssigning
                    var staffcodestr = fpsalary.Sheets[0].Cells[row, 2].Text.ToString();
                    if (staffcodestr != "" && staffcodestr != null)
                    {
                        int rowtick = Convert.ToInt32(fpsalary.Sheets[0].Cells[row, 1].Value);
                        if (rowtick == 1)
                        {
                            // ppp counts certificates started so far and decides whether the
                            // pre-made first page is reused.
                            ppp++;
                            ischeck = true;

                            // Trace: ppp 1 reuses the first page; ppp 2 takes the else branch and
                            // opens a page; ppp 3 opens a page here. Both else branches also open
                            // a page and zero height, so every certificate after the first starts
                            // a fresh page at height 0.
                            if (ppp % 2 != 0)
                            {
                                if (ppp != 1)
                                {
                                    mypage = mydocument.NewPage();
                                }
                                height = 0;
                            }
                            else
                            {
                                if (height < 629)
                                {
                                    height = 0;
                                    mypage = mydocument.NewPage();
                                }
                                else
                                {
                                    mypage = mydocument.NewPage();
                                    height = 0;
                                }
                            }

                            // Code, designation and department come from cell Tag and Note values;
                            // the two text values are overwritten by the query's names when a pay
                            // row is found.
                            var staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[row, 2].Tag);
                            var designation = Convert.ToString(fpsalary.Sheets[0].Cells[row, 0].Tag);
                            var dept = Convert.ToString(fpsalary.Sheets[0].Cells[row, 0].Note);
                            string staffname = "";
                            double Advanceperc = 0;
                            // Filters on the staff code taken from the grid; if the staff has no
                            // pay row for the month, nothing is drawn on the page just opened.
                            dataset2.DefaultView.RowFilter = " staff_code='" + staffcode + "'";
                            dataview1 = dataset2.DefaultView;
                            if (dataview1.Count > 0)
                            {
                                staffname = dataview1[0]["staff_name"].ToString();
                                // Allowance and deduction values for this staff are packed strings
                                // and are parsed field by field further down.
                                string alloans = dataview1[0]["allowances"].ToString();
                                designation = dataview1[0]["designame"].ToString();
                                dept = dataview1[0]["deptname"].ToString();
                                string PayYear = dataview1[0]["PayYear"].ToString();
                                string joiningDate = Convert.ToString(dataview1[0]["join_date"]);
                                string doj = string.Empty;
                                // join_date goes through Convert.ToString, so a value with a time
                                // part contains a space. The date part is then read as
                                // month/day/year, e.g. "7/15/yyyy 00:00" becomes "15-Jul-yyyy"
                                // using the current culture's abbreviations. Without a space, doj
                                // stays empty.
                                if (joiningDate.Contains(' '))
                                {
                                    string joindate = joiningDate;
                                    string[] joindate_split = joindate.Split(' ');
                                    string datespli_3 = joindate_split[0];
                                    string[] splt_datespli_3 = datespli_3.Split('/');
                                    var month_name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(Convert.ToInt32(splt_datespli_3[0]));
                                    doj = splt_datespli_3[1] + "-" + month_name + "-" + splt_datespli_3[2];


                                }

                                // rows is the running y position on this certificate; rows1 (15)
                                // is the line step used for list rows and gaps.
                                int rows = height;
                                int rows1 = 15;
                                PdfTextArea pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, 0, rows + 30, 900, 50), System.Drawing.ContentAlignment.MiddleCenter, "SALARY CERTIFICATE");
                                mypage.Add(pr);

                                // Drawn 5 units below the title so the underscores sit under it as
                                // an underline.
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, 0, rows + 35, 900, 50), System.Drawing.ContentAlignment.MiddleCenter, "____________________");
                                mypage.Add(pr);

                                string month = cblmonth.SelectedItem.Text;
                                // Uses the first three letters of the selected month's text; text
                                // shorter than three characters throws.
                                string month2 = month.Substring(0, 3);
                                // The certificate sentence is drawn as separate pieces at fixed x
                                // offsets. Bold runs (name and designation, month and year) sit
                                // between regular runs, so very long names or departments can run
                                // into the neighbouring pieces.
                                pr = new PdfTextArea(NewRomanS, System.Drawing.Color.Black, new PdfArea(mydocument, p + 160, rows + 88, 900, 100), System.Drawing.ContentAlignment.TopLeft, "This is to certify that");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanbbb, System.Drawing.Color.Black, new PdfArea(mydocument, p - 15, rows + 90, 900, 100), System.Drawing.ContentAlignment.TopCenter, " " + staffname + " ," + designation + ",");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanS, System.Drawing.Color.Black, new PdfArea(mydocument, p, rows + 110, 650, 50), System.Drawing.ContentAlignment.TopLeft, "Department of " + dept + " has been working in this institution since " + doj + ".");
                                mypage.Add(pr);

                                pr = new PdfTextArea(NewRomanS, System.Drawing.Color.Black, new PdfArea(mydocument, p, rows + 128, 650, 50), System.Drawing.ContentAlignment.TopLeft, "His pay particulars for the month of ");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanbbb, System.Drawing.Color.Black, new PdfArea(mydocument, p + 255, rows + 130, 650, 50), System.Drawing.ContentAlignment.TopLeft, month2 + " " + PayYear);
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanS, System.Drawing.Color.Black, new PdfArea(mydocument, p + 310, rows + 128, 650, 50), System.Drawing.ContentAlignment.TopLeft, " is given below.");
                                mypage.Add(pr);

                                // Adds 120 + 15 + 30, so on a fresh page (height 0) the section
                                // headings land at y 165.
                                rows += 120;
                                rows += rows1;
                                rows = rows + rows1 + rows1;
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 100, rows, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "EARNINGS:");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 100, rows, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "__________");
                                mypage.Add(pr);

                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 400, rows, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "DEDUCTIONS:");
                                mypage.Add(pr);

                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 400, rows, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "____________");
                                mypage.Add(pr);
                                // The "Rs." labels sit 53 units under the headings, over the
                                // amount columns.
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 203, rows + 53, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "Rs.");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 503, rows + 53, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "Rs.");
                                mypage.Add(pr);
                                // height1 tracks the deductions list and height2 the earnings
                                // list; each starts at heading y + 10 (175 on a fresh page) and
                                // grows 15 per row added.
                                int height1 = rows + 10;
                                int height2 = rows + 10;
                                // Two two-column tables collect label/amount pairs before anything
                                // is drawn, so each list can be laid out as one PDF table.
                                DataTable pay_struct = new DataTable();
                                DataColumn pay_struct1 = new DataColumn();
                                pay_struct1.ColumnName = "Earnings";
                                pay_struct.Columns.Add(pay_struct1);
                                pay_struct1 = new DataColumn();
                                pay_struct1.ColumnName = "Amount";
                                pay_struct.Columns.Add(pay_struct1);
                                DataTable pay_str = new DataTable();
                                DataColumn pay_str1 = new DataColumn();
                                pay_str1.ColumnName = "Deduction";
                                pay_str.Columns.Add(pay_str1);
                                pay_str1 = new DataColumn();
                                pay_str1.ColumnName = "Amounts";
                                pay_str.Columns.Add(pay_str1);
                                if (dataview1.Count > 0)
                                {
                                    #region current/previous months allowances Assigning earnings

                                    double grade = 0, value_bsalary = 0, val_GP = 0, val_basic = 0;
                                    String additionalAllowance = "";
                                    String deduction_Allowanace = "";
                                    DataRow value;

                                    //Take Staffwise Allowance....


                                    grade = Convert.ToDouble(dataview1[0]["grade_pay"].ToString());
                                    value_bsalary = Convert.ToDouble(dataview1[0]["bsalary"].ToString());
                                    val_GP = Convert.ToDouble(dataview1[0]["G_Pay"].ToString());
                                    val_basic = Convert.ToDouble(dataview1[0]["basic_alone"].ToString());
                                    // Advanceperc starts at 0 for each staff and is only increased
                                    // later in the deduction loop.
                                    value_bsalary = value_bsalary - Advanceperc;
                                    // Basic Pay and Grade Pay lines are listed only when nonzero,
                                    // rounded to two places with halves away from zero (0.125
                                    // becomes 0.13).
                                    if (value_bsalary != 0)
                                    {
                                        height2 = height2 + rows1;
                                        value = pay_struct.NewRow();
                                        value[0] = "Basic Pay";
                                        if (chkactual.Checked == true)
                                        {
                                            val_basic = Math.Round(val_basic, 2, MidpointRounding.AwayFromZero);
                                            string basic_aloness = val_basic.ToString();
                                        }

                                        value_bsalary = Math.Round(value_bsalary, 2, MidpointRounding.AwayFromZero);
                                        string basic_alones = value_bsalary.ToString();
                                        value[1] = basic_alones.ToString();
                                        pay_struct.Rows.Add(value);
                                    }
                                    if (grade != 0)
                                    {
                                        height2 = height2 + rows1;
                                        grade = Math.Round(grade, 2, MidpointRounding.AwayFromZero);
                                        value = pay_struct.NewRow();
                                        value[0] = "Grade Pay";
                                        string gradepay = grade.ToString();
                                        value[1] = gradepay.ToString();
                                        pay_struct.Rows.Add(value);
                                    }

                                    Dictionary<string, string> temp = new Dictionary<string, string>();
                                    dataset1.Tables[0].DefaultView.RowFilter = "staff_code='" + staffcode + "'";
                                    DataView view1 = dataset1.Tables[0].DefaultView;



                                    // Allowance settings are read in their stored order, and that
                                    // order sets the order of earnings lines. Each entry needs at
                                    // least three '\' fields: [0] the code to match and [2] the
                                    // label printed.
                                    string[] allowance_split = allowance.Split(';');
                                    for (int count = 0; count <= allowance_split.GetUpperBound(0); count++)
                                    {
                                        string total = allowance_split[count];
                                        string[] entryfields = total.Split('\\');
                                        if (entryfields.GetUpperBound(0) >= 2)
                                        {
                                            #region Allowanace
                                            string cashvalue = entryfields[0];
                                            //assigning allowance vlue...
                                            additionalAllowance = dataview1[0]["allowances"].ToString();
                                            int sno = 0; int totcol = 0;
                                            // The staff's own allowance string uses the opposite
                                            // separators, '\' between entries and ';' between
                                            // fields. Each entry needs four fields: name, mode,
                                            // actual value and amount.
                                            string[] split_newcol = additionalAllowance.ToString().Split('\\');
                                            for (int colcount = totcol; colcount <= split_newcol.GetUpperBound(0); colcount++)
                                            {
                                                string total1 = split_newcol[colcount];
                                                string[] coloumn_spilt = total1.Split(';');
                                                if (coloumn_spilt.GetUpperBound(0) >= 3)
                                                {
                                                    string cashname = coloumn_spilt[0];
                                                    string cashname_spread = Convert.ToString(coloumn_spilt[1]);
                                                    string actualfield = coloumn_spilt[2];

                                                    // Only the text before the first '-' of the
                                                    // actual-value field is kept, and blank becomes "0".
                                                    string[] actualparts = actualfield.Split('-');
                                                    string actualamount = actualparts[0];
                                                    if (actualamount.Trim() == "" || actualamount == null)
                                                    {
                                                        actualamount = "0";
                                                    }
                                                    string amount = coloumn_spilt[3];
                                                    // A non-numeric amount field throws here; the
                                                    // rounded value is what gets printed, while amt
                                                    // keeps the raw text.
                                                    double allowamount = Convert.ToDouble(amount);

                                                    allowamount = Math.Round(allowamount, 2, MidpointRounding.AwayFromZero);
                                                    string amt = coloumn_spilt[3];
                                                    // Names are compared trimmed and case-insensitively,
                                                    // so " hra" matches "HRA".
                                                    if (cashvalue.Trim().ToLower() == cashname.Trim().ToLower())
                                                    {
                                                        if (allowamount != 0)
                                                        {
                                                            // A line is listed only when spll_alll_tag_arry has
                                                            // an element at index sno and that element differs
                                                            // from the name. Otherwise, if splallow holds the
                                                            // name, its stored amount is replaced with the raw
                                                            // text.
                                                            if (spll_alll_tag_arry.GetUpperBound(0) >= sno)
                                                            {
                                                                if (spll_alll_tag_arry[sno] != cashname)
                                                                {
                                                                    height2 = height2 + rows1;
                                                                    value = pay_struct.NewRow();
                                                                    value[0] = entryfields[2];
                                                                    mypage.Add(pr);

                                                                    if (chkactual.Checked == true && !(cashname_spread.Trim().ToUpper() == "AMOUNT"))
                                                                    {
                                                                        if (temp.ContainsKey(cashname.ToString().Trim().ToLower()))
                                                                            actualamount = temp[cashname.ToString().Trim().ToLower()];
                                                                    }
                                                                    value[1] = allowamount.ToString();
                                                                    pay_struct.Rows.Add(value);
                                                                }
                                                                else
                                                                {
                                                                    if (splallow.Contains(cashname))
                                                                    {
                                                                        splallow[cashname] = amt.ToString();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Setting the index to the last entry ends the inner
                                                        // scan after the first matching allowance, so a name
                                                        // repeated in the staff string is listed once.
                                                        colcount = split_newcol.GetUpperBound(0);
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                    #endregion

                                    #region current/previous months allowances Assigning deduction
                                    int ded_height = 185;
                                    // Walks deduction codes in sorted order and, for each, scans
                                    // every entry of the staff's deduction string for a matching
                                    // name.
                                    foreach (KeyValuePair<string, string> byname in sorted_deduction)
                                    {
                                        string cash_name = byname.Key.ToString();
                                        string cash_amount = byname.Value.ToString();
                                        deduction_Allowanace = dataview1[0]["deductions"].ToString();
                                        string[] dedentries = deduction_Allowanace.Split('\\');
                                        for (int dedindex = 0; dedindex <= dedentries.GetUpperBound(0); dedindex++)
                                        {
                                            string dedentry = dedentries[dedindex];
                                            string[] dedfields = dedentry.Split(';');
                                            // Deduction entries likewise need four ';' fields; [0]
                                            // is matched against the code, and [3] is the amount.
                                            if (dedfields.GetUpperBound(0) >= 3)
                                            {
                                                string dedname = dedfields[0];
                                                string dedamounttext = dedfields[3];
                                                double dedamount = Convert.ToDouble(dedamounttext);
                                                dedamount = Math.Round(dedamount, 2, MidpointRounding.AwayFromZero);
                                                // Unlike allowances, this match is exact and
                                                // case-sensitive, and the printed label is the
                                                // settings key rather than its value. A code present
                                                // twice in the staff string yields two lines.
                                                if (cash_name == dedname && dedamount != 0)
                                                {
                                                    height1 = height1 + rows1;
                                                    DataRow value1 = pay_str.NewRow();
                                                    value1[0] = cash_name.ToString();
                                                    Advanceperc += dedamount;
                                                    value1[1] = dedamount.ToString();
                                                    pay_str.Rows.Add(value1);
                                                    ded_height = ded_height + 20;
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                }
                                // rows moves down to the longer of the two lists. Example: three
                                // earnings lines give height2 = 175 + 45 = 220 and two deductions
                                // give height1 = 205, so rows becomes 220 and then 250 after the
                                // next step.
                                if (height2 > height1)
                                {
                                    if (rows < height2)
                                    {
                                        rows = height2;
                                    }
                                }
                                else
                                {
                                    if (rows < height1)
                                    {
                                        rows = height1;
                                    }

                                }
                                rows = rows + rows1 + rows1;
                                // netsal is printed as the net salary and converted to words,
                                // netadd as gross and netded as total deductions; all are rounded
                                // to two places.
                                double GrossSalary = Convert.ToDouble(dataview1[0]["netsal"].ToString());
                                GrossSalary = Math.Round(GrossSalary, 2, MidpointRounding.AwayFromZero);
                                double netadd = Convert.ToDouble(dataview1[0]["netadd"].ToString());
                                netadd = Math.Round(netadd, 2, MidpointRounding.AwayFromZero);
                                double netded = Convert.ToDouble(dataview1[0]["netded"].ToString());
                                netded = Math.Round(netded, 2, MidpointRounding.AwayFromZero);
                                // Total rows are appended last, so each table always holds at
                                // least one row. Default double formatting is used, so 1500.5
                                // prints as "Rs.1500.5".
                                DataRow value3 = pay_struct.NewRow();
                                value3[0] = "Gross Total";
                                value3[1] = " Rs." + netadd;
                                pay_struct.Rows.Add(value3);
                                DataRow values3 = pay_str.NewRow();
                                values3[0] = "Total Deduction";
                                values3[1] = " Rs." + netded;
                                pay_str.Rows.Add(values3);

                                #region spliting tables converting numbers to words
                                // Both tables hold their total row, so this block and the next one
                                // always draw.
                                if (pay_struct.Rows.Count > 0)
                                {
                                    PdfTable vale = mydocument.NewTable(NewRomanS, pay_struct.Rows.Count, pay_struct.Columns.Count, 2);
                                    vale.SetBorders(System.Drawing.Color.Black, 1, (BorderType)6);
                                    vale.VisibleHeaders = false;
                                    for (int cano = 0; cano < pay_struct.Rows.Count; cano++)
                                    {

                                        string cas_rt = Convert.ToString(pay_struct.Rows[cano][0]);
                                        string cas_rtt = Convert.ToString(pay_struct.Rows[cano][1]);

                                        // Fixes both columns at 120 units, inside the 250-wide
                                        // area the table is placed in.
                                        vale.Columns[0].SetWidth(120);
                                        vale.Columns[1].SetWidth(120);
                                        vale.Cell(cano, 0).SetContent(cas_rt);
                                        vale.Cell(cano, 1).SetContent(cas_rtt);
                                        vale.Cell(cano, 0).SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                                        vale.Cell(cano, 1).SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
                                    }
                                    // Earnings start at x p + 50 (120), and deductions at p + 350
                                    // (420). Both tables use height2 as their top so their first
                                    // rows line up.
                                    PdfTablePage temp_earnings = vale.CreateTablePage(new PdfArea(mydocument, p + 50, height2, 250, 500));
                                    mypage.Add(temp_earnings);
                                }

                                if (pay_str.Rows.Count > 0)
                                {
                                    PdfTable vale = mydocument.NewTable(NewRomanS, pay_str.Rows.Count, pay_str.Columns.Count, 2);
                                    vale.SetBorders(System.Drawing.Color.Black, 1, (BorderType)6);
                                    vale.VisibleHeaders = false;
                                    for (int cano = 0; cano < pay_str.Rows.Count; cano++)
                                    {
                                        string cas_rt = Convert.ToString(pay_str.Rows[cano][0]);
                                        string cas_rtt = Convert.ToString(pay_str.Rows[cano][1]);

                                        vale.Columns[0].SetWidth(120);
                                        vale.Columns[1].SetWidth(120);
                                        vale.Cell(cano, 0).SetContent(cas_rt);
                                        vale.Cell(cano, 1).SetContent(cas_rtt);
                                        vale.Cell(cano, 0).SetContentAlignment(System.Drawing.ContentAlignment.MiddleLeft);
                                        vale.Cell(cano, 1).SetContentAlignment(System.Drawing.ContentAlignment.MiddleRight);
                                    }
                                    PdfTablePage temp_earnings1 = vale.CreateTablePage(new PdfArea(mydocument, p + 350, height2, 250, 500));
                                    mypage.Add(temp_earnings1);
                                    // The summary lines that follow are positioned from the bottom
                                    // of the deductions table plus 20, not from the earnings
                                    // table.
                                    rows = (int)temp_earnings1.Area.Height + height2 + 20;
                                }
                                #endregion
                                // Each summary line puts its label at x p + 100 and its value at p
                                // + 300, stepping down 20 units per line.
                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 100, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "GROSS SALARY");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 300, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "=Rs." + netadd + "/-");
                                mypage.Add(pr);
                                rows = rows + 20;

                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 100, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "DEDUCTIONS");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 300, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "=Rs." + netded + "/-");
                                mypage.Add(pr);


                                rows = rows + 20;
                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 100, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "NET SALARY");
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 300, rows + 20, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "=Rs." + GrossSalary + "/-");
                                mypage.Add(pr);
                                rows = rows + 40;

                                // Math.Round without a mode rounds halves to even (1500.5 gives
                                // 1500, 1501.5 gives 1502), and the whole rupee figure is what
                                // ConvertNumbertoWords receives.
                                string numbertoword = ConvertNumbertoWords(Convert.ToInt32(Math.Round(GrossSalary)));

                                pr = new PdfTextArea(NewRomanR, System.Drawing.Color.Black, new PdfArea(mydocument, p + 50, rows + 20, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "(Rupees  " + numbertoword + " Only)");
                                mypage.Add(pr);

                                // Looks up the footer setting for this college and user. A result
                                // of "0" is treated as no setting.
                                footer = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='printpdf_footer' and college_code='" + Convert.ToString(collegecode) + "' and user_Code='" + Convert.ToString(Session["usercode"]) + "'");
                                if (footer != "0")
                                {
                                    // "A,B" puts A in dispparentname (printed bottom right) and B
                                    // in dispname (printed under the amount in words); parts after
                                    // a second comma are ignored.
                                    if (footer.Contains(","))
                                    {
                                        string[] footer_split = footer.Split(',');
                                        dispparentname = Convert.ToString(footer_split[0]);
                                        dispname = Convert.ToString(footer_split[1]);
                                    }
                                    else
                                    {
                                        dispparentname = footer;
                                        dispname = "";
                                    }
                                }
                                // With no setting, nothing is printed under the amount in words.
                                if (footer == "0")
                                {
                                    footer = "";
                                    dispname = "";
                                }

                                rows = rows + 40;
                                pr = new PdfTextArea(NewRomanS, System.Drawing.Color.Black, new PdfArea(mydocument, p + 40, rows, 800, 50), System.Drawing.ContentAlignment.MiddleLeft, dispname);
                                mypage.Add(pr);
                                rows = rows + 100;
                                // The print date and dispparentname sit at a fixed y of 770 near
                                // the foot of the page, whatever the length of the content above.
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 40, 770, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, DateTime.Now.ToString("dd-MMM-yyyy"));
                                mypage.Add(pr);
                                pr = new PdfTextArea(NewRomanb1, System.Drawing.Color.Black, new PdfArea(mydocument, p + 300, 770, 300, 50), System.Drawing.ContentAlignment.MiddleRight, dispparentname);
                                mypage.Add(pr);


                                // Commits everything added to this page into the document;
                                // anything added after this call would not appear.
                                mypage.SaveToDocument();

                                // The next certificate resets height to 0 in either branch of the
                                // paging logic above.
                                height = rows + 100;
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            // True only when at least one ticked row was processed under Format 3.
            if (ischeck == true)
            {
                String directoryPath = "";
                String sFileName = "";
                // MapPath("~") gives the site's physical root; the PDF is written to its Report
                // folder and then streamed from there.
                directoryPath = HttpContext.Current.Server.MapPath("~");
                #region comment Report

                if (directoryPath != "")
                {
                    String Directorypathstudent = directoryPath + "/Report/";
                    // A timestamp prefix in day-month-year hour-minute-second AM/PM form keeps
                    // file names distinct down to the second.
                    sFileName = DateTime.Now.ToString("ddMMyyyyhhmmsstt") + "Salary Certificate's.pdf";
                    mydocument.SaveToFile(Directorypathstudent + sFileName);
                    // The Content-Disposition header makes the browser download the PDF under the
                    // saved file name instead of showing the page.
                    Response.ClearHeaders();
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + sFileName);

                    Response.ContentType = "application/pdf";
                    Response.WriteFile(Directorypathstudent + sFileName);
                    Response.Flush();
                    // Set after flushing so the page's own HTML is not appended after the PDF
                    // bytes.
                    Response.SuppressContent = true;

                }
                #endregion comment Report

            }
            else
            {
                // Reached when nothing was ticked or a format other than Format 3 was chosen.
                ScriptManager.RegisterStartupScript(this, typeof(Page), this.UniqueID, "alert('Please Select Staff and then Proceed')", true);
            }
            #endregion
        }
        catch (Exception pdf)
        {
            // Shows the full exception text, including the stack trace, in the label instead of
            // sending a file.
            lblnorec.Visible = true;
            lblnorec.Text = pdf.ToString();
        }
    }
}
