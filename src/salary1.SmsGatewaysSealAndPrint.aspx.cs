/*
 * Sends SMS messages through a gateway URL built from per-college settings and logs each recipient
 * in smsdeliverytrackmaster, stores an uploaded office seal image in the college record, passes
 * the salary spreadsheet to one of two print controls with a report heading, and writes amounts in
 * words using the thousand, lakh and crore grouping. sendTextMessage chooses between send_sms and
 * sendNewSMS by a setting byte that getSMSSettings reads from New_InsSettings. Both print handlers
 * build the heading the same way and set the first spreadsheet row's visibility before SaveChanges
 * and loading their print control. Database work goes through d2, except the seal upload, which
 * uses the shared connection con.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Web.Services;
using System.Web.Script.Services;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using Gios.Pdf;
using Farpoint = FarPoint.Web.Spread;


public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a '...' SQL literal; null comes back
    /// as null.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    //This function Send SMS for New API
    public int sendNewSMS(string DegreeCode, string collegecode, string usercode, string mobilenos, string message, string isstaff)
    {
        // Counts the mobile numbers processed; it stays 0 when no gateway URL is found, and after
        // an exception it holds the rows inserted so far.
        int functionReturn = 0;
        try
        {
            string smsurl = GetSMSURL(collegecode, DegreeCode);
            string escapedmessage = Uri.EscapeDataString(message);
            // GetSMSURL returns an empty string when no settings row exists or the lookup fails,
            // so this length check skips sending entirely and the method returns 0.
            if (smsurl.Length > 25)
            {


                // mobilenos is sent as given, a comma-separated list, while only the message text
                // is percent-encoded.
                string firsturl = smsurl + "&mno=" + mobilenos + "&cod1=1&msg=" + escapedmessage;


                WebRequest webrequest = WebRequest.Create(firsturl);
                WebResponse webresponse = webrequest.GetResponse();
                System.IO.Stream answerstream = webresponse.GetResponseStream();
                System.IO.StreamReader answerreader = new System.IO.StreamReader(answerstream);
                // The response body is treated as comma-separated message ids, matched by position
                // with the mobile numbers.
                string msgid = answerreader.ReadToEnd();
                webresponse.Close();
                string sdate = DateTime.Now.ToString("MM/dd/yyyy");
                string query = "";
                string[] mobilenolist = mobilenos.Split(',');
                string[] msgids = msgid.Split(',');

                for (int st = 0; st <= mobilenolist.GetUpperBound(0); st++)
                {
                    functionReturn = functionReturn + 1;
                    string messageid = "";
                    // When the gateway returns fewer ids than numbers, the remaining numbers are
                    // logged with an empty id; for example, two ids for numbers "1,2,3" leaves the
                    // third with "".
                    if (msgids.GetUpperBound(0) >= st)
                    {
                        messageid = msgids[st];
                    }
                    string mobileno = mobilenolist[st];
                    // Every value except the date is quote-escaped; the message uses an N''
                    // literal so Unicode text is stored intact.
                    query = "insert into smsdeliverytrackmaster (mobilenos,groupmessageid,message,college_code,isstaff,date,sender_id)" + "values( '" + EscapeSqlLiteral(mobileno) + "','" + EscapeSqlLiteral(messageid) + "',N'" + EscapeSqlLiteral(message) + "','" + EscapeSqlLiteral(collegecode) + "','" + EscapeSqlLiteral(isstaff) + "','" + sdate + "','" + EscapeSqlLiteral(usercode.ToString()) + "')";
                    d2.update_method_wo_parameter(query, "Text");
                }
            }
        }
        catch (Exception ex)
        {
            // The exception text is shown on the page, and the count returned still reflects the
            // inserts done before the failure.
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
        return functionReturn;
    }

    //This Functio get API SMS Url
    public string GetSMSURL(string collegeCode, string DegreeCode)
    {
        string url = string.Empty;
        try
        {
            string sSql = "SELECT SMSAPI_URL,USERID,SENDERID,PASSWORD FROM sms_mastersettings WHERE COLLEGECODE='" + EscapeSqlLiteral(collegeCode) + "' AND DEGREECODE='" + EscapeSqlLiteral(DegreeCode) + "'";

            DataSet dsLoadSMSURL = new DataSet();

            dsLoadSMSURL = d2.select_method_wo_parameter(sSql, "Text");
            // Only the first matching settings row is used; with none, url stays empty.
            if (dsLoadSMSURL.Tables.Count > 0 && dsLoadSMSURL.Tables[0].Rows.Count > 0)
            {
                string strUserId = Convert.ToString(dsLoadSMSURL.Tables[0].Rows[0]["USERID"]).Trim();
                string strSenderId = Convert.ToString(dsLoadSMSURL.Tables[0].Rows[0]["SENDERID"]).Trim();
                string strPassword = Convert.ToString(dsLoadSMSURL.Tables[0].Rows[0]["PASSWORD"]).Trim();
                string APIURL = Convert.ToString(dsLoadSMSURL.Tables[0].Rows[0]["SMSAPI_URL"]).Trim();
                // sendNewSMS later appends &mno, &cod1 and &msg to this base URL.
                url = APIURL + "?" + "pinid1=78&un=" + strUserId + "&pass=" + strPassword;
            }

        }
        catch
        {
            // Any failure gives an empty URL, which sendNewSMS treats as having no gateway.
            url = string.Empty;
        }

        return url;
    }

    public int sendTextMessage(string collcode, string User_usercode, string User_login_id, string User_degreecode, string MobileNos, string Text_message, string IsStaff, byte sms_settings)
    {
        int funcReturn = 0;

        // Setting 0 uses send_sms with the login id, and 1 uses sendNewSMS with the degree code; 2
        // and any other value send nothing and return 0.
        switch (sms_settings)
        {
            case 0:
                funcReturn = send_sms(User_login_id, collcode, User_usercode, MobileNos, Text_message, IsStaff);
                break;
            case 1:
                funcReturn = sendNewSMS(User_degreecode, collcode, User_usercode, MobileNos, Text_message, IsStaff);
                break;
            case 2:
                break;
            default:
                break;
        }

        return funcReturn;
    }

    public byte getSMSSettings(int collegeCode)
    {
        byte functionReturn = 0;
        // TryParse sets the result to 0 when the row is missing, non-numeric or outside 0 to 255,
        // so such colleges fall back to setting 0.
        byte.TryParse(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='SMSSettingIndividualCommon'  and college_code ='" + collegeCode + "'"), out functionReturn);

        return functionReturn;
    }

    public byte getSMSSettings(int collegeCode, string userCode)
    {
        byte functionReturn = 0;
        // Same lookup narrowed to one user; an unmatched user also yields 0.
        byte.TryParse(d2.GetFunction("select LinkValue from New_InsSettings where LinkName='SMSSettingIndividualCommon' and user_code ='" + EscapeSqlLiteral(userCode) + "' and college_code ='" + collegeCode + "'  "), out functionReturn);

        return functionReturn;
    }

    protected void btnupload_Click(object sender, EventArgs e)
    {
        try
        {
            // The saved file name is fixed, so each upload overwrites the previous seal on disk.
            string filename = "ofc_seal.jpg";
            if (fileuploadbrowse.HasFile)
            {
                // Only the file name's ending is checked, in these exact cases; ".Jpg", for
                // example, is rejected.
                if (fileuploadbrowse.FileName.EndsWith(".jpg") || fileuploadbrowse.FileName.EndsWith(".JPG")||fileuploadbrowse.FileName.EndsWith(".jpeg") || fileuploadbrowse.FileName.EndsWith(".JPEG"))
                {
                    string sealpath = Server.MapPath("~/UploadFiles/Officeseal/") + filename;
                    string ext = System.IO.Path.GetExtension(fileuploadbrowse.FileName);
                    fileuploadbrowse.SaveAs(sealpath);
                    // Updates the college's row when one exists, otherwise inserts a new row with
                    // just the college code and seal.
                    string sealquery = "if exists (select officeseal from collinfo where college_code=@collegecode)";
                    sealquery = sealquery + " update collinfo set officeseal=@photo where college_code=@collegecode";
                    sealquery = sealquery + " else insert into collinfo (college_code,officeseal) values(@collegecode,@photo)";
                    int len = fileuploadbrowse.PostedFile.ContentLength;
                    byte[] Photo = new byte[len];
                    // The posted bytes are read into a buffer sized by ContentLength and bound as
                    // a binary parameter of that length.
                    fileuploadbrowse.PostedFile.InputStream.Read(Photo, 0, len);
                    SqlCommand cmd1 = new SqlCommand(sealquery, con);
                    SqlParameter parm = new SqlParameter("@photo", SqlDbType.Binary, len);
                    parm.Value = Photo;
                    cmd1.Parameters.Add(parm);
                    cmd1.Parameters.AddWithValue("@collegecode", Convert.ToString(Session["collegecode"]));
                    // Closing first keeps Open from throwing if the shared connection was left
                    // open; the finally block closes it again.
                    con.Close();
                    con.Open();
                    cmd1.ExecuteNonQuery();
                }
                else
                {
                    lblnorec.Visible = true;
                    lblnorec.Text = "File Format InCorrect!";
                }
            }
            else
            {
                lblnorec.Visible = true;
                lblnorec.Text = "Please Select a File!";
            }
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
        finally
        {
            con.Close();
        }
    }

    protected void btnprintmaster_Click(object sender, EventArgs e)
    {
        string degreedetails = string.Empty;
        // Format 3 gets "Pay Bill for the month of" with the month and optional year; the other
        // formats get the "Overall Monthly Salary Report@" heading.
        if (ddlreport.SelectedItem.Text.ToString() != "Format 3")
        {
            // Either branch below replaces this value: year and month when the year is neither
            // blank nor "0", month alone otherwise.
            degreedetails = "Overall Monthly Salary Report@month : " + cblmonth.SelectedItem.ToString() + " and college_code = '" + Session["collegecode"].ToString() + "'";
            string year = ddlyear2.SelectedItem.Text;
            if (year.Trim() != "" && year != null && year.Trim() != "0")
            {
                degreedetails = "Overall Monthly Salary Report@ Year / Month : " + year + " / " + cblmonth.SelectedItem.ToString();
            }
            else
            {
                degreedetails = "Overall Monthly Salary Report@ Month : " + cblmonth.SelectedItem.ToString();
            }
        }
        else
        {
            degreedetails = "Pay Bill for the month of " + cblmonth.SelectedItem.ToString() + " ";
            string year = ddlyear2.SelectedItem.Text;
            if (year.Trim() != "" && year != null && year.Trim() != "0")
            {
                degreedetails += year;
            }
        }
        // For Format 1, row 0 is shown only when chk_bf is unchecked and cbkincludeCarryTot is
        // checked; every other combination hides it.
        if (ddlreport.SelectedItem.Text == "Format 1")
        {
            if (chk_bf.Checked)
            {
                fpsalary.Sheets[0].Rows[0].Visible = false;
            }
            else
            {
                fpsalary.Sheets[0].Rows[0].Visible = true;
            }
            if (chk_bf.Checked == false && cbkincludeCarryTot.Checked == false)
            {
                fpsalary.Sheets[0].Rows[0].Visible = false;
            }
        }
        // Commits grid changes, including the row visibility just set, before the spreadsheet is
        // handed to the print control.
        fpsalary.SaveChanges();
        GridPrintmaster.loadspreaddetails(fpsalary, "salary1.aspx", degreedetails);
        GridPrintmaster.Visible = true;
    }

    /// <summary>
    /// Builds the same heading and row visibility as btnprintmaster_Click, but sends the
    /// spreadsheet to Printcontrol instead of GridPrintmaster.
    /// </summary>
    protected void btnButton3_Click(object sender, EventArgs e)
    {
        string degreedetails = string.Empty;
        if (ddlreport.SelectedItem.Text.ToString() != "Format 3")
        {
            degreedetails = "Overall Monthly Salary Report@month : " + cblmonth.SelectedItem.ToString() + " and college_code = '" + Session["collegecode"].ToString() + "'";
            string year = ddlyear2.SelectedItem.Text;
            if (year.Trim() != "" && year != null && year.Trim() != "0")
            {
                degreedetails = "Overall Monthly Salary Report@ Year / Month : " + year + " / " + cblmonth.SelectedItem.ToString();
            }
            else
            {
                degreedetails = "Overall Monthly Salary Report@ Month : " + cblmonth.SelectedItem.ToString();
            }
        }
        else
        {
            degreedetails = "Pay Bill for the month of " + cblmonth.SelectedItem.ToString() + " ";
            string year = ddlyear2.SelectedItem.Text;
            if (year.Trim() != "" && year != null && year.Trim() != "0")
            {
                degreedetails += year;
            }
        }
        if (ddlreport.SelectedItem.Text == "Format 1")
        {
            if (chk_bf.Checked)
            {
                fpsalary.Sheets[0].Rows[0].Visible = false;
            }
            else
            {
                fpsalary.Sheets[0].Rows[0].Visible = true;
            }
            if (chk_bf.Checked == false && cbkincludeCarryTot.Checked == false)
            {
                fpsalary.Sheets[0].Rows[0].Visible = false;
            }
        }
        fpsalary.SaveChanges();

        Printcontrol.loadspreaddetails(fpsalary, "salary1.aspx", degreedetails);
        Printcontrol.Visible = true;
    }

    protected void btnsmsok_Click(object sender, EventArgs e)
    {
    }

    protected void btnsmscancel_Click(object sender, EventArgs e)
    {
        modalpopupex1.Hide();
    }

    protected void btnemailok_Click(object sender, EventArgs e)
    {
        // Only clears the subject and body boxes.
        txtsubject.Text = "";
        txtbodycontant.Text = "";
    }

    protected void btnemailcancel_Click(object sender, EventArgs e)
    {
        modalpoppupemail.Hide();
    }

    protected string NumToText(double totamt)
    {
        // Works on an Int32, so the amount is handled as a whole number.
        int inputNum = Convert.ToInt32(totamt.ToString());
        if (inputNum == 0)
            return "Zero";
        int[] digitGroup = new int[4];
        int last = 0;
        
        int digit;
        int tens;
        int hundreds;
        StringBuilder english = new StringBuilder();
        string[] digits = { "", "One ", "Two ", "Three ", "Four ", "Five ", "Six ", "Seven ", "Eight ", "Nine " };
        string[] twodigits = { "Ten ", "Eleven ", "Twelve ", "Thirteen ", "Fourteen ", "Fifteen ", "Sixteen ", "Seventeen ", "Eighteen ", "Nineteen " };
        string[] multipliers = { "Twenty ", "Thirty ", "Forty ", "Fifty ", "Sixty ", "Seventy ", "Eighty ", "Ninety " };
        string[] groups = { "Thousand ", "Lakh ", "Crore " };
        if (inputNum < 0)
        {
            english.Append("Minus ");
            inputNum = -inputNum;
        }

        // Splits into units (0 to 999), thousands, lakhs and crores; for example, 12345678 gives
        // 678, then 12345 minus 12300 = 45, then 123 minus 100 = 23, then 1, which reads One Crore
        // Twenty Three Lakh Forty Five Thousand and the words for 678.
        digitGroup[0] = (inputNum % 1000);
        digitGroup[1] = (inputNum / 1000);
        digitGroup[2] = (inputNum / 100000);
        digitGroup[1] = digitGroup[1] - 100 * digitGroup[2];
        digitGroup[3] = (inputNum / 10000000);
        digitGroup[2] = digitGroup[2] - 100 * digitGroup[3];

        // Finds the highest non-zero group so the loop starts there and the units group knows a
        // higher group came before it.
        for (int i = 3; i > 0; i--)
            if (digitGroup[i] != 0)
            {
                last = i;
                break;
            }
        for (int i = last; i >= 0; i--)
        {
            if (digitGroup[i] == 0) continue;
            {
                digit = digitGroup[i] % 10;
                tens = digitGroup[i] / 10;
                // Groups 1 and 2 stay below 100, but the crore group can reach the hundreds for
                // large Int32 values, for example 214 near Int32.MaxValue.
                hundreds = digitGroup[i] / 100;
                tens = tens - 10 * hundreds;

                if (hundreds > 0)
                    english.Append(digits[hundreds] + "Hundred ");
                if (digit > 0 || tens > 0)
                {
                    // The units group after a higher group gets "and" even when it has no hundreds,
                    // so 1005 reads "One Thousand and Five"; 45 alone reads "Forty Five".
                    if (hundreds > 0 || (i == 0 && last > 0))
                        english.Append(" and ");
                    // Teens come from twodigits by the units digit; multipliers starts at Twenty,
                    // hence the tens-2 index.
                    if (tens == 0)
                        english.Append(digits[digit]);
                    else if (tens == 1)
                        english.Append(twodigits[digit]);
                    else
                        english.Append((multipliers[tens - 2] + digits[digit]));
                }
                // Group index 1, 2 and 3 map to Thousand, Lakh and Crore; the units group adds no
                // word.
                if (i != 0)
                    english.Append(groups[i - 1]);
            }
        }
        // Each word carries a trailing space, so the final one is trimmed off.
        return english.ToString().TrimEnd();
    }

    protected void btnpayslip_Click(object sender, EventArgs e)
    {
        // Commits pending grid edits to fpsalary before loadpayslip runs.
        fpsalary.SaveChanges();
        loadpayslip();
    }
}
