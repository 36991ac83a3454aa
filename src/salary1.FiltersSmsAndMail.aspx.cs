/*
 * Runs a salary report page. Changing the report format shows or hides controls, and the
 * select-all check boxes tick or clear every item in their lists. btnsendsms_Click sends per-staff
 * SMS or email notices about net salary. It first runs one batched query into the shared
 * dssmssalary dataset. It then walks the ticked rows of the fpsalary grid, filtering the result
 * tables by staff code to find net salary, mobile number, department and email. Email goes through
 * sendemail, which attaches a PDF from the Report folder when one exists for that staff and day.
 * send_sms calls a configured HTTP gateway and logs one delivery row per mobile number.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data.Sql;
using System.Net.Mime;
using System.Security.Authentication;
using System.Web.UI.WebControls.Expressions;

using Gios.Pdf;

public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Maps a two-digit month string to its English name, e.g. "04" gives "April"; anything else,
    /// such as "4" without the leading zero, "13" or null, returns the empty string.
    /// </summary>
    public string getmonth(string mname)
    {
        string rmonth = "";
        // "01" returns at once while the other months fall through the else-if chain to the single
        // return below; the result is the same either way.
        if (mname == "01")
        {
            rmonth = "January";
            return rmonth;
        }
        if (mname == "02")
        {
            rmonth = "February";
        }
        else if (mname == "03")
        {
            rmonth = "March";
        }
        else if (mname == "04")
        {
            rmonth = "April";
        }
        else if (mname == "05")
        {
            rmonth = "May";
        }
        else if (mname == "06")
        {
            rmonth = "June";
        }
        else if (mname == "07")
        {
            rmonth = "July";
        }
        else if (mname == "08")
        {
            rmonth = "August";
        }
        else if (mname == "09")
        {
            rmonth = "September";
        }
        else if (mname == "10")
        {
            rmonth = "October";
        }
        else if (mname == "11")
        {
            rmonth = "November";
        }
        else if (mname == "12")
        {
            rmonth = "December";
        }
        return rmonth;
    }
    protected void Txtentryto_TextChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Has no body; the select-all logic for cbldepttype is in chkselect_CheckedChanged1 below.
    /// </summary>
    protected void chkselect_CheckedChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Ticking selects every item in cbldepttype and shows the count, e.g. 5 items gives
    /// "Department(5)"; unticking clears every item and shows "---Select---". With an empty list
    /// the loop body never runs, so tbseattype keeps its previous text.
    /// </summary>
    protected void chkselect_CheckedChanged1(object sender, EventArgs e)
    {
        if (chkselect.Checked == true)
        {
            for (int i = 0; i < cbldepttype.Items.Count; i++)
            {
                cbldepttype.Items[i].Selected = true;
                // The summary is rewritten with the same value on each pass; only the final write
                // is visible.
                tbseattype.Text = "Department(" + cbldepttype.Items.Count + ")";
            }
        }
        else
        {
            for (int i = 0; i < cbldepttype.Items.Count; i++)
            {
                cbldepttype.Items[i].Selected = false;
                tbseattype.Text = "---Select---";
            }
        }
    }
    /// <summary>
    /// Same select-all pattern as chkselect_CheckedChanged1, applied to cblcategory with its
    /// summary in tbblood, e.g. 3 items gives "Category(3)".
    /// </summary>
    protected void chkcategory_CheckedChanged(object sender, EventArgs e)
    {
        if (chkcategory.Checked == true)
        {
            for (int i = 0; i < cblcategory.Items.Count; i++)
            {
                cblcategory.Items[i].Selected = true;
                tbblood.Text = "Category(" + cblcategory.Items.Count + ")";
            }
        }
        else
        {
            for (int i = 0; i < cblcategory.Items.Count; i++)
            {
                cblcategory.Items[i].Selected = false;
                tbblood.Text = "---Select---";
            }
        }
    }
    protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Same select-all pattern for cblallowance, summarised in txtallowance as "Allowance(n)".
    /// </summary>
    protected void CheckBox1_CheckedChanged1(object sender, EventArgs e)
    {
        if (CheckBox1.Checked == true)
        {
            for (int i = 0; i < cblallowance.Items.Count; i++)
            {
                cblallowance.Items[i].Selected = true;
                txtallowance.Text = "Allowance(" + cblallowance.Items.Count + ")";
            }
        }
        else
        {
            for (int i = 0; i < cblallowance.Items.Count; i++)
            {
                cblallowance.Items[i].Selected = false;
                txtallowance.Text = "---Select---";
            }
        }
    }
    /// <summary>
    /// Same select-all pattern for cbldeduction, summarised in txtdeduction as "Deduction(n)".
    /// </summary>
    protected void chkdeduc_CheckedChanged(object sender, EventArgs e)
    {
        if (chkdeduc.Checked == true)
        {
            for (int i = 0; i < cbldeduction.Items.Count; i++)
            {
                cbldeduction.Items[i].Selected = true;
                txtdeduction.Text = "Deduction(" + cbldeduction.Items.Count + ")";
            }
        }
        else
        {
            for (int i = 0; i < cbldeduction.Items.Count; i++)
            {
                cbldeduction.Items[i].Selected = false;
                txtdeduction.Text = "---Select---";
            }
        }
    }
    /// <summary>
    /// Item 39 of cblsearch is enabled only while item 27 is selected. Both are fixed positions, so
    /// the list must hold at least 40 items or the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    protected void cblsearch_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cblsearch.Items[27].Selected)
        {
            cblsearch.Items[39].Enabled = true;
        }
        else
        {
            cblsearch.Items[39].Enabled = false;
        }
    }
    /// <summary>
    /// Clears the page, hides the SMS, email and rounding controls, then sets visibility for the
    /// format whose text matches the selected item. A text matching none of the five formats gets
    /// only the resets done before and after the if blocks.
    /// </summary>
    protected void ddlreport_SelectedIndexChanged(object sender, EventArgs e)
    {
        clear();
        chkEmail.Visible = false;
        chksms.Visible = false;
        lblsmstype.Visible = false;
        ddlsmstype.Visible = false;
        cbAllowdeduc.Visible = false;
        cbRound.Visible = false;
        // In Format 1, lblstaffcnt and txt_staff are hidden and then shown again a few lines
        // later, so they end up visible.
        if (ddlreport.SelectedItem.Text.ToString() == "Format 1")
        {
            chkcontribution.Visible = true;
            chkactual.Visible = true;
            lblstaffcnt.Visible = false;
            txt_staff.Visible = false;
            tn_format2.Visible = false;
            txtsms.Visible = false;
            btnsendsms.Visible = false;
            cbrupesinwords.Visible = false;
            cbincludeBasicpay.Visible = false;
            cbdateofjoin.Visible = false;
            cbAuthor.Visible = false;
            txt_author.Visible = false;
            lblauthor.Visible = false;
            lblstaffcnt.Visible = true;
            txt_staff.Visible = true;
            btn_salarynew.Visible = false;
        }

        // Format 2 and Format 3 are the only formats that turn chkEmail and chksms back on; Format
        // 3 also shows cbAllowdeduc and btn_salarynew.
        if (ddlreport.SelectedItem.Text.ToString() == "Format 2")
        {
            rddept.Visible = false;
            lblstaffcnt.Visible = true;
            txt_staff.Visible = true;
            tn_format2.Visible = true;
            chkcontribution.Visible = false;
            chkactual.Visible = false;
            txtsms.Visible = false;
            btnsendsms.Visible = false;
            cbrupesinwords.Visible = false;
            cbdateofjoin.Visible = false;
            cbAuthor.Visible = false;
            txt_author.Visible = false;
            cbincludeBasicpay.Visible = false;
            lblauthor.Visible = false;
            chkEmail.Visible = true;
            chksms.Visible = true;
            btn_salarynew.Visible = false;
        }
        if (ddlreport.SelectedItem.Text.ToString() == "Format 3")
        {
            chkcontribution.Visible = false;
            lblstaffcnt.Visible = true;
            txt_staff.Visible = true;
            tn_format2.Visible = true;
            chkactual.Visible = false;
            txtsms.Visible = false;
            btnsendsms.Visible = false;
            cbAuthor.Visible = false;
            txt_author.Visible = false;
            lblauthor.Visible = false;
            chkEmail.Visible = true;
            chksms.Visible = true;
            cbincludeBasicpay.Visible = false;
            cbAllowdeduc.Visible = true;
            btn_salarynew.Visible = true;
        }
        if (ddlreport.SelectedItem.Text.ToString() == "Department")
        {
            chkcontribution.Visible = false;
            lblstaffcnt.Visible = false;
            txt_staff.Visible = false;
            tn_format2.Visible = false;
            chkactual.Visible = false;
            txtsms.Visible = false;
            btnsendsms.Visible = false;
            cbrupesinwords.Visible = false;
            cbdateofjoin.Visible = false;
            cbAuthor.Visible = false;
            txt_author.Visible = false;
            lblauthor.Visible = false;
            cbincludeBasicpay.Visible = false;
            btn_salarynew.Visible = false;

        }
        if (ddlreport.SelectedItem.Text.ToString() == "Format 4")
        {
            chkcontribution.Visible = false;
            lblstaffcnt.Visible = false;
            txt_staff.Visible = false;
            tn_format2.Visible = false;
            chkactual.Visible = false;
            txtsms.Visible = false;
            btnsendsms.Visible = false;
            cbrupesinwords.Visible = false;
            cbdateofjoin.Visible = false;
            cbAuthor.Visible = false;
            txt_author.Visible = false;
            lblauthor.Visible = false;
            cbincludeBasicpay.Visible = false;
            btn_salarynew.Visible = false;
        }
        // These steps run for every format. The last of them hides tn_format2 even after Format 2
        // or Format 3 set it visible above.
        cblsearch.ClearSelection();
        loadcolumns(sender, e);
        btnslip.Visible = false;
        tn_format2.Visible = false;
    }
    protected void tn_format2_Click(object sender, EventArgs e)
    {
        // Delegates the whole button action to load_slip2.
        load_slip2();
    }

    protected void txt_staff_TextChanged(object sender, EventArgs e)
    {

    }
    public string dblallowact
    {
        get;
        set;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    }
    //send sms
    protected void btnsendsms_Click(object sender, EventArgs e)
    {
        try
        {
            // Resetting the counter makes both the SMS result message and sendemail's combined
            // message reflect only this click.
            SendSMSCount = 0;
            string dat = Txtentryfrom.Text.ToString();
            int fm;
            string todate;
            string topart = string.Empty;
            int tom;
            string toyear = "";
            // Both date boxes are split on '/' as day/month/year. Text with fewer than two slashes
            // makes the index access throw, and the catch shows the exception text in lblnorec.
            string[] fromparts = dat.Split(new Char[] { '/' });

            string frommdy = fromparts[1] + '/' + fromparts[0] + '/' + fromparts[2];
            string dat2t;
            dat2t = Txtentryto.Text.ToString();
            int year = Convert.ToInt16(fromparts[2]);
            string[] toparts = dat2t.Split(new Char[] { '/' });
            string tomdy = toparts[1] + '/' + toparts[0] + '/' + toparts[2];
            topart = toparts[0];

            // tom is parsed here from the day part but reassigned from the month part below, so it
            // ends up holding the to-month.
            tom = Convert.ToInt32(topart);
            toyear = toparts[2];
            string frommonth = fromparts[1];
            fm = Convert.ToInt16(frommonth);
            topart = toparts[1];

            tom = Convert.ToInt16(topart);
            string fromyear = fromparts[2];
            // Month-years take the form month/year without a leading zero, e.g. month part "03"
            // becomes 3 and so "3/" plus the year. This string is matched against
            // staff_attnd.mon_year in the batch below.
            string fromdate = fm.ToString() + '/' + fromyear;

            todate = tom.ToString() + '/' + toyear;

            DataView dvstaff = new DataView();
            // SMS settings and the SMS user id are read once for the session's college and passed
            // to every sendTextMessage call in the loops.
            byte smssetting = getSMSSettings(Convert.ToInt32(Convert.ToString(Session["collegecode"])));
            string degreecode = d2.GetFunction("select top 1 degree_code from Degree where college_code = '" + Convert.ToString(Session["collegecode"]) + "'");
            string userid = d2.GetFunction("select SMS_User_ID from Track_Value where college_code = '" + Convert.ToString(Session["collegecode"]) + "'");

            // The batch yields eight result sets in this order: 0 collinfo, 1 leave_category, 2
            // monthlypay for the selected year and month, 3 the LOP setting, 4 staff_attnd for the
            // two month-years, 5 staff not resigned or settled with their latest transfer row, 6
            // staff contact details, 7 incentives_master. The code below addresses them as
            // Tables[n], so inserting or reordering a statement shifts every index.
            string sqlcommand = " select isnull(collname, ' ') as collname,isnull(address1, ' ') as address1,isnull(address2,' ') as address2,isnull(address3, ' ') as address3,isnull(pincode,' ') as pincode,college_code from collinfo where college_code='" + Session["collegecode"].ToString() + "'";
            sqlcommand = sqlcommand + " select shortname,college_code from leave_category where college_code=" + Session["collegecode"] + " ;";
            sqlcommand = sqlcommand + " select * from monthlypay where PayYear='" + ddlyear2.SelectedValue.ToString().Replace("'", "''") + "' and PayMonth='" + cblmonth.SelectedValue.ToString().Replace("'", "''") + "'" + "  and college_code=" + Session["collegecode"] + " ;";
            sqlcommand = sqlcommand + " select linkvalue,college_code from inssettings where linkname='Calculate LOP from Attendance' and college_code='" + Session["collegecode"] + "' ;";
            sqlcommand = sqlcommand + " select * from staff_attnd where mon_year in ('" + fromdate.Replace("'", "''") + "','" + todate.Replace("'", "''") + "');";
            sqlcommand = sqlcommand + " select sm.staff_name,sm.staff_code,hd.dept_name,dm.desig_name,sm.pfnumber,sm.bankaccount,ct.category_name,st.allowances as actallowance,st.dept_code,st.payscale as payscale  from staffmaster sm,stafftrans st,hrdept_master hd,desig_master dm,staffcategorizer ct where sm.staff_code=st.staff_code and hd.dept_code=st.dept_code and st.desig_code=dm.desig_code and st.category_code=ct.category_code and sm.resign=0 and sm.settled=0 and st.latestrec=1 and sm.college_code='" + Session["collegecode"] + "' ;";
            sqlcommand = sqlcommand + " select sm.staff_code,convert(nvarchar(15),sa.date_of_birth,103) as dob,convert(nvarchar(15),sm.relieve_date,103) as  retier,sm.staff_name,sa.email,sa.per_mobileno from staffmaster sm,staff_appl_master sa where sm.appl_no=sa.appl_no  ;";
            sqlcommand = sqlcommand + " select * from incentives_master where college_code='" + Session["collegecode"].ToString() + "'";
            // The shared dataset is cleared and replaced by this batch's result on every click.
            dssmssalary.Reset();
            dssmssalary.Dispose();
            dssmssalary = d2.select_method_wo_parameter(sqlcommand, "Text");
            string acrostic = d2.GetFunction("select Coll_acronymn from collinfo where college_code='" + Session["collegecode"].ToString() + "'");
            double netsalary = 0;
            // The allowances string goes to alloworder. Deductions are parsed from
            // name\description pairs separated by ';', e.g. "PF\Provident;X" adds only PF, because
            // entries without a backslash are skipped. The first description stored for a name
            // wins.
            if (dssmssalary.Tables[7].Rows.Count > 0)
            {
                alloworder = dssmssalary.Tables[7].Rows[0]["allowances"].ToString();
                string deductions = dssmssalary.Tables[7].Rows[0]["deductions"].ToString();
                string[] dedcsplit = deductions.Split(';');
                for (int i = 0; i <= dedcsplit.GetUpperBound(0); i++)
                {
                    string[] dedpart = dedcsplit[i].Split('\\');
                    if (dedpart.GetUpperBound(0) >= 1)
                    {
                        string dedname = dedpart[0];
                        string deddesc = dedpart[1];
                        if (!deduct.ContainsKey(dedname))
                        {
                            deduct.Add(dedname, deddesc);
                        }
                    }
                }
            }
            fpsalary.SaveChanges();
            // Format 3 lays the grid out differently. There the staff code is the text of column 2
            // rather than its Tag, the name is in column 4, and the SMS loop stops one row
            // earlier.
            if (ddlreport.SelectedItem.Text != "Format 3")
            {
                if (chksms.Checked)
                {
                    // The first two grid rows are skipped, and column 1 holds the selection flag.
                    // Convert.ToBoolean of a null cell value gives false, so such rows are not
                    // sent.
                    for (int r = 2; r < fpsalary.Sheets[0].RowCount; r++)
                    {
                        bool chkvalue = Convert.ToBoolean(fpsalary.Sheets[0].Cells[r, 1].Value);
                        if (chkvalue == true)
                        {
                            string dep = "";

                            string staffcode = fpsalary.Sheets[0].Cells[r, 2].Tag.ToString();
                            // The department code comes from result set 5 and stays empty when the
                            // staff code isn't found there; it is passed on to sendTextMessage.
                            dssmssalary.Tables[5].DefaultView.RowFilter = " staff_Code='" + staffcode.ToString() + "'";
                            dvstaff = dssmssalary.Tables[5].DefaultView;
                            if (dvstaff.Count > 0)
                            {
                                dep = Convert.ToString(dvstaff[0]["dept_code"]);
                            }
                            netsalary = 0;
                            dssmssalary.Tables[2].DefaultView.RowFilter = " PayYear='" + ddlyear2.SelectedValue.ToString() + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "' and staff_code='" + staffcode.ToString() + "'";
                            DataView monthly = dssmssalary.Tables[2].DefaultView;
                            if (monthly.Count > 0)
                            {


                                netsalary = Convert.ToDouble(monthly[0]["netsal"].ToString());

                            }
                            string period = string.Empty;
                            string perioddate = d2.GetFunction("select CONVERT(CHAR(4), to_date, 120) from hrpaymonths where paymonthnum='" + cblmonth.SelectedItem.Value.ToString().Replace("'", "''") + "' and college_Code=" + Session["collegecode"].ToString());
                            txtsms.Visible = true;
                            // The mobile number defaults to the third-from-last grid column. It is
                            // replaced by per_mobileno from result set 6 whenever a contact row
                            // exists, even a blank one.
                            string mobileno = fpsalary.Sheets[0].Cells[r, fpsalary.Sheets[0].ColumnCount - 3].Text.ToString();
                            dssmssalary.Tables[6].DefaultView.RowFilter = " staff_code='" + staffcode.ToString() + "'";
                            DataView staff = dssmssalary.Tables[6].DefaultView;
                            if (staff.Count > 0)
                            {
                                mobileno = staff[0]["per_mobileno"].ToString();
                            }
                            string message = txtsms.Text;
                            // "Automatic" builds a fixed text and ignores txtsms, e.g. net 25000
                            // gives "Your Net Salary of Rs.25000 for the month of ...". "Template
                            // With Salary" appends the salary to the typed text. Any other value
                            // sends txtsms unchanged.
                            if (ddlsmstype.SelectedValue.ToString() == "Automatic")
                            {
                                message = "Your Net Salary of Rs." + netsalary + " for the month of " + cblmonth.SelectedItem.Text + " " + fromyear + " has been credited to your S.B.account.-" + acrostic;
                            }
                            else if (ddlsmstype.SelectedValue.ToString() == "Template With Salary")
                            {
                                message = message + ".Your Net Salary of Rs." + netsalary;
                            }
                            // A message counts as sent only when the call returns a positive
                            // number.
                            int count = sendTextMessage(Convert.ToString(Session["collegecode"]), usercode, userid, dep, mobileno, message, "1", smssetting);
                            if (count > 0)
                            {
                                SendSMSCount++;
                            }
                        }
                    }
                    // When no message was counted, the page reports missing credits whatever the
                    // actual cause.
                    if (SendSMSCount > 0)
                    {
                        img_div1.Visible = true;
                        lblsavealert.Text = "Message has been sent Successfully!";
                    }
                    else
                    {
                        img_div1.Visible = true;
                        lblsavealert.Text = "You Dont have enough Credits!";
                    }
                }
                // When both boxes are ticked, email runs after SMS in the same click.
                if (chkEmail.Checked)
                {
                    for (int i = 2; i < fpsalary.Sheets[0].RowCount; i++)
                    {
                        bool chkvalue = Convert.ToBoolean(fpsalary.Sheets[0].Cells[i, 1].Value);
                        if (chkvalue == true)
                        {
                            btnsendsms.Visible = true;
                            btnsendsms.Focus();
                            string staffcode = fpsalary.Sheets[0].Cells[i, 2].Tag.ToString();
                            netsalary = 0;
                            dssmssalary.Tables[2].DefaultView.RowFilter = " PayYear='" + ddlyear2.SelectedValue.ToString() + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "' and staff_code='" + staffcode.ToString() + "'";
                            DataView monthly = dssmssalary.Tables[2].DefaultView;
                            if (monthly.Count > 0)
                            {


                                netsalary = Convert.ToDouble(monthly[0]["netsal"].ToString());

                            }
                            string period = string.Empty;

                            // The notice is written into txtsubject and read back as the mail
                            // text, so after the loop txtsubject shows the last ticked staff's
                            // notice.
                            txtsubject.Text = "Your Net Salary of Rs." + netsalary + " for the month of " + cblmonth.SelectedItem.Text + " " + fromyear + " has been credited to your S.B.account.-" + acrostic;
                            string maill = fpsalary.Sheets[0].Cells[i, fpsalary.Sheets[0].ColumnCount - 2].Text.ToString();
                            dssmssalary.Tables[6].DefaultView.RowFilter = " staff_code='" + staffcode.ToString() + "'";
                            DataView mail = dssmssalary.Tables[6].DefaultView;
                            if (mail.Count > 0)
                            {
                                maill = mail[0]["email"].ToString();
                            }
                            string text = txtsubject.Text;

                            // The name is the grid text before the first comma, joined to the
                            // staff code with no separator. sendemail uses this staffdet as the
                            // prefix of the PDF file it looks for.
                            string staffname = fpsalary.Sheets[0].Cells[i, 2].Text.ToString();
                            string[] split1;
                            split1 = staffname.Split(',');
                            staffname = split1[0].Trim();

                            string staffdet = staffname + staffcode;
                            staffdet = staffdet.Trim();

                            // Staff with a blank email are skipped. loadindstaffpayslip runs for
                            // the staff before sendemail, which then looks for that staff's PDF by
                            // name.
                            if (maill.Trim() != "" && maill != null)
                            {
                                loadindstaffpayslip(staffcode);
                                sendemail(maill, text, staffdet);

                            }
                        }
                    }
                }
            }
            else
            {
                if (chksms.Checked)
                {
                    // Because this loop stops at RowCount - 2, the i + 1 row read in the LOP
                    // template is always a valid row.
                    for (int i = 2; i < fpsalary.Sheets[0].RowCount - 1; i++)
                    {
                        bool chkvalue = Convert.ToBoolean(fpsalary.Sheets[0].Cells[i, 1].Value);
                        if (chkvalue == true)
                        {
                            // In Format 3 the staff code is the visible text of column 2, not its
                            // Tag.
                            string staffcode = fpsalary.Sheets[0].Cells[i, 2].Text.ToString();
                            string dep = "";
                            dssmssalary.Tables[5].DefaultView.RowFilter = " staff_Code='" + staffcode.ToString() + "'";
                            dvstaff = dssmssalary.Tables[5].DefaultView;
                            if (dvstaff.Count > 0)
                            {
                                dep = Convert.ToString(dvstaff[0]["dept_code"]);
                            }
                            string mobileno1 = fpsalary.Sheets[0].Cells[i, fpsalary.Sheets[0].ColumnCount - 3].Text.ToString();

                            int d;
                            // The row is sent only when TryParse fails. Non-numeric text or a
                            // ten-digit number above int.MaxValue (2147483647) proceeds, while a
                            // value that fits in an int skips the row.
                            if (!int.TryParse(mobileno1, out d))
                            {
                                netsalary = 0;
                                dssmssalary.Tables[2].DefaultView.RowFilter = " PayYear='" + ddlyear2.SelectedValue.ToString() + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "' and staff_code='" + staffcode.ToString() + "'";
                                DataView monthly = dssmssalary.Tables[2].DefaultView;
                                if (monthly.Count > 0)
                                {

                                    netsalary = Convert.ToDouble(monthly[0]["netsal"].ToString());
                                }
                                txtsms.Visible = true;
                                string mobileno = fpsalary.Sheets[0].Cells[i, fpsalary.Sheets[0].ColumnCount - 3].Text.ToString();
                                dssmssalary.Tables[6].DefaultView.RowFilter = " staff_code='" + staffcode.ToString() + "'";
                                DataView staff = dssmssalary.Tables[6].DefaultView;
                                if (staff.Count > 0)
                                {
                                    mobileno = staff[0]["per_mobileno"].ToString();
                                }
                                string message = txtsms.Text;
                                if (ddlsmstype.SelectedValue.ToString() == "Automatic")
                                {
                                    message = "Your Net Salary of Rs." + netsalary + " for the month of " + cblmonth.SelectedItem.Text + " " + fromyear + "  has been credited to your S.B.account.-" + acrostic;
                                }
                                else if (ddlsmstype.SelectedValue.ToString() == "Template With Salary")
                                {
                                    message = message + ".Your Net Salary of Rs." + netsalary;
                                }
                                else if (ddlsmstype.SelectedValue.ToString() == "Template With LOP")
                                {
                                    // Column 13 of the next row, when non-blank, is added in
                                    // parentheses, and column 10 of this row gives the LOP day
                                    // count. For example, "2" and net 25000 give "... is Rs.25000
                                    // with 2 LOP(s) ."
                                    string lop_slip = "";
                                    if (fpsalary.Sheets[0].Cells[i + 1, 13].Text.ToString().Trim() != "")
                                    {
                                        lop_slip = " - ( " + fpsalary.Sheets[0].Cells[i + 1, 13].Text.ToString() + " )";
                                    }
                                    string noofdays = fpsalary.Sheets[0].Cells[i, 10].Text.ToString();
                                    message = "Your salary for the month of " + cblmonth.SelectedItem.Text + " " + fromyear + " is Rs." + netsalary + " with " + noofdays + " LOP(s) " + lop_slip + ".";
                                }
                                int count = sendTextMessage(Convert.ToString(Session["collegecode"]), usercode, userid, dep, mobileno, message, "1", smssetting);
                                if (count > 0)
                                {
                                    SendSMSCount++;
                                }
                            }
                        }
                    }
                    if (SendSMSCount > 0)
                    {
                        img_div1.Visible = true;
                        lblsavealert.Text = "Message has been sent Successfully!";
                    }
                    else
                    {
                        img_div1.Visible = true;
                        lblsavealert.Text = "You Dont have enough Credits!";
                    }
                }
                if (chkEmail.Checked)
                {
                    for (int i = 2; i < fpsalary.Sheets[0].RowCount; i++)
                    {
                        bool chkvalue = Convert.ToBoolean(fpsalary.Sheets[0].Cells[i, 1].Value);
                        if (chkvalue == true)
                        {
                            btnsendsms.Visible = true;
                            btnsendsms.Focus();
                            string staffcode = fpsalary.Sheets[0].Cells[i, 2].Text.ToString();
                            // Rows whose staff code cell is blank are skipped before any lookup.
                            if (staffcode.Trim() != "" && staffcode.Trim() != null)
                            {
                                netsalary = 0;
                                dssmssalary.Tables[2].DefaultView.RowFilter = " PayYear='" + ddlyear2.SelectedValue.ToString() + "' and PayMonth='" + cblmonth.SelectedValue.ToString() + "' and staff_code='" + staffcode.ToString() + "'";
                                DataView monthly = dssmssalary.Tables[2].DefaultView;
                                if (monthly.Count > 0)
                                {


                                    netsalary = Convert.ToDouble(monthly[0]["netsal"].ToString());

                                }
                                string period = string.Empty;

                                txtsubject.Text = "Your Net Salary of Rs." + netsalary + " for the month of " + cblmonth.SelectedItem.Text + " " + fromyear + " has been credited to your S.B.account.-" + acrostic;
                                string maill = fpsalary.Sheets[0].Cells[i, fpsalary.Sheets[0].ColumnCount - 2].Text.ToString();
                                dssmssalary.Tables[6].DefaultView.RowFilter = " staff_code='" + staffcode.ToString() + "'";
                                DataView mail = dssmssalary.Tables[6].DefaultView;
                                if (mail.Count > 0)
                                {
                                    maill = mail[0]["email"].ToString();
                                }
                                string text = txtsubject.Text;

                                // In Format 3 the name is the trimmed text of column 4, used
                                // without comma splitting.
                                string staffname = fpsalary.Sheets[0].Cells[i, 4].Text.ToString().Trim();

                                string staffdet = staffname + staffcode;
                                staffdet = staffdet.Trim();

                                if (maill.Trim() != "" && maill != null)
                                {
                                    loadindstaffpayslip(staffcode);
                                    sendemail(maill, text, staffdet);

                                }
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception stops the remaining rows, and the full exception text, including the
            // stack trace, is shown on the page.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
    /// <summary>
    /// Sends one HTML mail to the given address from the college's mass-mail account read from
    /// collinfo. It does nothing unless chkEmail is ticked.
    /// </summary>
    public void sendemail(string mail, string text, string staffdet)
    {
        try
        {
            bool sendMail = false;
            int count = 0;
            if (chkEmail.Checked)
            {
                string Subject = "Salary";
                strmsg = "";
                string useremail = "";
                string passWord = "";
                // This reuses the shared ds dataset, replacing whatever it held before.
                string sql = "select massemail,masspwd from collinfo where college_code = " + Session["collegecode"].ToString() + " ";
                ds.Dispose(); ds.Reset();
                ds = d2.select_method_wo_parameter(sql, "Text");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    useremail = Convert.ToString(ds.Tables[0].Rows[0]["massemail"]);
                    passWord = Convert.ToString(ds.Tables[0].Rows[0]["masspwd"]);
                }

                // Mail is sent only when both the recipient and the sender address are non-blank.
                if (mail.Trim() != "" && mail != null && useremail.Trim() != "" && useremail != null && passWord.Trim() != null && passWord != null)
                {
                    sendMail = true;
                    SmtpClient smtpC = new SmtpClient();//server, port and SSL from web.config mailSettings
                    MailMessage email = new MailMessage();
                    MailAddress fromAddr = new MailAddress(useremail);
                    email.From = fromAddr;
                    email.To.Add(mail);//To Address
                    email.Subject = Subject;
                    email.IsBodyHtml = true;
                    // The body is the typed txtbodycontant text, then the salary notice, then a
                    // closing line, all treated as HTML.
                    email.Body = txtbodycontant.Text;
                    email.Body += text;
                    email.Body += "<br><br>Thank You...";

                    // The attachment is looked up in the Report folder under the application root.
                    // Its name is staffdet plus today as ddMMyyyy plus ".pdf", e.g. staffdet
                    // "AB12" gives "AB12", the eight-digit date and ".pdf". If no such file exists
                    // the mail goes without an attachment.
                    string szPath = System.Web.HttpContext.Current.Server.MapPath("~");
                    if (szPath != "")
                    {
                        String strpath = szPath + "/Report/";
                        String pages = staffdet + System.DateTime.Now.ToString("ddMMyyyy") + ".pdf";
                        string appath = strpath + pages;
                        if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/Report/" + pages)))
                        {

                            System.Net.Mail.Attachment attachment;
                            attachment = new System.Net.Mail.Attachment(appath);
                            email.Attachments.Add(attachment);
                        }
                    }


                    // Send is synchronous. An SMTP failure jumps to the catch, skipping the
                    // success label. Disposing the MailMessage also disposes its attachments,
                    // releasing the PDF file.
                    NetworkCredential NetworkCred = new NetworkCredential(useremail, passWord);
                    smtpC.UseDefaultCredentials = false;
                    smtpC.Credentials = NetworkCred;
                    smtpC.Send(email);//Email Sending Process
                    email.Dispose();
                    smtpC.Dispose();
                    count++;

                }
                // SendSMSCount is shared with btnsendsms_Click, so the label mentions SMS when
                // messages were counted earlier in the same click. With several staff, the last
                // mail's label stands.
                if (sendMail)
                {
                    img_div1.Visible = true;


                    if (SendSMSCount > 0)
                    {
                        lblsavealert.Text = "SMS and Mail has been Sent Successfully!";
                    }
                    else
                    {
                        lblsavealert.Text = "Mail has been Sent Successfully!";
                    }
                }

                // The SMS error label is hidden whenever the email branch runs, whether or not a
                // mail was sent.
                lblsmserror.Visible = false;


            }
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
    /// <summary>
    /// Sends a message through the gateway URL from the SMSGatewayURL app setting and logs one
    /// smsdeliverytrackmaster row per mobile number. It returns the number of rows attempted, or 0
    /// if the request itself fails.
    /// </summary>
    public int send_sms(string user_id, string collegecode, string usercode, string mobilenos, string message, string isstaff)
    {
        int count = 0;
        try
        {
            string username = "";
            string pass_word = "";
            // The user api value must split on '-' into exactly two parts, e.g. "abc-xyz" gives
            // username "abc" and password "xyz". With any other number of parts both stay blank
            // and the request still goes out.
            string userapi = d2.GetUserapi(user_id);
            string[] spiltapi = userapi.Split('-');
            if (spiltapi.GetUpperBound(0) == 1)
            {
                username = spiltapi[0].ToString();
                pass_word = spiltapi[1].ToString();
            }
            // Only the message is URL-escaped; user_id, password, sender and the comma-separated
            // mobile list are inserted as they are.
            string urlpath = System.Configuration.ConfigurationManager.AppSettings["SMSGatewayURL"] + "?uname=" + user_id + "&pass=" + pass_word + "&send=" + username + "&dest=" + mobilenos + "&msg=" + Uri.EscapeDataString(message);
            System.Net.WebRequest request = System.Net.WebRequest.Create(urlpath);
            System.Net.WebResponse response = request.GetResponse();
            System.IO.Stream receiveStream = response.GetResponseStream();
            StreamReader readStream = new StreamReader(receiveStream);
            // The response is read as comma-separated message ids paired by position with the
            // numbers. For numbers "m1,m2" and a reply "a", m2 is logged with an empty id.
            string data = readStream.ReadToEnd();
            response.Close();
            // The log date is stored in MM/dd/yyyy form.
            string grp_msg_date = DateTime.Now.ToString("MM/dd/yyyy");
            string insqry = "";
            string[] mbNos = mobilenos.Split(new char[] { ',' });
            string[] msgid = data.Split(new char[] { ',' });
            // Single quotes are doubled so the message fits inside the quoted SQL literal; a null
            // message becomes empty.
            string safeMessage = (message ?? "").Replace("'", "''");
            for (int i = 0; i <= mbNos.GetUpperBound(0); i++)
            {
                // The count rises before the insert, so if an insert throws, the returned count
                // still includes that number.
                count++;
                string grpMsgId = "";
                if (msgid.GetUpperBound(0) >= i)
                {
                    grpMsgId = msgid[i].ToString();
                }
                string mobileNo = mbNos[i].ToString();
                insqry = "insert into smsdeliverytrackmaster (mobilenos,groupmessageid,message,college_code,isstaff,date,sender_id) values( '" + mobileNo.Replace("'", "''") + "','" + grpMsgId.Replace("'", "''") + "','" + safeMessage + "','" + collegecode + "','" + isstaff + "','" + grp_msg_date + "','" + usercode + "')";
                d2.update_method_wo_parameter(insqry, "Text");
            }
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
        return count;
    }
}
