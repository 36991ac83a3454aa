/*
 * Builds a PDF of salary certificates for the staff ticked in the fpsalary grid and sends it to
 * the browser as a download. salcer_Click reads the college's allowance and deduction settings and
 * turns the From and To text boxes into the date strings used to find each staff member's
 * monthlypay record. It then walks the grid and, for the layout picked in ddlreport, draws one
 * certificate per ticked staff: heading, earnings, deductions, totals, net pay, print date and a
 * footer taken from settings. The three layouts share the settings parsing, the period query and
 * the split-string parsing of each record's allowances and deductions columns. They differ in
 * which grid rows they read, the fixed positions they use and how amounts are formatted. Any
 * exception is caught and its full text shown in lblnorec.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;

using Gios.Pdf;

public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Needs Session["collegecode"] to be set, cblmonth and ddlreport to have a selected item, and
    /// the From and To boxes to hold three '/'-separated parts read as day, month and year. A null
    /// session value, a missing selection or a date that splits into fewer than three parts throws,
    /// and the catch at the end reports it.
    /// </summary>
    protected void salcer_Click(object sender, EventArgs e)
    {
        try
        {
            DataSet ds_AdD = new DataSet();
            // Called before any cell of fpsalary is read, so every later read of Text, Value, Tag
            // or Note comes after it.
            fpsalary.SaveChanges();
            // ------------------- font style-------------------

            Font FontTBStyle = new Font("Book Antiqua", 18, FontStyle.Bold);
            Font FontTitle = new Font("Book Antiqua", 20, FontStyle.Bold);
            // FontListGraduation is used for every earnings and deduction row and for the
            // introduction lines. FontTBStyle is used for the heading, column titles, totals, NET
            // and the footer line.
            Font FontListGraduation = new Font("Book Antiqua", 16, FontStyle.Regular);
            Font FontListHeading = new Font("Book Antiqua", 13, FontStyle.Bold);


            //--------------pdf file generation intilization---------
            PdfDocument thisDocument = new PdfDocument(PdfDocumentFormat.InCentimeters(30, 40));

            // Loads the incentive settings for the session's college. Only the first returned row
            // is used; a null Session["collegecode"] throws here, before any page is drawn.
            string strall = "select * from incentives_master where college_code='" + Session["collegecode"].ToString() + "'";

            // Tables[0] is indexed directly below, so a result with no table throws
            // IndexOutOfRangeException, which the catch reports.
            ds_AdD = d2.select_method_wo_parameter(strall, "Text");

            string spll_alll = "";
            string spll_ddll = "";

            // When the college has no settings row, both strings stay empty. Splitting "" gives
            // one empty element that has no '\' parts, so no allowances and no deductions are ever
            // matched or printed.
            if (ds_AdD.Tables[0].Rows.Count > 0)
            {
                // The allowances setting is a ';'-separated list of '\'-separated fields. The
                // deductions setting uses the same separators with at least two fields.
                spll_alll = ds_AdD.Tables[0].Rows[0]["allowances"].ToString();
                spll_ddll = ds_AdD.Tables[0].Rows[0]["deductions"].ToString();
            }

            //------------------------------------------

            SortedDictionary<string, string> hatDDLlable = new SortedDictionary<string, string>();

            // Each deduction entry looks like name\label, and entries are separated by ';'. For
            // example "PF\Provident;LIC\Insurance" yields the keys PF and LIC.
            string[] spddl = spll_ddll.Split(';');

            for (int spllddl = 0; spllddl <= spddl.GetUpperBound(0); spllddl++)
            {
                string spl_value = spddl[spllddl];
                string[] splsplitll = spl_value.Split('\\');

                // Entries with fewer than two '\' fields, such as a trailing empty entry after the
                // last ';', are skipped.
                if (splsplitll.GetUpperBound(0) >= 1)
                {
                    string txt_nameval = splsplitll[0];
                    string txt_labelval = splsplitll[1];
                    // Add throws ArgumentException on a repeated name, which ends the whole run in
                    // the catch. Because this is a SortedDictionary, deductions are later printed
                    // in key sort order, not in the order they appear in the settings string.
                    hatDDLlable.Add(txt_nameval, txt_labelval);
                }
            }

            //============
            string entryDate = Txtentryfrom.Text.ToString();

            string todaytext = "";
            string toyear = "";

            // ss holds the From date split on '/'. Part 0 is used as the day, part 1 as the month
            // and part 2 as the year below.
            string[] ss = (entryDate).Split('/');

            int itemscount = 0;
            int xstart = 70;
            int i = 1;

            // Counts ticked rows from row 1 onward (i is 1, so the step is 1), considering only
            // rows whose column 2 text is non-empty.
            for (int row = i; row <= fpsalary.Sheets[0].RowCount - 1; row += i)
            {
                string roll = fpsalary.Sheets[0].Cells[row, 2].Text.ToString();

                if (roll != "" && roll != null)
                {
                    // Convert.ToInt32 turns a boxed true into 1 and a null value into 0, so only a
                    // ticked cell counts.
                    int check = Convert.ToInt32(fpsalary.Sheets[0].Cells[row, 1].Value);

                    if (check == 1)
                    {
                        itemscount++;
                    }
                }
            }

            //------------------
            string sdate = ss[1].ToString() + '/' + ss[0].ToString() + '/' + ss[2].ToString();

            // The To date is split the same way as the From date; ss1 parts 0, 1 and 2 are used as
            // day, month and year.
            string entrydate1 = Txtentryto.Text.ToString();
            // yr1 is the From year as a number. Convert.ToInt16 throws on text that is not a whole
            // number within the short range.
            int yr1 = Convert.ToInt16(ss[2].ToString());
            string[] ss1 = (entrydate1).Split('/');
            // sdate and tdate swap the first two parts and keep each part exactly as typed, so
            // From parts 05, 04, yyyy become "04/05/yyyy". These strings go into the fdate and
            // tdate comparisons of the salary query.
            string tdate = ss1[1].ToString() + '/' + ss1[0].ToString() + '/' + ss1[2].ToString();

            todaytext = ss1[0];
            // lastday is the To day as a number. A non-numeric day part throws here.
            int lastday = Convert.ToInt32(todaytext);


            // toyear is the To year text, printed after the month name in every certificate's
            // introduction line.
            toyear = ss1[2];



            // Converting to a number drops leading zeros, so a month part of "04" becomes 4 here,
            // while sdate keeps "04".
            int firstmonthno = Convert.ToInt16(ss[1]);
            int endmonth = Convert.ToInt16(ss1[1]);
            string startyear = ss[2].ToString();

            // startdate1 and enddate1 have the form month/year without a leading zero, for example
            // "4/" followed by the four-digit From year.
            string startdate1 = firstmonthno.ToString() + "/" + startyear;
            string enddate1 = endmonth.ToString() + "/" + toyear;

            // Set to true as soon as any layout meets a ticked row with a staff code; it decides
            // at the end between sending the PDF and showing the alert.
            bool pdffilegenerationblank = false;

            // -------query---
            int fromday = 0;

            // The From day text. Format 2 converts it to fromday only when chkdays is ticked.
            string fromdaytext = ss[0];

            // Joins each monthlypay row with the staff's master data, their latest stafftrans
            // record (latestrec = 1), department name and designation name. Only rows whose fdate
            // and tdate match the period strings are kept. Single quotes in the two date strings
            // are doubled before they are placed in the SQL literal.
            sql = "select m.*,s.staff_name,s.pfnumber,s.bankaccount,s.pangirnumber ,st.payscale as pay_scalenew , st.allowances as actallowance,h.dept_name as deptname,d.desig_name as designame from monthlypay m,staffmaster s,stafftrans st,hrdept_master h,desig_master d where s.staff_code=m.staff_code and st.dept_code=h.dept_code and st.desig_code=d.desig_code and m.staff_code=st.staff_code and st.latestrec = 1 and m.fdate ='" + sdate.Replace("'", "''") + "' and m.tdate ='" + tdate.Replace("'", "''") + "'";

            DataSet ds = new DataSet();
            // One query serves every certificate. Each staff member's row is later picked out of
            // this table through a DefaultView RowFilter, not through a new query per person.
            ds = d2.select_method_wo_parameter(sql, "text");
            DataTable dt = ds.Tables[0];

            DataView dv = new DataView();
            DataView dvnew = new DataView();
            int paging = 0;
            int addyheight = 0;

            //--to add a page
            PdfPage page1;
            // A page opened before any layout runs. Format 3 draws its first certificate on this
            // page; Formats 1 and 2 open a fresh page for every ticked staff.
            page1 = thisDocument.NewPage();
            DataView dvgradept = new DataView();

            // Format 1 reads the staff code, designation and department from the ticked row itself
            // and pads deduction amounts and the net amount to two decimals.
            if (ddlreport.SelectedItem.Text == "Format 1")
            {

                // Starts at row 1 and visits every row. The row above (roll - 1) is read just
                // below, so starting at 0 would index row -1.
                for (int roll = i; roll <= fpsalary.Sheets[0].RowCount - 1; roll++)
                {
                    string staffcodetext = fpsalary.Sheets[0].Cells[roll, 2].Text.ToString();

                    if (staffcodetext != "" && staffcodetext != null)
                    {
                        // Convert.ToBoolean gives false for a null value, so rows without a
                        // checkbox value are skipped.
                        bool check = Convert.ToBoolean(fpsalary.Sheets[0].Cells[roll, 1].Value);

                        if (check == true)
                        {
                            // One page per ticked staff. The page is saved to the document at the
                            // end of this block even when no salary record is found.
                            page1 = thisDocument.NewPage();
                            addyheight++;
                            pdffilegenerationblank = true;

                            // paging is reset to 15 for each certificate and seeds ylocr, the
                            // running vertical position on this page.
                            paging = 15;
                            int ylocr = paging;
                            int xHeight1 = 200;

                            // These first values come from the row above the ticked one. Inside
                            // Format 1 they are replaced at once by the values from the ticked
                            // row.
                            string staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 2].Tag);
                            string desi = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 0].Tag);

                            string dept = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 0].Note);

                            // This condition is always true inside the Format 1 branch. The code
                            // comes from the Tag of column 2, the designation from the text of
                            // column 5 and the department from the text of column 4 of the ticked
                            // row.
                            if (ddlreport.SelectedItem.Text == "Format 1")
                            {
                                staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 2].Tag);
                                desi = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 5].Text);

                                dept = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 4].Text);

                            }


                            string staffname = "";
                            double totalded = 0;

                            // Replaces the filter on the table's shared DefaultView. dv refers to
                            // that same view, so dv[0] is the first monthlypay row for this staff
                            // code only.
                            ds.Tables[0].DefaultView.RowFilter = " staff_code='" + staffcode + "'";
                            dv = ds.Tables[0].DefaultView;
                            // With no salary row for this staff and period, nothing is drawn and
                            // an empty page is saved.
                            if (dv.Count > 0)
                            //the salary for the staff_code has been proceesed
                            {
                                // Name, designation and department from the database replace the
                                // grid values, so the grid only supplies the staff code.
                                staffname = dv[0]["staff_name"].ToString();
                                desi = dv[0]["designame"].ToString();
                                dept = dv[0]["deptname"].ToString();

                                int ylocx = 15;
                                string paymonth = dv[0]["PayYear"].ToString();

                                // ylocx is the 15-point line step. ylocr goes from 15 to 30 here,
                                // so the centred heading sits at y 30.
                                ylocr = ylocr + ylocx;
                                //-----------------------------SALARY CERTIFICATE--------------------------------------
                                PdfTextArea ptaHeader;


                                // A 900-wide area starting at x 0, centred, places the heading
                                // across the page width.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 0, ylocr, 900, 50),
                                    ContentAlignment.MiddleCenter, "SALARY CERTIFICATE ");

                                page1.Add(ptaHeader);

                                ylocr = ylocr + 60;

                                // 30 + 60 + 15 + 30 gives ylocr = 135, the y of the EARNINGS and
                                // AMOUNT column titles.
                                ylocr = ylocr + ylocx; ylocr = ylocr + ylocx + ylocx;

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr, 900, 50),
                                    ContentAlignment.MiddleLeft, "EARNINGS");
                                page1.Add(ptaHeader);

                                // The Actual Amount column at x 190 is drawn only when chkactual
                                // is ticked; matching values are placed at x 230 in the earnings
                                // loop.
                                if (chkactual.Checked == true)
                                {
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 190, ylocr, 900, 50),
                                        ContentAlignment.MiddleLeft, "Actual Amount");
                                    page1.Add(ptaHeader);
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, ylocr, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);

                                // The DEDUCTIONS title is fixed 160 below the earnings titles, at
                                // y 295 with the trace above.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 160, 900, 50),
                                    ContentAlignment.MiddleLeft, "DEDUCTIONS");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, ylocr + 160, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);


                                // ylocgrayren counts earnings rows and ylocred counts deduction
                                // rows. Both start at 145, and the larger one later moves the
                                // totals down.
                                int ylocred = ylocr + 10;
                                int ylocgrayren = ylocr + 10;

                                // dv already holds a row at this point, so the table is non-empty
                                // and this test always passes here.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    string all1 = "";
                                    string ded2 = "";

                                    double gpay = 0;

                                    gpay = Convert.ToDouble(dv[0]["pay_band"].ToString());

                                    // ------------------------------------EARNINGS -----------------

                                    Dictionary<string, string> allhat = new Dictionary<string, string>();
                                    string spll_alldd = spll_alll;
                                    string[] spall_alled = spll_alldd.Split(';');

                                    string spldall_lbl = "";
                                    string spll_mont = "";

                                    // Walks the configured allowances in settings order. Each
                                    // entry must have at least three '\' fields: field 0 is
                                    // matched against the staff's allowance names and field 2 is
                                    // the label printed on the certificate.
                                    for (int spllpay = 0; spllpay <= spall_alled.GetUpperBound(0); spllpay++)
                                    {
                                        string spl_allll = spall_alled[spllpay];
                                        string[] spsplitll = spl_allll.Split('\\');

                                        if (spsplitll.GetUpperBound(0) >= 2)
                                        {
                                            string spl_alltg = spsplitll[0].ToString();

                                            int alltgarrcntdd = 0;

                                            // The staff's allowances column uses the opposite
                                            // separators from the settings: items are separated by
                                            // '\' and the fields inside an item by ';'.
                                            all1 = dv[0]["allowances"].ToString();

                                            int firstentry = 0;

                                            string[] spall_allvv = all1.Split('\\');

                                            for (int ii = firstentry; ii <= spall_allvv.GetUpperBound(0); ii++)
                                            {
                                                int cnt = spall_allvv.GetUpperBound(0);

                                                string all_value = spall_allvv[ii];
                                                string[] spsplitvv = all_value.Split(';');

                                                // Only items with at least four ';' fields are used.
                                                // Field 0 is the name, field 1 is the mode, field 2
                                                // is the actual value and field 3 is the amount
                                                // printed in the AMOUNT column.
                                                if (spsplitvv.GetUpperBound(0) >= 3)
                                                {
                                                    spldall_lbl = spsplitvv[0];
                                                    spll_mont = Convert.ToString(spsplitvv[1]);



                                                    string spldall_valuess = spsplitvv[2];
                                                    // Only the text before the first '-' is kept, so a
                                                    // value field of "500-2" shows as "500".
                                                    string[] splltxtalla = spldall_valuess.Split('-');
                                                    spldall_valuess = splltxtalla[0];

                                                    // A blank actual value is shown as "0".
                                                    if (spldall_valuess.Trim() == "" || spldall_valuess == null)
                                                    {
                                                        spldall_valuess = "0";
                                                    }

                                                    // The name match is trimmed and case-insensitive, so
                                                    // " hra" in the record matches "HRA" in the
                                                    // settings.
                                                    if (spl_alltg.Trim().ToLower() == spldall_lbl.Trim().ToLower())
                                                    {
                                                        // The row is drawn only when spll_alll_tag_arry has
                                                        // an element at index alltgarrcntdd, which stays 0
                                                        // here, and that element differs from the record's
                                                        // name.
                                                        if (spll_alll_tag_arry.GetUpperBound(0) >= alltgarrcntdd && spll_alll_tag_arry[alltgarrcntdd] != spldall_lbl)
                                                        {
                                                            // Each drawn earnings row moves down 15, so the
                                                            // first sits at y 160 and the fourth at y 205.
                                                            ylocgrayren = ylocgrayren + ylocx;

                                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, ylocgrayren, 200, 50), ContentAlignment.MiddleLeft, spsplitll[2].ToString());
                                                            page1.Add(ptaHeader);

                                                            if (chkactual.Checked == true)
                                                            {
                                                                // When the mode field is AMOUNT, the actual value
                                                                // from field 2 is shown as it is. For any other mode
                                                                // a value stored in allhat under the lower-cased
                                                                // name takes its place when present.
                                                                if (spll_mont.Trim().ToUpper() == "AMOUNT")
                                                                {
                                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spldall_valuess);
                                                                    page1.Add(ptaHeader);
                                                                }
                                                                else
                                                                {
                                                                    if (allhat.ContainsKey(spldall_lbl.ToString().Trim().ToLower()))
                                                                    {
                                                                        spldall_valuess = allhat[spldall_lbl.ToString().Trim().ToLower()];
                                                                    }

                                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spldall_valuess.ToString());
                                                                    page1.Add(ptaHeader);
                                                                }
                                                            }

                                                            // The amount is printed exactly as stored in field
                                                            // 3, with no rounding or padding.
                                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spsplitvv[3]);
                                                            page1.Add(ptaHeader);
                                                        }

                                                        // Setting ii to the last index ends the scan after
                                                        // the first item whose name matches, so each
                                                        // configured allowance prints at most once per
                                                        // certificate.
                                                        ii = spall_allvv.GetUpperBound(0);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // ------------------------------------Deduction--------------

                                    foreach (KeyValuePair<string, string> hatDDLlable1 in hatDDLlable)
                                    {
                                        // Deductions are printed in the sorted key order of
                                        // hatDDLlable. The label half of each entry is read but
                                        // not used for the printed text; the key itself is
                                        // printed.
                                        string spldeduct = hatDDLlable1.Key.ToString();
                                        hatDDLlable1.Value.ToString();

                                        // The staff's deductions column is split again for every
                                        // configured key. Items are separated by '\' and the
                                        // fields inside an item by ';', with the amount in field
                                        // 3.
                                        ded2 = dv[0]["deductions"].ToString();
                                        string[] spall_ded = ded2.Split('\\');

                                        for (int sppayy = 0; sppayy <= spall_ded.GetUpperBound(0); sppayy++)
                                        {
                                            string spl_allll = spall_ded[sppayy];
                                            string[] spsplitll = spl_allll.Split(';');

                                            if (spsplitll.GetUpperBound(0) >= 3)
                                            {
                                                string spldtag_tolbl = spsplitll[0];

                                                string spldall_valuess = spsplitll[3];

                                                // Every item with four or more fields is parsed
                                                // before the name test, so a non-numeric amount in
                                                // any such item throws, even for a deduction that is
                                                // not configured.
                                                double spldall_valuessdd = Convert.ToDouble(spldall_valuess);

                                                spldall_valuessdd = Math.Round(spldall_valuessdd, 2, MidpointRounding.AwayFromZero);


                                                // The name comparison here is exact and
                                                // case-sensitive, unlike the earnings match. Zero
                                                // amounts are left off. A name that appears twice in
                                                // the record prints twice.
                                                if (spldeduct == spldtag_tolbl && spldall_valuessdd != 0)
                                                {
                                                    ylocred = ylocred + ylocx;

                                                    // The row position comes from xHeight1, not from
                                                    // ylocred. The first deduction is at 135 + 200 =
                                                    // 335, and each further one is 20 lower.
                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, ylocr + xHeight1, 300, 50), ContentAlignment.MiddleLeft, spldeduct.ToString());
                                                    page1.Add(ptaHeader);

                                                    totalded += spldall_valuessdd;

                                                    string ddl_avvalue = spldall_valuessdd.ToString();

                                                    // Pads to two decimals: 1250 becomes "1250.00",
                                                    // 1250.5 becomes "1250.50", and 1250.25 stays as it
                                                    // is.
                                                    if (ddl_avvalue.Contains('.') == false)
                                                    {
                                                        ddl_avvalue = ddl_avvalue + ".00";
                                                    }
                                                    else
                                                    {
                                                        string[] spl = ddl_avvalue.Split('.');

                                                        if (spl[1].Length < 2)
                                                        {
                                                            ddl_avvalue = ddl_avvalue + "0";
                                                        }
                                                    }

                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, ylocr + xHeight1, 50, 50), ContentAlignment.MiddleRight, ddl_avvalue);
                                                    page1.Add(ptaHeader);

                                                    // xHeight1 drives the deduction rows in steps of 20,
                                                    // while ylocred above moves in steps of 15 and only
                                                    // affects the later totals position.
                                                    xHeight1 = xHeight1 + 20;
                                                }
                                            }
                                        }


                                    }
                                }

                                // ylocr becomes the largest of itself, ylocgrayren and ylocred.
                                // For example, with three earnings (ylocgrayren 190) and two
                                // deductions (ylocred 175) it becomes 190.
                                if (ylocgrayren > ylocred)
                                {
                                    if (ylocr < ylocgrayren)
                                    {
                                        ylocr = ylocgrayren;
                                    }
                                }
                                else
                                {
                                    if (ylocr < ylocred)
                                    {
                                        ylocr = ylocred;
                                    }
                                }



                                // Together with the second step after the net values, this adds 60
                                // in all, so the trace above gives ylocr = 250.
                                ylocr = ylocr + ylocx + ylocx;

                                // netsal, netadd and netded come from the monthlypay row and are
                                // rounded half away from zero to two places; 10.005 becomes 10.01.
                                double netsal = Convert.ToDouble(dv[0]["netsal"].ToString());
                                netsal = Math.Round(netsal, 2, MidpointRounding.AwayFromZero);

                                double netadd = Convert.ToDouble(dv[0]["netadd"].ToString());
                                netadd = Math.Round(netadd, 2, MidpointRounding.AwayFromZero);
                                double netded = Convert.ToDouble(dv[0]["netded"].ToString());
                                netded = Math.Round(netded, 2, MidpointRounding.AwayFromZero);

                                string val1 = netadd.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }

                                val1 = netded.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }
                                ylocr = ylocr + ylocx + ylocx;

                                // val1 now holds the net salary padded to two decimals. This is
                                // the string printed after "NET :" at the end of the block.
                                val1 = netsal.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }

                                //-------------total--------------

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 270, 100, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);

                                // The earnings separator and total use fixed y values of 255 and
                                // 270, whatever the number of earnings rows drawn above.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 255, 50, 50), ContentAlignment.MiddleRight, "------------");
                                page1.Add(ptaHeader);


                                // The earnings total is printed with plain ToString, so 1250.5
                                // appears as "1250.5".
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 270, 50, 50), ContentAlignment.MiddleRight, netadd.ToString());
                                page1.Add(ptaHeader);


                                // The deduction separator, TOTAL and value follow ylocr. With
                                // ylocr = 250 they land at y 455, 470 and 470.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 205, 50, 50), ContentAlignment.MiddleRight, "------------");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 220, 300, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);



                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 220, 50, 50), ContentAlignment.MiddleRight, netded.ToString());
                                page1.Add(ptaHeader);



                                // In the custom format "dd/MMM/yyyy", '/' is replaced by the
                                // current culture's date separator and MMM by the abbreviated
                                // month name.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 750, 300, 50), ContentAlignment.MiddleLeft, System.DateTime.Now.ToString("dd/MMM/yyyy"));
                                page1.Add(ptaHeader);

                                // A footer value of "0" is treated as no footer and drawn as an
                                // empty string.
                                string bottomvalue1 = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='printpdf_footer' and college_code='" + Convert.ToString(collegecode) + "' and user_Code='" + Convert.ToString(Session["usercode"]) + "'");
                                if (bottomvalue1 == "0")
                                {
                                    bottomvalue1 = "";
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 240, 750, 500, 50), ContentAlignment.MiddleRight, bottomvalue1);
                                page1.Add(ptaHeader);

                                // The month label is the first three characters of the selected
                                // cblmonth text, so "September" gives "Sep". Text shorter than
                                // three characters throws.
                                string monthtxt = cblmonth.SelectedItem.Text;
                                string monthval = monthtxt.Substring(0, 3);

                                // The two introduction lines are drawn last but at fixed y 80 and
                                // 100, between the heading and the EARNINGS titles.
                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, 80, 650, 50),
                                     ContentAlignment.TopLeft, "Following are the pay particulars of " + staffname + "," + desi + ",");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, 100, 650, 50),
                                    ContentAlignment.TopLeft, "Department of " + dept + " of our college for the month of " + monthval + " " + toyear + ":");
                                page1.Add(ptaHeader);

                                // NET sits 30 below the deduction total, at y 500 in the trace
                                // above.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 250, 500, 50), ContentAlignment.MiddleLeft, "NET : ");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 250, 50, 50), ContentAlignment.MiddleRight, val1);
                                page1.Add(ptaHeader);
                            }


                            // Adds the finished page to the document, including the empty page
                            // made when no salary row matched.
                            page1.SaveToDocument();
                            // paging is reset to 15 at the start of the next certificate, so this
                            // value does not carry over between staff in this layout.
                            paging = ylocr + 100;
                        }
                    }

                }
            }
            //----------------format 2 
            if (ddlreport.SelectedItem.Text == "Format 2")
            {

                // Format 2 scans the same rows as Format 1 but takes the staff code from the row
                // above the ticked one. It also adds a Basic Pay line and prints deduction and net
                // amounts without padding.
                for (int roll = i; roll <= fpsalary.Sheets[0].RowCount - 1; roll++)
                {
                    string staffcodetext = fpsalary.Sheets[0].Cells[roll, 2].Text.ToString();

                    if (staffcodetext != "" && staffcodetext != null)
                    {
                        // A null checkbox value gives false and skips the row.
                        bool check = Convert.ToBoolean(fpsalary.Sheets[0].Cells[roll, 1].Value);

                        if (check == true)
                        {
                            page1 = thisDocument.NewPage();
                            addyheight++;
                            pdffilegenerationblank = true;

                            paging = 15;
                            int xHeight1 = 200;
                            int ylocr = paging;

                            // Unlike Format 1, these values are not replaced by the ticked row's
                            // own cells. The staff code used for the lookup is the Tag of column 2
                            // in row roll - 1.
                            string staffcode = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 2].Tag);
                            string desi = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 0].Tag);

                            string dept = Convert.ToString(fpsalary.Sheets[0].Cells[roll - 1, 0].Note);

                            string staffname = "";
                            double totalded = 0;

                            // Filters the shared view to this staff code; dv[0] below is that
                            // staff's monthlypay row.
                            ds.Tables[0].DefaultView.RowFilter = " staff_code='" + staffcode + "'";
                            dv = ds.Tables[0].DefaultView;
                            if (dv.Count > 0)
                            //the salary for the staff_code has been proceesed
                            {
                                staffname = dv[0]["staff_name"].ToString();
                                desi = dv[0]["designame"].ToString();
                                dept = dv[0]["deptname"].ToString();

                                int ylocx = 15;
                                string paymonth = dv[0]["PayYear"].ToString();

                                ylocr = ylocr + ylocx;

                                PdfTextArea ptaHeader;

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 0, ylocr, 900, 50),
                                    ContentAlignment.MiddleCenter, "SALARY CERTIFICATE ");
                                page1.Add(ptaHeader);

                                // When chkdays is ticked, getmaxdays receives the From month
                                // number and year, and the From day is converted to a number. A
                                // non-numeric day part throws.
                                if (chkdays.Checked == true)
                                {
                                    getmaxdays(firstmonthno, yr1);
                                    fromday = Convert.ToInt32(fromdaytext);
                                }

                                ylocr = ylocr + 60;

                                ylocr = ylocr + ylocx; ylocr = ylocr + ylocx + ylocx;

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr, 900, 50),
                                    ContentAlignment.MiddleLeft, "EARNINGS");
                                page1.Add(ptaHeader);

                                if (chkactual.Checked == true)
                                {
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 190, ylocr, 900, 50),
                                        ContentAlignment.MiddleLeft, "Actual Amount");
                                    page1.Add(ptaHeader);
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, ylocr, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 160, 900, 50),
                                    ContentAlignment.MiddleLeft, "DEDUCTIONS");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, ylocr + 160, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);


                                int ylocred = ylocr + 10;
                                int ylocgrayren = ylocr + 10;



                                // The layout trace matches Format 1: EARNINGS at y 135, DEDUCTIONS
                                // at y 295, and both trackers start at 145.
                                if (ds.Tables[0].Rows.Count > 0)
                                {


                                    string all1 = "";
                                    string ded2 = "";

                                    double basicer = 0;

                                    double payband = Convert.ToDouble(dv[0]["pay_band"].ToString());
                                    basicer = Convert.ToDouble(dv[0]["bsalary"].ToString());

                                    double headg = Convert.ToDouble(dv[0]["basic_alone"].ToString());

                                    double headg1 = Convert.ToDouble(basicer);

                                    // Basic Pay is drawn only when bsalary is non-zero. It takes
                                    // the first earnings slot at y 160 and pushes every allowance
                                    // down one line.
                                    if (headg1 != 0)
                                    {

                                        ylocgrayren = ylocgrayren + ylocx;

                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, ylocgrayren, 300, 50),
                                             ContentAlignment.MiddleLeft, "Basic Pay");
                                        page1.Add(ptaHeader);

                                        if (chkactual.Checked == true)
                                        {
                                            // The actual basic is rounded half away from zero to
                                            // two places and printed with plain ToString, so no
                                            // trailing zeros are added.
                                            headg = Math.Round(headg, 2, MidpointRounding.AwayFromZero);

                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, headg.ToString());
                                            page1.Add(ptaHeader);
                                        }

                                        headg1 = Math.Round(headg1, 2, MidpointRounding.AwayFromZero);

                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, headg1.ToString());
                                        page1.Add(ptaHeader);
                                    }

                                    // ------------------------------------EARNINGS -----------------

                                    Dictionary<string, string> allhat1 = new Dictionary<string, string>();

                                    // Allowances are parsed and matched exactly as in Format 1,
                                    // with settings entries split on ';' then '\', and record
                                    // items split on '\' then ';'.
                                    string spll_alldd = spll_alll;

                                    string[] spall_alled = spll_alldd.Split(';');

                                    string spldall_lbl = "";
                                    string spll_mont = "";
                                    //For allowances and text display in grid settings.
                                    for (int spllpay = 0; spllpay <= spall_alled.GetUpperBound(0); spllpay++)
                                    {
                                        string spl_allll = spall_alled[spllpay];
                                        string[] spsplitll = spl_allll.Split('\\');

                                        if (spsplitll.GetUpperBound(0) >= 2)
                                        {
                                            string spl_alltg = spsplitll[0].ToString();

                                            int alltgarrcntdd = 0;

                                            all1 = dv[0]["allowances"].ToString();

                                            int firstentry = 0;

                                            string[] spall_allvv = all1.Split('\\');

                                            for (int ii = firstentry; ii <= spall_allvv.GetUpperBound(0); ii++)
                                            {
                                                int cnt = spall_allvv.GetUpperBound(0);

                                                string all_value = spall_allvv[ii];
                                                string[] spsplitvv = all_value.Split(';');
                                                if (spsplitvv.GetUpperBound(0) >= 3)
                                                {
                                                    spldall_lbl = spsplitvv[0];
                                                    spll_mont = Convert.ToString(spsplitvv[1]);

                                                    string spldall_valuess = spsplitvv[2];
                                                    string[] splltxtalla = spldall_valuess.Split('-');
                                                    spldall_valuess = splltxtalla[0];

                                                    if (spldall_valuess.Trim() == "" || spldall_valuess == null)
                                                    {
                                                        spldall_valuess = "0";
                                                    }

                                                    if (spl_alltg.Trim().ToLower() == spldall_lbl.Trim().ToLower())
                                                    {

                                                        // Same gate as Format 1: the element at index 0 of
                                                        // spll_alll_tag_arry must exist and differ from the
                                                        // record's name.
                                                        if (spll_alll_tag_arry.GetUpperBound(0) >= alltgarrcntdd && spll_alll_tag_arry[alltgarrcntdd] != spldall_lbl)
                                                        {
                                                            ylocgrayren = ylocgrayren + ylocx;

                                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, ylocgrayren, 200, 50), ContentAlignment.MiddleLeft, spsplitll[2].ToString());
                                                            page1.Add(ptaHeader);

                                                            if (chkactual.Checked == true)
                                                            {
                                                                if (spll_mont.Trim().ToUpper() == "AMOUNT")
                                                                {
                                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spldall_valuess);
                                                                    page1.Add(ptaHeader);
                                                                }
                                                                else
                                                                {
                                                                    if (allhat1.ContainsKey(spldall_lbl.ToString().Trim().ToLower()))
                                                                    {
                                                                        spldall_valuess = allhat1[spldall_lbl.ToString().Trim().ToLower()];
                                                                    }

                                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spldall_valuess.ToString());
                                                                    page1.Add(ptaHeader);
                                                                }
                                                            }

                                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, ylocgrayren, 50, 50), ContentAlignment.MiddleRight, spsplitvv[3]);
                                                            page1.Add(ptaHeader);


                                                        }

                                                        // Ends the item scan after the first matching name,
                                                        // so a configured allowance is printed at most once.
                                                        ii = spall_allvv.GetUpperBound(0);
                                                    }
                                                }
                                            }
                                        }


                                    }

                                    // ------------------------------------Deduction--------------

                                    foreach (KeyValuePair<string, string> hatDDLlable1 in hatDDLlable)
                                    {
                                        string spldeduct = hatDDLlable1.Key.ToString();
                                        hatDDLlable1.Value.ToString();

                                        ded2 = dv[0]["deductions"].ToString();
                                        string[] spall_ded = ded2.Split('\\');

                                        for (int sppayy = 0; sppayy <= spall_ded.GetUpperBound(0); sppayy++)
                                        {
                                            string spl_allll = spall_ded[sppayy];
                                            string[] spsplitll = spl_allll.Split(';');

                                            if (spsplitll.GetUpperBound(0) >= 3)
                                            {
                                                string spldtag_tolbl = spsplitll[0];

                                                string spldall_valuess = spsplitll[3];

                                                double spldall_valuessdd = Convert.ToDouble(spldall_valuess);

                                                spldall_valuessdd = Math.Round(spldall_valuessdd, 2, MidpointRounding.AwayFromZero);


                                                // Exact, case-sensitive name match, with zero
                                                // amounts skipped. Rows start at 135 + 200 = 335 and
                                                // move down 20 each.
                                                if (spldeduct == spldtag_tolbl && spldall_valuessdd != 0)
                                                {
                                                    ylocred = ylocred + ylocx;

                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, ylocr + xHeight1, 300, 50), ContentAlignment.MiddleLeft, spldeduct.ToString());
                                                    page1.Add(ptaHeader);

                                                    totalded += spldall_valuessdd;

                                                    // Printed with plain ToString, so 1250.5 shows as
                                                    // "1250.5" here, while Format 1 would show
                                                    // "1250.50".
                                                    string ddl_avvalue = spldall_valuessdd.ToString();

                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, ylocr + xHeight1, 50, 50), ContentAlignment.MiddleRight, ddl_avvalue);
                                                    page1.Add(ptaHeader);

                                                    xHeight1 = xHeight1 + 20;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (ylocgrayren > ylocred)
                                {
                                    if (ylocr < ylocgrayren)
                                    {
                                        ylocr = ylocgrayren;
                                    }
                                }
                                else
                                {
                                    if (ylocr < ylocred)
                                    {
                                        ylocr = ylocred;
                                    }
                                }



                                // Adds 60 in all, together with the step two statements below, as
                                // in Format 1.
                                ylocr = ylocr + ylocx + ylocx;

                                double netsal = Convert.ToDouble(dv[0]["netsal"].ToString());
                                netsal = Math.Round(netsal, 2, MidpointRounding.AwayFromZero);

                                double netadd = Convert.ToDouble(dv[0]["netadd"].ToString());
                                netadd = Math.Round(netadd, 2, MidpointRounding.AwayFromZero);
                                double netded = Convert.ToDouble(dv[0]["netded"].ToString());
                                netded = Math.Round(netded, 2, MidpointRounding.AwayFromZero);

                                ylocr = ylocr + ylocx + ylocx;

                                //-------------total--------------

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 270, 100, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 255, 50, 50), ContentAlignment.MiddleRight, "------------");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 270, 50, 50), ContentAlignment.MiddleRight, netadd.ToString());
                                page1.Add(ptaHeader);


                                // Format 2 places the separator, TOTAL and NET at 210, 230 and 270
                                // below ylocr; with ylocr = 250 these are y 460, 480 and 520.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 210, 50, 50), ContentAlignment.MiddleRight, "------------");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 230, 300, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 230, 50, 50), ContentAlignment.MiddleRight, netded.ToString());
                                page1.Add(ptaHeader);

                                // Uses '-' between the parts, so the printed date does not depend
                                // on the culture's date separator.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 750, 300, 50), ContentAlignment.MiddleLeft, System.DateTime.Now.ToString("dd-MMM-yyyy"));
                                page1.Add(ptaHeader);

                                string bottomvalue1 = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='printpdf_footer' and college_code='" + Convert.ToString(collegecode) + "' and user_Code='" + Convert.ToString(Session["usercode"]) + "'");
                                if (bottomvalue1 == "0")
                                {
                                    bottomvalue1 = "";
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 240, 750, 500, 50), ContentAlignment.MiddleRight, bottomvalue1);
                                page1.Add(ptaHeader);

                                string monthtxt = cblmonth.SelectedItem.Text;
                                string monthval = monthtxt.Substring(0, 3);

                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, 80, 650, 50),
                                    ContentAlignment.TopLeft, "Following are the pay particulars of " + staffname + "," + desi + ",");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, 100, 650, 50),
                                     ContentAlignment.TopLeft, "Department of " + dept + " of our college for the month of " + monthval + " " + toyear + ":");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, ylocr + 270, 500, 50), ContentAlignment.MiddleLeft, "NET : ");
                                page1.Add(ptaHeader);

                                // The net salary is printed unpadded, so 32000 appears as "32000".
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, ylocr + 270, 50, 50), ContentAlignment.MiddleRight, netsal.ToString());
                                page1.Add(ptaHeader);
                            }

                            // Saved whether or not a salary row matched, so each ticked staff adds
                            // one page.
                            page1.SaveToDocument();
                            paging = ylocr + 100;
                        }

                    }
                }
            }
            //--------------------------------format 3-------------------------------------------
            if (ddlreport.SelectedItem.Text == "Format 3")
            {
                // Format 3 reads only even rows, starting at row 2 and stepping by 2. It takes the
                // staff code, designation and department from the ticked row itself.
                for (int roll = 2; roll <= (fpsalary.Sheets[0].RowCount - 1); roll += 2)
                {
                    string staffcodetext = fpsalary.Sheets[0].Cells[roll, 2].Text.ToString();

                    if (staffcodetext != "" && staffcodetext != null)
                    {
                        // Convert.ToInt32 maps a boxed true to 1 and null to 0, so only ticked
                        // cells pass.
                        int check = Convert.ToInt32(fpsalary.Sheets[0].Cells[roll, 1].Value);

                        if (check == 1)
                        {
                            addyheight++;

                            pdffilegenerationblank = true;

                            // addyheight counts ticked staff in this layout. The first (count 1)
                            // draws on the page opened before the layouts ran; later odd counts
                            // open a new page.
                            if (addyheight % 2 != 0)
                            {
                                if (addyheight != 1)
                                {
                                    page1 = thisDocument.NewPage();
                                }

                                paging = 0;
                            }
                            else if (paging < 629)
                            {
                                // Both remaining branches reset paging to 0 and open a page, so
                                // every ticked staff after the first starts a new page at paging
                                // 0, whichever way the 629 test goes.
                                paging = 0;

                                page1 = thisDocument.NewPage();
                            }
                            else
                            {
                                page1 = thisDocument.NewPage();

                                paging = 0;
                            }

                            string roll2 = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 2].Tag);
                            string desi = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 0].Tag);
                            string dept = Convert.ToString(fpsalary.Sheets[0].Cells[roll, 0].Note);

                            string name3 = "";
                            double headall = 0;

                            // Filters the shared view to this staff code before any drawing.
                            // Without a match nothing is drawn and the page is not saved.
                            ds.Tables[0].DefaultView.RowFilter = " staff_code='" + roll2 + "'";
                            dv = ds.Tables[0].DefaultView;
                            if (dv.Count > 0)
                            {

                                name3 = dv[0]["staff_name"].ToString();

                                desi = dv[0]["designame"].ToString();
                                dept = dv[0]["deptname"].ToString();
                                // A blank PayYear falls back to the To year text.
                                string paymonthprint = dv[0]["PayYear"].ToString();

                                if (paymonthprint.Trim() == "" || paymonthprint == null)
                                {
                                    paymonthprint = toyear;
                                }

                                // loc2 is the running vertical position and starts at paging,
                                // which is always 0 at this point.
                                int loc2 = paging;
                                int ylocx = 15;

                                PdfTextArea ptaHeader;

                                int loc21 = loc2 + 10;

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 0, loc21, 900, 50),
                                    ContentAlignment.MiddleCenter, "SALARY CERTIFICATE");
                                page1.Add(ptaHeader);

                                string monthtxt = cblmonth.SelectedItem.Text;
                                string monthval = monthtxt.Substring(0, 3);


                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, loc21 + 60, 900, 100),
                                      ContentAlignment.TopLeft, "Following are the pay particulars of " + name3 + "," + desi + ",");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, loc21 + 80, 650, 50),
                                  ContentAlignment.TopLeft, "Department of " + dept + " of our college for the month of " + monthval + " " + toyear + "");
                                page1.Add(ptaHeader);


                                loc2 = loc2 + 60;

                                loc2 = loc2 + ylocx;
                                // 0 + 60 + 15 + 30 gives loc2 = 105, the y of the EARNINGS and
                                // AMOUNT titles.
                                loc2 = loc2 + ylocx + ylocx;

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, loc2, 900, 50),
                                    ContentAlignment.MiddleLeft, "EARNINGS");
                                page1.Add(ptaHeader);

                                if (chkactual.Checked == true)
                                {
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 190, loc2, 900, 50),
                                        ContentAlignment.MiddleLeft, "Actual Amount");
                                    page1.Add(ptaHeader);
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);


                                // The deduction titles sit 165 below the earnings titles, at y
                                // 270.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, loc2 + 165, 900, 50),
                                    ContentAlignment.MiddleLeft, "DEDUCTIONS");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2 + 165, 300, 50),
                                 ContentAlignment.MiddleLeft, "AMOUNT");
                                page1.Add(ptaHeader);


                                //-----------------

                                int yloc1d = loc2 + 10;
                                // yloc1d and yloc1alll both start at 115 and count deduction and
                                // earnings rows in steps of 15.
                                int yloc1alll = loc2 + 10;

                                // ------------------------------------EARNINGS -----------------


                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    double grade_pay = 0;
                                    double basic = 0;

                                    string all1 = "";
                                    string ded2 = "";

                                    double bas1 = 0;

                                    grade_pay = Convert.ToDouble(dv[0]["grade_pay"].ToString());
                                    basic = Convert.ToDouble(dv[0]["bsalary"].ToString());

                                    double gpay = Convert.ToDouble(dv[0]["G_Pay"].ToString());

                                    double basicer = Convert.ToDouble(dv[0]["basic_alone"].ToString());

                                    bas1 = Convert.ToDouble(basic);

                                    // Basic Pay is drawn only when bsalary is non-zero, at y 130
                                    // as the first earnings line.
                                    if (bas1 != 0)
                                    {
                                        yloc1alll = yloc1alll + ylocx;

                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, yloc1alll, 300, 50),
                                             ContentAlignment.MiddleLeft, "Basic Pay");
                                        page1.Add(ptaHeader);

                                        if (chkactual.Checked == true)
                                        {
                                            basicer = Math.Round(basicer, 2, MidpointRounding.AwayFromZero);

                                            ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, yloc1alll, 50, 50), ContentAlignment.MiddleRight, basicer.ToString());
                                            page1.Add(ptaHeader);
                                        }

                                        bas1 = Math.Round(bas1, 2, MidpointRounding.AwayFromZero);

                                        // Pads to two decimals, so 15600 prints as "15600.00" and
                                        // 15600.5 as "15600.50".
                                        string val2 = bas1.ToString();

                                        if (val2.Contains('.') == false)
                                        {
                                            val2 = val2 + ".00";
                                        }
                                        else
                                        {
                                            string[] spl = val2.Split('.');

                                            if (spl[1].Length < 2)
                                            {
                                                val2 = val2 + "0";
                                            }
                                        }
                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, yloc1alll, 50, 50), ContentAlignment.MiddleRight, val2);
                                        page1.Add(ptaHeader);
                                    }

                                    // Grade Pay follows Basic Pay when non-zero, at y 145 if both
                                    // are present, and is padded the same way.
                                    if (grade_pay != 0)
                                    {
                                        yloc1alll = yloc1alll + ylocx;

                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, yloc1alll, 300, 50),
                                             ContentAlignment.MiddleLeft, "Grade Pay");
                                        page1.Add(ptaHeader);

                                        grade_pay = Math.Round(grade_pay, 2, MidpointRounding.AwayFromZero);

                                        string val2 = grade_pay.ToString();

                                        if (val2.Contains('.') == false)
                                        {
                                            val2 = val2 + ".00";
                                        }
                                        else
                                        {
                                            string[] spl = val2.Split('.');

                                            if (spl[1].Length < 2)
                                            {
                                                val2 = val2 + "0";
                                            }
                                        }
                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, yloc1alll, 50, 50), ContentAlignment.MiddleRight, val2);
                                        page1.Add(ptaHeader);

                                    }

                                    Dictionary<string, string> allhat1 = new Dictionary<string, string>();

                                    // Sets the same filter as before on the shared view, so dvdhg
                                    // and dv refer to the same single-staff view.
                                    ds.Tables[0].DefaultView.RowFilter = "staff_code='" + roll2 + "'";
                                    DataView dvdhg = ds.Tables[0].DefaultView;

                                    string spll_alldd = spll_alll;
                                    string[] spall_alled = spll_alldd.Split(';');

                                    string spldall_lbl = "";
                                    string spll_mont = "";

                                    for (int spllpay = 0; spllpay <= spall_alled.GetUpperBound(0); spllpay++)
                                    {
                                        string spl_allll = spall_alled[spllpay];
                                        string[] spsplitll = spl_allll.Split('\\');

                                        if (spsplitll.GetUpperBound(0) >= 2)
                                        {
                                            string spl_alltg = spsplitll[0].ToString();

                                            int alltgarrcntdd = 0;

                                            all1 = dv[0]["allowances"].ToString();

                                            int firstentry = 0;

                                            string[] spall_allvv = all1.Split('\\');

                                            for (int ii = firstentry; ii <= spall_allvv.GetUpperBound(0); ii++)
                                            {
                                                int cnt = spall_allvv.GetUpperBound(0);

                                                string all_value = spall_allvv[ii];
                                                string[] spsplitvv = all_value.Split(';');

                                                // Items are split and trimmed as in the other
                                                // layouts: field 0 is the name, field 1 the mode,
                                                // field 2 the actual value up to any '-', and field
                                                // 3 the amount.
                                                if (spsplitvv.GetUpperBound(0) >= 3)
                                                {
                                                    spldall_lbl = spsplitvv[0];
                                                    spll_mont = Convert.ToString(spsplitvv[1]);

                                                    string spldall_valuess = spsplitvv[2];
                                                    string[] splltxtalla = spldall_valuess.Split('-');
                                                    spldall_valuess = splltxtalla[0];

                                                    if (spldall_valuess.Trim() == "" || spldall_valuess == null)
                                                    {
                                                        spldall_valuess = "0";
                                                    }

                                                    // The amount is parsed for every item with four or
                                                    // more fields, before the name match, so any
                                                    // non-numeric amount throws even for an allowance
                                                    // that is not configured.
                                                    string spldall_percent = spsplitvv[3];

                                                    double spldall_percentll = Convert.ToDouble(spldall_percent);

                                                    spldall_percentll = Math.Round(spldall_percentll, 2, MidpointRounding.AwayFromZero);

                                                    if (spl_alltg.Trim().ToLower() == spldall_lbl.Trim().ToLower())
                                                    {
                                                        // Unlike the other layouts, a matched allowance with
                                                        // a zero amount is left off. Rows are drawn only
                                                        // when element 0 of spll_alll_tag_arry exists and
                                                        // differs from the name.
                                                        if (spldall_percentll != 0 && spll_alll_tag_arry.GetUpperBound(0) >= alltgarrcntdd)
                                                        {
                                                            if (spll_alll_tag_arry[alltgarrcntdd] != spldall_lbl)
                                                            {
                                                                yloc1alll = yloc1alll + ylocx;

                                                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, yloc1alll, 200, 50), ContentAlignment.MiddleLeft, spsplitll[2].ToString());
                                                                page1.Add(ptaHeader);

                                                                if (chkactual.Checked == true)
                                                                {
                                                                    if (spll_mont.Trim().ToUpper() == "AMOUNT")
                                                                    {
                                                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, yloc1alll, 50, 50), ContentAlignment.MiddleRight, spldall_valuess);
                                                                        page1.Add(ptaHeader);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (allhat1.ContainsKey(spldall_lbl.ToString().Trim().ToLower()))
                                                                        {
                                                                            spldall_valuess = allhat1[spldall_lbl.ToString().Trim().ToLower()];
                                                                        }

                                                                        ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 230, yloc1alll, 50, 50), ContentAlignment.MiddleRight, spldall_valuess.ToString());
                                                                        page1.Add(ptaHeader);
                                                                    }
                                                                }

                                                                // The amount is rounded half away from zero to two
                                                                // places and padded, so 850 prints as "850.00".
                                                                string all_avvalue = spldall_percentll.ToString();

                                                                if (all_avvalue.Contains('.') == false)
                                                                {
                                                                    all_avvalue = all_avvalue + ".00";
                                                                }
                                                                else
                                                                {
                                                                    string[] spl = all_avvalue.Split('.');

                                                                    if (spl[1].Length < 2)
                                                                    {
                                                                        all_avvalue = all_avvalue + "0";
                                                                    }
                                                                }

                                                                ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, yloc1alll, 50, 50), ContentAlignment.MiddleRight, all_avvalue);
                                                                page1.Add(ptaHeader);
                                                            }
                                                            else if (splallow.Contains(spldall_lbl))
                                                            {
                                                                // When element 0 of spll_alll_tag_arry equals the
                                                                // name, nothing is drawn. Instead, the entry in
                                                                // splallow keyed by that name, if present, is
                                                                // replaced with the raw amount text.
                                                                splallow[spldall_lbl] = spldall_percent.ToString();
                                                            }
                                                        }

                                                        // Stops the scan at the first matching name, so each
                                                        // configured allowance is handled at most once.
                                                        ii = spall_allvv.GetUpperBound(0);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Deduction rows are placed at loc2 + yloc1of, so the first is
                                    // at 105 + 185 = 290 and each further one is 20 lower.
                                    int yloc1of = 185;

                                    foreach (KeyValuePair<string, string> hatDDLlable1 in hatDDLlable)
                                    {
                                        string spldeduct = hatDDLlable1.Key.ToString();
                                        hatDDLlable1.Value.ToString();

                                        ded2 = dv[0]["deductions"].ToString();
                                        string[] spall_ded = ded2.Split('\\');

                                        for (int sppayy = 0; sppayy <= spall_ded.GetUpperBound(0); sppayy++)
                                        {
                                            string spl_allll = spall_ded[sppayy];
                                            string[] spsplitll = spl_allll.Split(';');

                                            if (spsplitll.GetUpperBound(0) >= 3)
                                            {
                                                string spldtag_tolbl = spsplitll[0];

                                                string spldall_valuess = spsplitll[3];

                                                double spldall_valuessdd = Convert.ToDouble(spldall_valuess);

                                                spldall_valuessdd = Math.Round(spldall_valuessdd, 2, MidpointRounding.AwayFromZero);


                                                // Exact, case-sensitive match against the sorted
                                                // configuration keys, skipping zero amounts. A name
                                                // repeated in the record prints once per occurrence.
                                                if (spldeduct == spldtag_tolbl && spldall_valuessdd != 0)
                                                {
                                                    yloc1d = yloc1d + ylocx;

                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, xstart, loc2 + yloc1of, 300, 50), ContentAlignment.MiddleLeft, spldeduct.ToString());
                                                    page1.Add(ptaHeader);

                                                    // headall sums the printed deductions; the printed
                                                    // deduction total comes from netded, not from this
                                                    // sum.
                                                    headall += spldall_valuessdd;

                                                    string ddl_avvalue = spldall_valuessdd.ToString();

                                                    if (ddl_avvalue.Contains('.') == false)
                                                    {
                                                        ddl_avvalue = ddl_avvalue + ".00";
                                                    }
                                                    else
                                                    {
                                                        string[] spl = ddl_avvalue.Split('.');

                                                        if (spl[1].Length < 2)
                                                        {
                                                            ddl_avvalue = ddl_avvalue + "0";
                                                        }
                                                    }

                                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 320, loc2 + yloc1of, 50, 50), ContentAlignment.MiddleRight, ddl_avvalue);
                                                    page1.Add(ptaHeader);

                                                    yloc1of = yloc1of + 20;
                                                }
                                            }
                                        }
                                    }
                                }

                                // loc2 is raised to the larger row tracker plus 30, but it is set
                                // to 320 before the totals, so this result does not reach the
                                // page.
                                if (yloc1alll > yloc1d)
                                {
                                    if (loc2 < yloc1alll)
                                    {
                                        loc2 = yloc1alll;
                                    }
                                }
                                else
                                {
                                    if (loc2 < yloc1d)
                                    {
                                        loc2 = yloc1d;
                                    }
                                }

                                loc2 = loc2 + ylocx + ylocx;
                                double netsal = Convert.ToDouble(dv[0]["netsal"].ToString());
                                netsal = Math.Round(netsal, 2, MidpointRounding.AwayFromZero);

                                double netadd = Convert.ToDouble(dv[0]["netadd"].ToString());
                                netadd = Math.Round(netadd, 2, MidpointRounding.AwayFromZero);
                                double netded = Convert.ToDouble(dv[0]["netded"].ToString());
                                netded = Math.Round(netded, 2, MidpointRounding.AwayFromZero);

                                // Unlike Formats 1 and 2, Format 3 pads the earnings total to two
                                // decimals before printing it.
                                string val1 = netadd.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }

                                //-------------total--------------
                                loc2 = 320;


                                // From here loc2 is 320, so the deduction and net lines sit at
                                // fixed positions whatever the row counts. The earnings TOTAL sits
                                // at y 235 with its separator at 220.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 235, 100, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 220, 50, 50), ContentAlignment.MiddleRight, "-----------");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 320, 235, 50, 50), ContentAlignment.MiddleRight, val1);
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, loc2 + 240, 300, 50), ContentAlignment.MiddleLeft, "TOTAL");
                                page1.Add(ptaHeader);

                                // The print date and footer sit at y 770 in this layout, compared
                                // with 750 in the other two.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, 770, 300, 50), ContentAlignment.MiddleLeft, System.DateTime.Now.ToString("dd-MMM-yyyy"));
                                page1.Add(ptaHeader);

                                string bottomvalue1 = d2.GetFunction("select LinkValue from New_InsSettings where LinkName='printpdf_footer' and college_code='" + Convert.ToString(collegecode) + "' and user_Code='" + Convert.ToString(Session["usercode"]) + "'");
                                if (bottomvalue1 == "0")
                                {
                                    bottomvalue1 = "";
                                }

                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 240, 770, 500, 50), ContentAlignment.MiddleRight, bottomvalue1);
                                page1.Add(ptaHeader);

                                // The deduction total is padded like the other amounts: 2400
                                // becomes "2400.00".
                                val1 = netded.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }

                                // Separator and deduction total at 320 + 225 = 545 and 320 + 240 =
                                // 560, left-aligned from x 310.
                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2 + 225, 300, 50), ContentAlignment.MiddleLeft, "-----------");
                                page1.Add(ptaHeader);


                                ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2 + 240, 300, 50), ContentAlignment.MiddleLeft, val1);
                                page1.Add(ptaHeader);

                                // loc2 becomes 350, so "NET :" lands at y 610 and the amount in
                                // words at y 630.
                                loc2 = loc2 + ylocx + ylocx;
                                val1 = netsal.ToString();

                                if (val1.Contains('.') == false)
                                {
                                    val1 = val1 + ".00";
                                }
                                else
                                {
                                    string[] spl = val1.Split('.');

                                    if (spl[1].Length < 2)
                                    {
                                        val1 = val1 + "0";
                                    }
                                }

                                // Both branches print NET, the padded net salary and the amount in
                                // words. Ticking cbrupesinwords only changes the net value's
                                // alignment, right instead of left, within its 150-wide area.
                                if (cbrupesinwords.Checked == true)
                                {
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, loc2 + 260, 500, 50), ContentAlignment.MiddleLeft, "NET : ");
                                    page1.Add(ptaHeader);

                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2 + 260, 150, 50), ContentAlignment.MiddleRight, val1);
                                    page1.Add(ptaHeader);

                                    // Math.Round without a mode rounds half to even, so 1250.5
                                    // becomes 1250 and 1251.5 becomes 1252 before conversion to
                                    // words. Convert.ToInt32 throws for values beyond the int
                                    // range.
                                    string words = ConvertNumbertoWords(Convert.ToInt32(Math.Round(netsal)));

                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 40, loc2 + 280, 650, 50), ContentAlignment.MiddleRight, " (Rupees " + words + " Only)");
                                    page1.Add(ptaHeader);
                                }
                                else
                                {
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, xstart, loc2 + 260, 500, 50), ContentAlignment.MiddleLeft, "NET : ");
                                    page1.Add(ptaHeader);

                                    // The unticked branch left-aligns the net value at x 310, so
                                    // its start lines up with the deduction total above.
                                    ptaHeader = new PdfTextArea(FontTBStyle, Color.Black, new PdfArea(thisDocument, 310, loc2 + 260, 150, 50), ContentAlignment.MiddleLeft, val1);
                                    page1.Add(ptaHeader);

                                    string words = ConvertNumbertoWords(Convert.ToInt32(Math.Round(netsal)));

                                    ptaHeader = new PdfTextArea(FontListGraduation, Color.Black, new PdfArea(thisDocument, 40, loc2 + 280, 650, 50), ContentAlignment.MiddleRight, " (Rupees " + words + " Only)");
                                    page1.Add(ptaHeader);
                                }

                                // Only certificates with a salary row are saved to the document in
                                // this layout, because the save sits inside the dv.Count check.
                                page1.SaveToDocument();

                                // paging is reset to 0 at the next ticked staff, so this value is
                                // not read before it is replaced.
                                paging = loc2 + 100;
                            }
                        }
                    }
                }


                //------------------end 3 format-----------------

            }
            // True once any layout met a ticked row with a staff code, even if none of those staff
            // had a salary row for the period.
            if (pdffilegenerationblank == true)
            {
                // The file is written under the Report folder of the web application's root
                // directory, which must exist and be writable.
                string getpath1 = HttpContext.Current.Server.MapPath("~");

                if (getpath1 != "")
                {
                    string dt1 = getpath1 + "/Report/";

                    // The name starts with day, month, year, 12-hour time and the AM/PM marker,
                    // followed by "Salary Certificate.pdf", so each run to the second gets its own
                    // file.
                    string dt12 = DateTime.Now.ToString("ddMMyyyyhhmmsstt") + "Salary Certificate.pdf";

                    // The whole document, with every saved page, is written to disk first and then
                    // streamed from that file.
                    thisDocument.SaveToFile(dt1 + dt12);

                    Response.ClearHeaders();

                    // Content-Disposition: attachment makes the browser download the PDF under the
                    // generated name instead of showing the page.
                    Response.AddHeader("Content-Disposition", "attachment; filename=" + dt12);

                    Response.ContentType = "application/pdf";

                    Response.WriteFile(dt1 + dt12);
                    Response.Flush();
                    // After the flush, SuppressContent stops the rest of the page's normal output
                    // from being appended to the PDF response.
                    Response.SuppressContent = true;
                }
            }
            else
            {
                // Shown when no layout met a ticked row with a non-empty staff code, including
                // when ddlreport holds none of the three format names.
                System.Web.UI.ScriptManager.RegisterStartupScript((Page)this, typeof(Page), this.UniqueID, "alert('Please Select Staff and then Proceed')", true);
            }
        }
        catch (Exception ie)
        {
            // The full exception text, including its stack trace, is placed in lblnorec and made
            // visible. No PDF is sent in that case.
            lblnorec.Visible = true;
            lblnorec.Text = ie.ToString();
        }
    }
}
