/*
 * Builds one staff member's monthly pay slip as a PDF page with Gios.Pdf. Every value comes from
 * the shared DataSet dssmssalary, which is narrowed table by table by setting RowFilter on each
 * table's DefaultView. Because a filter stays set on that shared view after use, each read here
 * sets its own filter first. loadindstaffpayslip first collects the college header and the period
 * from the date text boxes and the month and year lists. Only when a pay row exists for the staff
 * code does it draw the header, staff details, optional attendance and leave lines, earnings and
 * deductions in two columns, totals and an optional seal. Check boxes on the page and item 41 of
 * cblsearch switch the optional parts on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Gios.Pdf;
using System.Drawing;
using System.Linq;

public partial class salary1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    // Given slipdocument (loadpayslip), the slip becomes one page of it; without it the slip is
    // saved as its own file in ~/Report/ (btnsendsms_Click mails that file).
    public void loadindstaffpayslip(string staffcode, PdfDocument slipdocument = null)
    {
        // Every exception is caught below and shown in lblnorec, so a bad field or a failed parse
        // produces no file but a message.
        try
        {
            #region
            // Each of these views is replaced below by a table's DefaultView. Setting RowFilter on
            // that DefaultView changes what every variable holding it shows, so a later filter on
            // the same table also changes an earlier variable.
            DataView dvgetvalue = new DataView();
            DataView dvdept = new DataView();
            DataView dvpaydet = new DataView();
            DataView dvleave = new DataView();

            DataView dvprintval = new DataView();

            DataView dvdob = new DataView();

            // Holds the first day of the month chosen in cblmonth and ddlyear2. It is only used to
            // work out the following month for the second leave pass.
            DateTime dtselectedDate = new DateTime();
            // The header strings start empty, so a college with no row in Tables[0] gets a blank
            // name and address line rather than an exception.
            string collegename = "";
            string address1 = "";
            string address2 = "";
            string address3 = "";
            string pin = "";
            string address = "";
            string linkvalue = "";

            string staffname = "";
            string pfno = "";
            string deptname = "";
            string designame = "";
            string bankaccount = "";
            string payscale = "";

            // The 20pt bold font is for the college name. The 16pt bold font is for headings and
            // totals. The 13pt fonts are for values, and the bold one highlights the staff name,
            // bank account and pay scale.
            Font Fontslbl = new Font("Book Antiqua", 16, FontStyle.Bold);
            Font Fontstit = new Font("Book Antiqua", 20, FontStyle.Bold);
            Font Fontsvalue = new Font("Book Antiqua", 13, FontStyle.Regular);
            Font Fontsvalue2 = new Font("Book Antiqua", 13, FontStyle.Bold);

            // With no document passed in, the slip gets its own 30 by 40 cm document, which is
            // saved to disk at the end.
            PdfDocument pdfdocument = slipdocument ?? new PdfDocument(PdfDocumentFormat.InCentimeters(30, 40));//default

            // Tables[0] holds the college header rows, filtered by the session's college code;
            // only the first match is used. A missing session value makes ToString throw, which
            // the catch reports.
            dssmssalary.Tables[0].DefaultView.RowFilter = "college_code='" + Session["collegecode"].ToString() + "'";
            dvgetvalue = dssmssalary.Tables[0].DefaultView;
            if (dvgetvalue.Count > 0)
            {
                collegename = dvgetvalue[0]["collname"].ToString();
                address1 = dvgetvalue[0]["address1"].ToString();
                address2 = dvgetvalue[0]["address2"].ToString();
                address3 = dvgetvalue[0]["address3"].ToString();
                pin = dvgetvalue[0]["pincode"].ToString();

                // The address is joined as first, second and third lines with commas, then "-" and
                // the pin, skipping blank parts. For example, lines "X", "" and "Z" with pin "123"
                // give "X,Z-123". A lone pin prints without the dash.
                if (address1.Trim() != "" && address1 != null)
                {
                    address = address1;
                }
                if (address2.Trim() != "" && address1 != null)
                {
                    if (address != "")
                        address = address + "," + address2;
                    else
                        address = address2;
                }
                if (address3.Trim() != "" && address1 != null)
                {
                    if (address != "")
                        address = address + "," + address3;
                    else
                        address = address3;
                }
                if (pin.Trim() != "" && pin != null)
                {
                    if (address != "")
                        address = address + "-" + pin;
                    else
                        address = pin;
                }

            }

            // The from text is read as day/month/year. split[0] is the day, split[1] the month and
            // split[2] the year, so text with fewer than two slashes throws here or on the next
            // reads.
            String fromdatetext = Txtentryfrom.Text;
            string[] split = fromdatetext.Split(new char[] { '/' });
            int statusFrm = 0;
            // These fixed x positions lay out the two columns of staff details. Left labels sit at
            // 20, the colon at 135 and the value at 145. Right labels sit at 423 and right values
            // at 570.
            int cblstartColumn = 20;
            int chkstafclmval = 145;
            int deptcol = 423;
            int deptcol2 = 570;
            int stafpdfdobcol = 135;
            // Reorders the from text into month/day/year. For example, day "07", month "03" and
            // year Y give "03/07/Y".
            string fsdate = split[1].ToString() + "/" + split[0].ToString() + "/" + split[2].ToString();
            string todatetext = Txtentryto.Text;
            // The from year as a number. It is passed to getmaxdays with the from month to bound
            // the first leave pass.
            int tyear = Convert.ToInt16(split[2].ToString());
            string[] splitto;
            splitto = todatetext.Split(new char[] { '/' });
            // The to text is split the same way. Its day (splitto[0]) later ends the leave count
            // and its month decides whether one or two months are scanned.
            string tsdate = splitto[1] + "/" + splitto[0] + "/" + splitto[2];
            int lastday = Convert.ToInt32(splitto[0]);
            string toyear = splitto[2];
            // The from and to month numbers are compared below: equal months mean a single leave
            // pass.
            int frommonth = Convert.ToInt16(split[1]);
            int tomonth = Convert.ToInt16(splitto[1]);
            string fromyear = split[2];
            string monthsplt = frommonth.ToString() + "/" + fromyear;
            string monthsplt1 = tomonth.ToString() + "/" + toyear;
            // This overwrites the from-text value. The leave table's mon_year key is the month
            // list value as it stands, a slash, and the year list value, for example "3/Y".
            monthsplt = Convert.ToString(cblmonth.SelectedValue) + "/" + Convert.ToString(ddlyear2.SelectedValue);
            // Pads a one-digit month so the text reads MM/01/yyyy before Convert.ToDateTime parses
            // it with the thread's current culture.
            if (Convert.ToString(cblmonth.SelectedValue).Length == 1)
            {
                dtselectedDate = Convert.ToDateTime(Convert.ToString(('0' + cblmonth.SelectedValue)) + "/01/" + Convert.ToString(ddlyear2.SelectedValue));
            }
            else
            {
                dtselectedDate = Convert.ToDateTime(Convert.ToString(cblmonth.SelectedValue) + "/01/" + Convert.ToString(ddlyear2.SelectedValue));
            }

            // Works out the month after the selected one for the second leave pass. For December,
            // AddMonths(1) gives month 1 and the year is moved on, so December of Y gives "1/Y+1".
            // Any other month keeps the year, so 3/Y gives "4/Y". No zero padding is added.
            Int32 nextMonth = 0, nextYear = 0;

            int.TryParse(Convert.ToString(dtselectedDate.AddMonths(1).Month), out nextMonth);

            if (nextMonth == 1)
            {
                int.TryParse(Convert.ToString(dtselectedDate.AddYears(1).Year), out nextYear);
            }
            else
            {
                int.TryParse(Convert.ToString(dtselectedDate.Year), out nextYear);
            }
            monthsplt1 = Convert.ToString(nextMonth) + "/" + Convert.ToString(nextYear);

            // The from day is the first day column scanned in the leave table.
            string fromday = split[0];
            // Leave short names are stored from index 1 up, so index 0 stays unused. More than 49
            // leave types would run past the array and throw.
            string[] leavenames = new string[50];

            // Tables[1] lists the college's leave types. Their trimmed, lower-cased short names
            // are matched against the halves of each day's leave cell.
            dssmssalary.Tables[1].DefaultView.RowFilter = "college_code='" + Session["collegecode"].ToString() + "'";
            dvdept = dssmssalary.Tables[1].DefaultView;
            int countrcol = 0;
            for (int i = 0; i < dvdept.Count; i++)
            {
                countrcol += 1;
                string short_name = dvdept[i]["shortname"].ToString().Trim().ToLower();
                leavenames[countrcol] = short_name;
            }

            // Tables[2] holds the pay rows. The filter picks the selected year and month and the
            // given staff code, and only the first match is used from here on.
            dssmssalary.Tables[2].DefaultView.RowFilter = "PayYear='" + ddlyear2.SelectedValue.ToString()
                            + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "' and staff_code='" + staffcode + "'";
            dvpaydet = dssmssalary.Tables[2].DefaultView;

            // pagecount stays 0 in this method. pageno 15 is the top margin where both the drawing
            // and the border start.
            int pagecount = 0;
            int pageno = 0;

            // This first page is replaced by the page made inside the pay-row check. Only the page
            // that reaches SaveToDocument below is placed in the document.
            PdfPage pdfpage1 = pdfdocument.NewPage();
            // Tables[3] gives the college's link value from its first matching row. It is read
            // here but not drawn on the slip.
            dssmssalary.Tables[3].DefaultView.RowFilter = "college_code='" + Session["collegecode"].ToString() + "'";
            dvgetvalue = dssmssalary.Tables[3].DefaultView;
            if (dvgetvalue.Count > 0)
            {
                linkvalue = dvgetvalue[0]["linkvalue"].ToString();
            }
            // Everything drawn depends on a pay row. Without one, nothing is added to the
            // document, yet a standalone call still writes the file below.
            if (dvpaydet.Count > 0)
            {
                pageno = 15;
                pdfpage1 = pdfdocument.NewPage();

                // Tables[5] holds the staff details used in the detail block. A blank PF or bank
                // account number is shown as " - " so the row is never empty.
                dssmssalary.Tables[5].DefaultView.RowFilter = "staff_code='" + staffcode + "'";
                dvdob = dssmssalary.Tables[5].DefaultView;
                if (dvdob.Count > 0)
                {
                    designame = dvdob[0]["desig_name"].ToString();
                    deptname = dvdob[0]["dept_name"].ToString();

                    staffname = dvdob[0]["staff_name"].ToString();
                    staffname = staffname.TrimEnd(' ');
                    bankaccount = dvdob[0]["bankaccount"].ToString();
                    pfno = dvdob[0]["pfnumber"].ToString();
                    // Convert.ToString turns a DBNull pay scale into an empty string rather than
                    // throwing.
                    payscale = Convert.ToString(dvdob[0]["payscale"]);

                    if (pfno.Trim() == "" || pfno == null)
                    {
                        pfno = " - ";
                    }
                    if (bankaccount.Trim() == "" || bankaccount == null)
                    {
                        bankaccount = " - ";
                    }
                }
                // Running total of the deduction amounts printed on the right-hand column.
                double splallow_Amt = 0;

                // This filter by staff code alone is replaced by a month-specific filter when day
                // counts are shown.
                dssmssalary.Tables[4].DefaultView.RowFilter = " staff_code='" + staffcode + "'";
                dvleave = dssmssalary.Tables[4].DefaultView;
                if (dvpaydet.Count > 0)
                {
                    string val1 = "";
                    string workingdays = "";

                    // The leavedetail text is ';' separated. Field 0 is the number of working days
                    // and field 2 is also read, so fewer than three fields throw an index
                    // exception.
                    val1 = dvpaydet[0]["leavedetail"].ToString();//working  days
                    string[] leavesplit = val1.Split(new char[] { ';' });
                    string deptid1 = leavesplit[1].ToString();
                    workingdays = leavesplit[0];
                    string lopvalue1 = leavesplit[2].ToString();
                    // recordcount keeps the top y of 15 for the border, while reccount2 is the
                    // running y for drawing. linec is the 15-unit line height.
                    int recordcount = pageno;
                    int reccount2 = pageno;
                    int linec = 15;

                    // A blank pay year falls back to the year typed in the to date.
                    string yearpay = dvpaydet[0]["PayYear"].ToString();
                    if (yearpay.Trim() == "" || yearpay == null)
                    {
                        yearpay = toyear;
                    }

                    // The left and right logos are optional files. Each is drawn only if it
                    // exists, at x 25 and x 750, level with the top of the slip plus 10.
                    if (System.IO.File.Exists(Server.MapPath(@"~/college/Left_Logo.jpeg")) == true)
                    {
                        PdfImage clgbucketlogoimage = pdfdocument.NewImage(Server.MapPath("~/college/Left_Logo.jpeg"));
                        pdfpage1.Add(clgbucketlogoimage, 25, reccount2 + 10, 400);
                    }

                    if (System.IO.File.Exists(Server.MapPath(@"~/college/Right_Logo.jpeg")) == true)
                    {
                        PdfImage clgbucketlogoimage = pdfdocument.NewImage(Server.MapPath("~/college/Right_Logo.jpeg"));
                        pdfpage1.Add(clgbucketlogoimage, 750, reccount2 + 10, 400);
                    }

                    // The college name is centred across a 900-wide strip. The address and the
                    // slip title follow, each one line height lower.
                    PdfTextArea ptc = new PdfTextArea(Fontstit, System.Drawing.Color.Black,
                      new PdfArea(pdfdocument, 0, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleCenter, collegename);
                    pdfpage1.Add(ptc);

                    reccount2 = reccount2 + linec;
                    PdfTextArea ptc1 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, 0, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleCenter, address);
                    pdfpage1.Add(ptc1);

                    reccount2 = reccount2 + linec;
                    // For example, a month item text of "March" and year Y read "Pay Slip for the
                    // month of March   Y".
                    PdfTextArea ptc2 = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, 0, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleCenter, "Pay Slip for the month of " + cblmonth.SelectedItem.Text + "   " + yearpay);
                    pdfpage1.Add(ptc2);

                    string sTestString2 = "";
                    // lop must be numeric or the conversion throws. pre_lop and cur_lop may be
                    // blank, which counts as 0.
                    double lopval = Convert.ToDouble(dvpaydet[0]["lop"].ToString());
                    string prelop = dvpaydet[0]["pre_lop"].ToString();
                    string curlop = dvpaydet[0]["cur_lop"].ToString();
                    double prelopamt = 0;
                    double curlopamt = 0;
                    double totallop = 0;
                    if (prelop != "")
                    {
                        prelopamt = Convert.ToDouble(prelop);
                    }
                    if (curlop != "")
                    {
                        curlopamt = Convert.ToDouble(curlop);
                    }
                    totallop = prelopamt + curlopamt;
                    // Days present are working days minus both loss-of-pay counts. For example, 30
                    // working days with pre_lop 1 and cur_lop 1.5 give 27.5.
                    double presentdays = Convert.ToDouble(workingdays) - totallop;

                    if (chkdays.Checked == true)
                    {
                        // The number of days in the from month bounds the first pass when the
                        // period crosses into the next month.
                        int maxday = getmaxdays(frommonth, tyear);
                        double[] leavecount = new double[50];
                        // Day columns are scanned from the from day. For the single-month case
                        // they run up to the to day.
                        int columnval = Convert.ToInt32(fromday);
                        string fsdate_dat = splitto[0];
                        int fsdate_int = Convert.ToInt32(fsdate_dat);
                        // Tables[4] is filtered to the selected month's leave row for this staff
                        // member.
                        dssmssalary.Tables[4].DefaultView.RowFilter = " mon_year ='" + monthsplt + "'  and staff_code='" + staffcode + "'";
                        dvleave = dssmssalary.Tables[4].DefaultView;
                        // The leave count runs over one month when the second slash field of the
                        // from and to texts match. Otherwise it runs from the from-day to the
                        // month end in the selected month, then from day 1 to the to-day in the
                        // next month. The counts in leavecount are cleared between the two
                        // passes, so each pass lists its own month's leaves.
                        if (frommonth == tomonth)
                        {
                            // Scans day columns from the from day to the to day, both included.
                            for (; columnval <= fsdate_int; columnval++)
                            {
                                int k = 0;
                                k = columnval;
                                // Nothing is counted when the college has no leave types or the
                                // staff member has no leave row for the month.
                                if (countrcol > 0 && dvleave.Count > 0)
                                {

                                    string values2 = "";
                                    // Day k's cell is column 3 + k, so day 1 is column 4. A to day
                                    // beyond the table's last column throws.
                                    int leavevale2 = 3 + k;
                                    values2 = dvleave[0][leavevale2].ToString();

                                    if (values2 != "")
                                    {
                                        // A non-empty cell holds a forenoon and an afternoon code
                                        // joined by '-'. Each half that matches a leave name adds
                                        // 0.5 day. For example, "CL-CL" adds 1 to cl, and "CL-P"
                                        // adds 0.5. A cell without '-' makes values1[1] throw.
                                        string[] values1 = values2.Split(new Char[] { '-' });
                                        string st1 = "";
                                        string st2 = "";
                                        st1 = values1[0].ToString();
                                        st2 = values1[1].ToString();
                                        // Both halves are checked against every leave name, so a
                                        // match in each half counts one full day.
                                        for (int m = 1; m <= countrcol; m++)
                                        {
                                            string leavename = leavenames[m];
                                            if (st1.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }

                                            if (st2.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }
                                        }
                                    }
                                }
                            }
                            // Builds the leave text in Tables[1] order, leaving out the "la" type
                            // and any type with a zero count. For example, cl 1.5 and ml 1 give
                            // "CL-1.5, ML-1, ".
                            for (int n = 1; n <= countrcol; n++)
                            {
                                if (leavenames[n] != "la")
                                {
                                    if (leavecount[n] != 0)
                                    {
                                        sTestString2 = sTestString2 + leavenames[n].ToUpper() + "-" + leavecount[n] + ", ";
                                    }
                                }
                            }
                            if (sTestString2 != "")
                            {
                                // Drops the trailing ", " from the last entry, so the example
                                // above becomes "CL-1.5, ML-1".
                                sTestString2 = sTestString2.Substring(0, sTestString2.Length - 2);
                            }
                            // Clearing the counts means nothing carries over to the next staff
                            // member's call.
                            Array.Clear(leavecount, 0, leavecount.Length);
                        }
                        else
                        {
                            // First pass of a two-month period: the selected month's leave row,
                            // from the from day to that month's last day.
                            dssmssalary.Tables[4].DefaultView.RowFilter = " mon_year='" + monthsplt + "' and staff_code='" + staffcode + "'";
                            dvleave = dssmssalary.Tables[4].DefaultView;
                            // The bound is maxday, the day count of the from month, instead of the
                            // to day.
                            for (; columnval <= maxday; columnval++)
                            {
                                int k = 0;
                                k = columnval;
                                if (countrcol > 0 && dvleave.Count > 0)
                                {

                                    string values2 = "";
                                    int leavevale2 = 3 + k;
                                    values2 = dvleave[0][leavevale2].ToString();

                                    if (values2 != "")
                                    {
                                        string[] values1 = values2.Split(new Char[] { '-' });
                                        string st1 = "";
                                        string st2 = "";
                                        st1 = values1[0].ToString();
                                        st2 = values1[1].ToString();
                                        for (int m = 1; m <= countrcol; m++)
                                        {
                                            string leavename = leavenames[m];
                                            if (st1.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }

                                            if (st2.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }
                                        }
                                    }
                                }
                            }

                            // The first month's entries are added to the text without trimming,
                            // because the second month's entries are appended after them.
                            for (int n = 1; n <= countrcol; n++)
                            {
                                if (leavenames[n] != "la")
                                {
                                    if (leavecount[n] != 0)
                                    {
                                        sTestString2 = sTestString2 + leavenames[n].ToUpper() + "-" + leavecount[n] + ", ";
                                    }
                                }
                            }
                            Array.Clear(leavecount, 0, leavecount.Length);
                            // Second pass: the leave row for the following month, keyed by
                            // monthsplt1, from day 1 to the to day.
                            dssmssalary.Tables[4].DefaultView.RowFilter = " mon_year='" + monthsplt1 + "' and staff_code='" + staffcode + "'";
                            dvleave = dssmssalary.Tables[4].DefaultView;
                            // columnval restarts at 1 here, so the second month is read from its
                            // first day column (column 4).
                            for (columnval = 1; columnval <= fsdate_int; columnval++)
                            {
                                int k = 0;
                                k = columnval;
                                if (countrcol > 0 && dvleave.Count > 0)
                                {
                                    string values2 = "";
                                    int leavevale2 = 3 + k;
                                    values2 = dvleave[0][leavevale2].ToString();

                                    if (values2 != "")
                                    {
                                        string[] values1 = values2.Split(new Char[] { '-' });
                                        string st1 = "";
                                        string st2 = "";
                                        st1 = values1[0].ToString();
                                        st2 = values1[1].ToString();
                                        for (int m = 1; m <= countrcol; m++)
                                        {
                                            string leavename = leavenames[m];
                                            if (st1.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }

                                            if (st2.Trim().ToLower() == leavename)
                                            {
                                                leavecount[m] = leavecount[m] + 0.5;
                                            }
                                        }
                                    }
                                }
                            }
                            // Adds the second month's entries in the same format. A type used in
                            // both months therefore appears twice, once per month.
                            for (int n = 1; n <= countrcol; n++)
                            {
                                if (leavenames[n] != "la")
                                {
                                    if (leavecount[n] != 0)
                                    {
                                        sTestString2 = sTestString2 + leavenames[n].ToUpper() + "-" + leavecount[n] + ", ";
                                    }
                                }
                            }
                            // A single trim covers both passes, so only the final trailing ", " is
                            // removed.
                            if (sTestString2 != "")
                            {
                                sTestString2 = sTestString2.Substring(0, sTestString2.Length - 2);
                            }
                        }
                        Array.Clear(leavecount, 0, leavecount.Length);
                    }
                    // Leaves a 60-unit gap under the slip title before the staff details.
                    reccount2 = reccount2 + 60;

                    // Each detail row has up to five parts: the left label, its colon, the left
                    // value, the right label with its colon built in, and the right value. All of
                    // them share one y.
                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, cblstartColumn, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Staff Code");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, stafpdfdobcol, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleLeft, ":");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                  new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, staffcode);
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Department                    :");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, deptname);
                    pdfpage1.Add(ptc2);

                    // Each detail row moves down one line height of 15.
                    reccount2 = reccount2 + linec;

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "Staff Name");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, stafpdfdobcol, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleLeft, ":");
                    pdfpage1.Add(ptc2);

                    // The staff name uses the bold value font, set apart from the other details.
                    ptc2 = new PdfTextArea(Fontsvalue2, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, staffname);
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Designation                    :");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, designame);
                    pdfpage1.Add(ptc2);

                    reccount2 = reccount2 + linec;
                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "PF A/C No");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, stafpdfdobcol, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleLeft, ":");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, pfno);
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Bank A/C No                  :");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue2, System.Drawing.Color.Black,
                new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, bankaccount);
                    pdfpage1.Add(ptc2);

                    // The pay scale row has only a right-hand pair, so its left side stays empty.
                    reccount2 = reccount2 + linec;

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Pay Scale                  :");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue2, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, payscale);
                    pdfpage1.Add(ptc2);

                    reccount2 = reccount2 + linec;

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "D.O.B");
                    pdfpage1.Add(ptc2);

                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, stafpdfdobcol, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleLeft, ":");
                    pdfpage1.Add(ptc2);

                    // The date of birth defaults to "-" when Tables[6] has no row for the staff
                    // code. Otherwise it prints as the stored text, without reformatting.
                    string dob = "-";
                    dssmssalary.Tables[6].DefaultView.RowFilter = "staff_code='" + staffcode + "'";
                    // dvdob now points at Tables[6]. The date-of-join check below reads this view,
                    // not the staff details in Tables[5].
                    dvdob = dssmssalary.Tables[6].DefaultView;

                    if (dvdob.Count > 0)
                    {
                        dob = dvdob[0]["dob"].ToString();
                    }
                    ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                   new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, dob);
                    pdfpage1.Add(ptc2);

                    // "Date of Join" prints the date of join beside the date of birth when the staff
                    // dates hold it (loadpayslip loads it, btnsendsms_Click does not).
                    if (cbdateofjoin.Checked == true && dvdob.Count > 0 && dvdob.Table.Columns.Contains("doj"))
                    {
                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                       new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Date of Join                  :");
                        pdfpage1.Add(ptc2);

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                       new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, dvdob[0]["doj"].ToString());
                        pdfpage1.Add(ptc2);
                    }

                    // The attendance block adds two rows: present and working days, then leave
                    // taken and absence.
                    if (chkdays.Checked == true)
                    {
                        reccount2 = reccount2 + linec;

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "No.of Days Present  :");
                        pdfpage1.Add(ptc2);

                        // Present days print with default double formatting, for example "27.5".
                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                         new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, presentdays.ToString());
                        pdfpage1.Add(ptc2);


                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                       new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "No.of Working Days       :");
                        pdfpage1.Add(ptc2);

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                         new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, workingdays);
                        pdfpage1.Add(ptc2);

                        reccount2 = reccount2 + linec;

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                       new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "No.of Leave Taken   :");
                        pdfpage1.Add(ptc2);

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                         new PdfArea(pdfdocument, chkstafclmval, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, sTestString2);
                        pdfpage1.Add(ptc2);

                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                       new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "No.of Days Absent/Lop  :");
                        pdfpage1.Add(ptc2);

                        // Shows total loss-of-pay days, a slash, then the lop field. For example,
                        // 2.5 and 3 print as "2.5/3".
                        ptc2 = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                        new PdfArea(pdfdocument, deptcol2, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, totallop.ToString() + "/" + lopval.ToString());
                        pdfpage1.Add(ptc2);
                    }

                    // Leaves a double line gap before the Earning and Deduction headings.
                    reccount2 = reccount2 + linec + linec;

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, cblstartColumn, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "Earning");
                    pdfpage1.Add(ptc);

                    // The Actual Amount heading sits at x 190 only when chkactual is ticked, and
                    // so do the actual figures below it at x 230.
                    if (chkactual.Checked)
                    {
                        ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
               new PdfArea(pdfdocument, 190, reccount2, 900, 50), System.Drawing.ContentAlignment.MiddleLeft, "Actual Amount");
                        pdfpage1.Add(ptc);
                    }

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                  new PdfArea(pdfdocument, 310, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Amount");
                    pdfpage1.Add(ptc);


                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                  new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Deduction");
                    pdfpage1.Add(ptc);

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, 760, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Amount");
                    pdfpage1.Add(ptc);

                    // Earnings on the left and deductions on the right keep separate y cursors,
                    // both starting 10 below the headings. Each printed row first moves its own
                    // cursor down one line.
                    int earcount = reccount2 + 10;
                    int dedccount = reccount2 + 10;
                    double pay_band = 0; double grad_pay = 0; double BasicSalary = 0; double BasicSalaryAlone = 0;
                    string allow_val = "";
                    string ded_val = "";
                    double basicvaluecount = 0;
                    double AllowValue = 0;
                    // All four pay figures must be numeric text, or the conversion throws and the
                    // slip is abandoned through the catch.
                    pay_band = Convert.ToDouble(dvpaydet[0]["pay_band"].ToString());
                    grad_pay = Convert.ToDouble(dvpaydet[0]["grade_pay"].ToString());
                    BasicSalary = Convert.ToDouble(dvpaydet[0]["bsalary"].ToString());
                    BasicSalaryAlone = Convert.ToDouble(dvpaydet[0]["basic_alone"].ToString());
                    lopval = Convert.ToDouble(dvpaydet[0]["lop"].ToString());
                    BasicSalary = Convert.ToDouble(BasicSalary);
                    // Basic Pay is printed only when the basic salary is non-zero. The actual
                    // column shows basic_alone, while the Amount column shows bsalary.
                    if (BasicSalary != 0)
                    {
                        earcount = earcount + linec;
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                            new PdfArea(pdfdocument, cblstartColumn, earcount, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Basic Pay");
                        pdfpage1.Add(ptc);

                        if (chkactual.Checked)
                        {
                            // Amounts are rounded to two places, halves away from zero, then
                            // padded to two decimals. For example, 1200 becomes "1200.00" and
                            // 1234.5 becomes "1234.50". The same steps repeat for every amount
                            // below.
                            BasicSalaryAlone = Math.Round(BasicSalaryAlone, 2, MidpointRounding.AwayFromZero);
                            sTestString2 = BasicSalaryAlone.ToString();
                            if (!sTestString2.Contains('.'))
                            {
                                sTestString2 = sTestString2 + '.' + '0' + '0';
                            }
                            else
                            {

                                split = sTestString2.Split(new char[] { '.' });
                                if (split[1].Length < 2)
                                {
                                    sTestString2 = sTestString2 + '0';
                                }
                            }


                            ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                            new PdfArea(pdfdocument, 230, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                            pdfpage1.Add(ptc);
                        }
                        
                        BasicSalary = Math.Round(BasicSalary, 2, MidpointRounding.AwayFromZero);
                        sTestString2 = BasicSalary.ToString();
                        if (!sTestString2.Contains('.'))
                        {
                            sTestString2 = sTestString2 + '.' + '0' + '0';
                        }
                        else
                        {

                            split = sTestString2.Split(new char[] { '.' });
                            if (split[1].Length < 2)
                            {
                                sTestString2 = sTestString2 + '0';
                            }
                        }

                        // Amounts are right-aligned in a 50-wide box at x 320, so their digits
                        // line up on the right.
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, 320, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                        pdfpage1.Add(ptc);

                    }

                    // Grade Pay is printed only when non-zero. It has no actual-amount figure.
                    if (grad_pay != 0)
                    {
                        earcount = earcount + linec;
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                            new PdfArea(pdfdocument, cblstartColumn, earcount, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Grade Pay");
                        pdfpage1.Add(ptc);

                        grad_pay = Math.Round(grad_pay, 2, MidpointRounding.AwayFromZero);
                        sTestString2 = grad_pay.ToString();
                        if (!sTestString2.Contains('.'))
                        {
                            sTestString2 = sTestString2 + '.' + '0' + '0';
                        }
                        else
                        {

                            split = sTestString2.Split(new char[] { '.' });
                            if (split[1].Length < 2)
                            {
                                sTestString2 = sTestString2 + '0';
                            }
                        }
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, 320, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                        pdfpage1.Add(ptc);
                    }

                    // Pay Band is printed only when non-zero, and its amount box sits at x 310
                    // instead of 320.
                    if (pay_band != 0)
                    {
                        earcount = earcount + linec;
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                            new PdfArea(pdfdocument, cblstartColumn, earcount, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Pay Band");
                        pdfpage1.Add(ptc);


                        pay_band = Math.Round(pay_band, 2, MidpointRounding.AwayFromZero);
                        sTestString2 = pay_band.ToString();
                        if (!sTestString2.Contains('.'))
                        {
                            sTestString2 = sTestString2 + '.' + '0' + '0';
                        }
                        else
                        {

                            split = sTestString2.Split(new char[] { '.' });
                            if (split[1].Length < 2)
                            {
                                sTestString2 = sTestString2 + '0';
                            }
                        }
                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                     new PdfArea(pdfdocument, 310, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                        pdfpage1.Add(ptc);
                    }
                    // Maps each percent-type allowance code to the amount it works out to from the
                    // staff's allowance set-up.
                    Hashtable allowactper = new System.Collections.Hashtable();

                    dssmssalary.Tables[5].DefaultView.RowFilter = " staff_code='" + staffcode + "'";
                    dvdob = dssmssalary.Tables[5].DefaultView;
                    if (dvdob.Count > 0)
                    {
                        // actallowance holds entries separated by backslashes, each with fields
                        // separated by semicolons.
                        allow_val = dvdob[0]["actallowance"].ToString();
                        string[] allolen = allow_val.Split(new char[] { '\\' });
                        // The loop runs while j is below GetUpperBound(0), so the piece after the
                        // last backslash is never read. With a trailing backslash, that piece is
                        // empty anyway.
                        for (int j = 0; j < allolen.GetUpperBound(0); j++)
                        {
                            string valuh = allolen[j];
                            if (valuh.Trim() != "" && valuh != null)
                            {
                                string[] correctvalue = valuh.Split(new char[] { ';' });
                                // Only entries with at least nine fields and field 1 equal to
                                // "percent" are used. Field 2 is the percentage.
                                if (correctvalue.GetUpperBound(0) >= 8 && correctvalue[1].ToString().Trim().ToLower() == "percent")
                                {
                                    double valamount = 0;
                                    double percentval = 0;
                                    string falocatcount = "0";
                                    // A flag of "1" in field 6 takes the percentage of basic
                                    // alone. For example, 10 percent of 20000 is 2000, rounded to
                                    // whole units with halves away from zero.
                                    if (correctvalue[6].ToString().Trim() == "1")//basic alone
                                    {
                                        if (BasicSalaryAlone > 0)
                                        {
                                            valamount = Convert.ToDouble(BasicSalaryAlone);
                                        }
                                        if (correctvalue[2].ToString().Trim() != "" && correctvalue[2].ToString() != null)
                                        {
                                            percentval = Convert.ToDouble(correctvalue[2].ToString());
                                        }
                                        double actpercent = valamount / 100 * percentval;
                                        actpercent = Math.Round(actpercent, 0, MidpointRounding.AwayFromZero);
                                        falocatcount = actpercent.ToString();

                                    }
                                    else if (correctvalue[8].ToString().Trim() == "1")//basic+gp

                                    {
                                        if (BasicSalaryAlone > 0)
                                        {
                                            valamount = Convert.ToDouble(BasicSalaryAlone);
                                        }
                                        if (grad_pay > 0)
                                        {
                                            valamount = valamount + Convert.ToDouble(grad_pay);
                                        }
                                        if (correctvalue[2].ToString().Trim() != "" && correctvalue[2].ToString() != null)
                                        {
                                            percentval = Convert.ToDouble(correctvalue[2].ToString());
                                        }
                                        double actpercent = valamount / 100 * percentval;
                                        actpercent = Math.Round(actpercent, 0, MidpointRounding.AwayFromZero);
                                        falocatcount = actpercent.ToString();
                                    }

                                    // Codes are keyed trimmed and lower-cased, and the first entry
                                    // for a code is kept.
                                    if (!allowactper.ContainsKey(correctvalue[0].ToString().Trim().ToLower()))
                                    {
                                        allowactper.Add(correctvalue[0].ToString().Trim().ToLower(), falocatcount);
                                    }
                                }
                            }

                        }
                    }
                    // alloworder sets the printing order. Each ';' entry is split by backslashes
                    // into field 0, the allowance code, and field 2, the printed name. Entries
                    // with fewer than three fields are skipped.
                    string[] orderentries = alloworder.Split(new char[] { ';' });
                    for (int sp = 0; sp <= orderentries.GetUpperBound(0); sp++)
                    {
                        string spallow = orderentries[sp];
                        string[] orderfields = spallow.Split(new char[] { '\\' });
                        if (orderfields.GetUpperBound(0) >= 2)
                        {
                            string allowcode = orderfields[0];
                            string allname = orderfields[2];
                            // ts is 0 throughout, so the check further down only compares against
                            // the first element of spll_alll_tag_arry.
                            int ts = 0;
                            // The pay row's allowance text is split again for each order entry.
                            // Each order entry can print a row only if a matching code is found
                            // there.
                            allow_val = dvpaydet[0]["allowances"].ToString();
                            string[] splval = allow_val.Split(new char[] { '\\' });
                            for (int i = 0; i <= splval.GetUpperBound(0); i++)
                            {
                                string values = splval[i];
                                string[] values1 = values.Split(new char[] { ';' });
                                // A paid allowance entry needs at least four ';' fields. Field 0
                                // is the code, field 2 the actual amount (the part before any
                                // '-'), and field 3 the amount paid.
                                if (values1.GetUpperBound(0) >= 3)
                                {
                                    string fa = values1[0];
                                    if (fa.Trim().ToLower() == allowcode.Trim().ToLower())
                                    {
                                        // For example, field 2 "5000-2" gives "5000", and a blank
                                        // field 2 counts as "0".
                                        string falocatper = values1[2];
                                        string[] spfal = falocatper.Split(new char[] { '-' });
                                        falocatper = spfal[0];
                                        if (falocatper.Trim() == "" || falocatper == null)
                                        {
                                            falocatper = "0";
                                        }
                                        string falocat = values1[3];
                                        double AllowValue2 = Convert.ToDouble(falocat);
                                        AllowValue2 = Math.Round(AllowValue2, 2, MidpointRounding.AwayFromZero);
                                        string staffsalpar = falocatper;
                                        string staffslaamt = values1[3];
                                        // The gap between the actual and paid amounts is rounded
                                        // with Math.Round's default of halves to even, then added
                                        // to basicvaluecount. For example, 5000 actual and 4800
                                        // paid add 200.
                                        AllowValue = Convert.ToDouble(staffsalpar) - Convert.ToDouble(staffslaamt);
                                        AllowValue = Math.Round(AllowValue);
                                        basicvaluecount = basicvaluecount + AllowValue;
                                        // A row is printed only when the paid amount is non-zero
                                        // and the code differs from spll_alll_tag_arry[0]. A code
                                        // equal to that element goes to the else branch instead.
                                        if (AllowValue2 != 0 && spll_alll_tag_arry.GetUpperBound(0) >= ts)
                                        {
                                            if (spll_alll_tag_arry[ts] != fa)
                                            {
                                                earcount = earcount + linec;
                                                ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                                      new PdfArea(pdfdocument, cblstartColumn, earcount, 200, 50), System.Drawing.ContentAlignment.MiddleLeft, allname.ToString());
                                                pdfpage1.Add(ptc);

                                                if (chkactual.Checked)
                                                {
                                                    // The actual figure prints as the text taken from
                                                    // field 2, with no rounding or padding.
                                                    ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                                                   new PdfArea(pdfdocument, 230, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, falocatper);
                                                    pdfpage1.Add(ptc);
                                                }

                                                sTestString2 = AllowValue2.ToString();
                                                if (!sTestString2.Contains('.'))
                                                {
                                                    sTestString2 = sTestString2 + '.' + '0' + '0';
                                                }
                                                else
                                                {
                                                    split = sTestString2.Split(new char[] { '.' });
                                                    if (split[1].Length < 2)
                                                    {
                                                        sTestString2 = sTestString2 + '0';
                                                    }
                                                }
                                                ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                                             new PdfArea(pdfdocument, 320, earcount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                                                pdfpage1.Add(ptc);
                                            }
                                            else
                                            {
                                                if (splallow.Contains(fa))
                                                {
                                                    splallow[fa] = values1[3].ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Deductions are stored like allowances: backslash-separated entries with ';'
                    // fields. Field 0 is the name and field 3 the amount.
                    ded_val = dvpaydet[0]["deductions"].ToString();
                    // The order of deduct decides the printing order. Each key is the stored
                    // deduction name and each value is the label printed on the slip.
                    foreach (var entry in deduct)
                    {
                        string spldedlist = entry.Key.ToString();
                        string spldeddesc = entry.Value.ToString();
                        string[] fspl = ded_val.Split(new char[] { '\\' });
                        for (int splded = 0; splded <= fspl.GetUpperBound(0); splded++)
                        {
                            string fnaldef = fspl[splded];
                            string[] dedspldetail = fnaldef.Split(new char[] { ';' });
                            if (dedspldetail.GetUpperBound(0) >= 3)
                            {
                                string dedname = dedspldetail[0];
                                string staffdedval = dedspldetail[3];
                                // Field 3 is converted before the name is compared, so every
                                // stored entry's amount must be numeric for every deduct key, or
                                // the call throws.
                                double dedvalcount = Convert.ToDouble(staffdedval);
                                dedvalcount = Math.Round(dedvalcount, 2, MidpointRounding.AwayFromZero);
                                if (spldedlist.Trim().ToLower() == dedname.Trim().ToLower())
                                {
                                    // A matched deduction of zero prints nothing and adds nothing
                                    // to splallow_Amt.
                                    if (dedvalcount != 0)
                                    {

                                        dedccount = dedccount + linec;

                                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black,
                              new PdfArea(pdfdocument, deptcol, dedccount, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, spldeddesc.ToString());
                                        pdfpage1.Add(ptc);

                                        splallow_Amt = splallow_Amt + dedvalcount;


                                        sTestString2 = dedvalcount.ToString();
                                        if (!sTestString2.Contains('.'))
                                        {
                                            sTestString2 = sTestString2 + '.' + '0' + '0';
                                        }
                                        else
                                        {
                                            split = sTestString2.Split(new char[] { '.' });
                                            if (split[1].Length < 2)
                                            {
                                                sTestString2 = sTestString2 + '0';
                                            }
                                        }

                                        // Deduction amounts are right-aligned in a 50-wide box at
                                        // x 770, under the second Amount heading.
                                        ptc = new PdfTextArea(Fontsvalue, System.Drawing.Color.Black, new PdfArea(pdfdocument, 770, dedccount, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                                        pdfpage1.Add(ptc);
                                    }
                                    // Moving the index past the end stops the scan, so only the
                                    // first stored entry with a matching name is used for each
                                    // deduct key.
                                    splded = fspl.GetUpperBound(0) + 1;
                                }
                            }
                        }
                    }


                    // When the lop field is non-zero, the summed gaps between actual and paid
                    // allowances are added to it. The Absent/Lop line has already been drawn by
                    // this point.
                    if (lopval != 0)
                    {
                        lopval = lopval + basicvaluecount;
                    }
                    // The totals row goes below whichever column ran longer, the larger of the two
                    // cursors. It never goes above the current y.
                    if (earcount > dedccount)
                    {
                        if (reccount2 < earcount)
                            reccount2 = earcount;
                    }
                    else
                    {
                        if (reccount2 < dedccount)
                            reccount2 = dedccount;
                    }
                    reccount2 = reccount2 + linec + linec;

                    // The net pay comes from the stored netsal field and is rounded to two places.
                    // It is not recomputed from the rows printed above.
                    double net_sal = Convert.ToDouble(dvpaydet[0]["netsal"].ToString());
                    net_sal = Math.Round(net_sal, 2, MidpointRounding.AwayFromZero);
                    // "Round Off" rounds the net pay to whole rupees, halves up.
                    if (cbRound.Checked == true)
                    {
                        net_sal = Math.Round(net_sal, 0, MidpointRounding.AwayFromZero);
                    }

                    // Gross Total and Total Deduction also print the stored netadd and netded
                    // figures, not sums of the rows drawn above.
                    double ntadd = Convert.ToDouble(dvpaydet[0]["netadd"].ToString());
                    ntadd = Math.Round(ntadd, 2, MidpointRounding.AwayFromZero);

                    double ntded = Convert.ToDouble(dvpaydet[0]["netded"].ToString());
                    ntded = Math.Round(ntded, 2, MidpointRounding.AwayFromZero);

                    // The gross figure is padded to two decimals, in the same way as the row
                    // amounts.
                    sTestString2 = ntadd.ToString();
                    if (!sTestString2.Contains('.'))
                    {
                        sTestString2 = sTestString2 + '.' + '0' + '0';
                    }
                    else
                    {
                        string[] valus = sTestString2.Split(new char[] { '.' });
                        if (valus[1].Length < 2)
                        {
                            sTestString2 = sTestString2 + '0';
                        }
                    }

                    // The totals line uses the 16pt bold font. Gross sits under the earnings
                    // amounts and Total Deduction under the deductions.
                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, cblstartColumn, reccount2, 100, 50), System.Drawing.ContentAlignment.MiddleLeft, "Gross Total");
                    pdfpage1.Add(ptc);

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, 320, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                    pdfpage1.Add(ptc);

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                 new PdfArea(pdfdocument, deptcol, reccount2, 300, 50), System.Drawing.ContentAlignment.MiddleLeft, "Total Deduction");
                    pdfpage1.Add(ptc);

                    sTestString2 = ntded.ToString();
                    if (!sTestString2.Contains('.'))
                    {
                        sTestString2 = sTestString2 + '.' + '0' + '0';
                    }
                    else
                    {
                        string[] valus = sTestString2.Split(new char[] { '.' });
                        if (valus[1].Length < 2)
                        {
                            sTestString2 = sTestString2 + '0';
                        }
                    }

                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                new PdfArea(pdfdocument, 770, reccount2, 50, 50), System.Drawing.ContentAlignment.MiddleRight, sTestString2);
                    pdfpage1.Add(ptc);

                    // Net Pay goes two line heights below the totals, on the right-hand side.
                    reccount2 = reccount2 + linec + linec;

                    sTestString2 = net_sal.ToString();
                    if (!sTestString2.Contains('.'))
                    {
                        sTestString2 = sTestString2 + '.' + '0' + '0';
                    }
                    else
                    {
                        string[] valus1 = sTestString2.Split(new char[] { '.' });
                        if (valus1[1].Length < 2)
                        {
                            sTestString2 = sTestString2 + '0';
                        }
                    }
                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                new PdfArea(pdfdocument, deptcol, reccount2, 500, 50), System.Drawing.ContentAlignment.MiddleLeft, "Net Pay : ");
                    pdfpage1.Add(ptc);

                    // The net amount, after "Rs : ", is right-aligned in a 150-wide box from x
                    // 670.
                    ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                new PdfArea(pdfdocument, 670, reccount2, 150, 50), System.Drawing.ContentAlignment.MiddleRight, "Rs : " + sTestString2);
                    pdfpage1.Add(ptc);

                    // "Net Amount in Words" writes the net pay in words where the seal block below
                    // would; that block writes them anyway.
                    if (cbrupesinwords.Checked == true && cblsearch.Items[41].Selected == false)
                    {
                        // The words are built from Convert.ToInt32, which rounds halves to even.
                        // For example, 12345.5 gives 12346, while 12344.5 gives 12344. Without
                        // cbRound, the paise are dropped or rounded this way.
                        ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, 400, reccount2 + 40, 450, 50), System.Drawing.ContentAlignment.MiddleLeft, "(" + ConvertNumbertoWords(Convert.ToInt32(net_sal)) + ")");
                        pdfpage1.Add(ptc);
                    }

                    #region New seal & signature col
                    // Item 41 of cblsearch turns on the office seal, the optional authority name
                    // and the amount in words.
                    if (cblsearch.Items[41].Selected == true)
                    {
                        MemoryStream memoryStream = new MemoryStream();
                        string filename = "ofc_seal";
                        // Reads the college's stored seal image from collinfo, using the session's
                        // college code.
                        string q = "select officeseal from collinfo where college_code='" + Convert.ToString(Session["collegecode"]) + "'";
                        ds.Clear();
                        ds = d2.select_method_wo_parameter(q, "Text");
                        // The seal is read from the database only when the cached file is absent.
                        // Once the cached file exists, a changed seal in collinfo is not shown
                        // until that file is removed. Tables.Count is checked before rows are
                        // read, and a college with no seal stored (NULL) prints none.
                        if (ds.Tables.Count > 0 && !File.Exists(Server.MapPath("~/UploadFiles/Officeseal/ofc_seal.jpg")) && ds.Tables[0].Rows.Count > 0 && !(ds.Tables[0].Rows[0]["officeseal"] is DBNull))
                        {
                            // The stored bytes are decoded into an image, shrunk to a 400 by 400
                            // thumbnail and written as a JPEG under ~/UploadFiles/Officeseal/.
                            // Every later slip then reads that file.
                            byte[] file = (Byte[])ds.Tables[0].Rows[0]["officeseal"];
                            memoryStream.Write(file, 0, file.Length);
                            // An empty byte array writes no file, so no seal is drawn.
                            if (file.Length > 0)
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromStream(memoryStream, true, true);
                                System.Drawing.Image ResizedImage = img.GetThumbnailImage(400, 400, null, new IntPtr());
                                ResizedImage.Save(Server.MapPath(@"~/UploadFiles/Officeseal/" + filename + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                                ResizedImage.Dispose();
                                img.Dispose();
                            }
                            memoryStream.Dispose();
                            memoryStream.Close();
                        }
                        if (System.IO.File.Exists(Server.MapPath(@"~/UploadFiles/Officeseal/ofc_seal.jpg")) == true)
                        {
                            PdfImage clgbucketlogoimage = pdfdocument.NewImage(Server.MapPath("~/UploadFiles/Officeseal/ofc_seal.jpg"));
                            // The seal is placed at x 573 (deptcol + 150), level with the Net Pay
                            // line.
                            pdfpage1.Add(clgbucketlogoimage, deptcol + 150, reccount2, 210);
                        }
                        // The authority name prints 110 below the Net Pay line, right-aligned, and
                        // only when cbAuthor is ticked and the text box is not blank.
                        if (cbAuthor.Checked == true && txt_author.Text.Trim() != "")
                        {
                            ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                           new PdfArea(pdfdocument, deptcol + 90, reccount2 + 110, 250, 50), System.Drawing.ContentAlignment.MiddleRight, txt_author.Text.ToString());
                            pdfpage1.Add(ptc);
                        }
                        string wordreceive = ConvertNumbertoWords(Convert.ToInt32(net_sal));
                        // These words take the same place as the non-seal words, 40 below the Net
                        // Pay line at x 400.
                        ptc = new PdfTextArea(Fontslbl, System.Drawing.Color.Black,
                    new PdfArea(pdfdocument, 400, reccount2 + 40, 450, 50), System.Drawing.ContentAlignment.MiddleLeft, "(" + wordreceive + ")");
                        pdfpage1.Add(ptc);
                    }
                    #endregion


                    // pagecount is 0 on every call and 0 % 2 is 0, so the else branch draws the
                    // border and saves the page.
                    if (pagecount % 2 != 0)
                    {
                        PdfArea recborder = new PdfArea(pdfdocument, 10, recordcount, 830, (reccount2 + 130));
                        PdfRectangle pr = new PdfRectangle(pdfdocument, recborder, Color.Black);
                        pdfpage1.Add(pr);

                        if (statusFrm <= pagecount)
                        {
                            pdfpage1.SaveToDocument();
                        }

                    }
                    else
                    {
                        // The border starts at x 10 and y 15 and is 830 wide. Its height is the
                        // final y minus 15 plus 145, which is y + 130 and leaves room for the
                        // words, seal and author lines below Net Pay.
                        PdfArea recborder = new PdfArea(pdfdocument, 10, recordcount, 830, (reccount2 - pageno + 145));
                        PdfRectangle pr = new PdfRectangle(pdfdocument, recborder, Color.Black);
                        pdfpage1.Add(pr);

                        // Adds the finished page to the document. When a document was passed in,
                        // that is the caller's document, which collects one page per staff member.
                        pdfpage1.SaveToDocument();
                    }
                }

            }
            // A standalone slip is saved under the application root's Report folder, while a
            // shared document is left for the caller to save.
            string Folderpath = Server.MapPath("~");
            string collegepath;
            if (Folderpath != "" && slipdocument == null)
            {
                collegepath = Folderpath + "/Report/";
                // The file name joins the trimmed staff name, the staff code and today's date as
                // eight digits in day, month, year order. With no pay row the name is blank, so
                // only the code and date remain.
                string pdfname = staffname.Trim() + staffcode.Trim() + DateTime.Now.ToString("ddMMyyyy") + ".pdf";
                pdfdocument.SaveToFile(collegepath + pdfname);
            }
            #endregion
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            // The full exception text, including its stack trace, is written to the label.
            lblnorec.Text = ex.ToString();
        }
    }
}
