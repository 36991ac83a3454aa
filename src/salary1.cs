using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Security.Cryptography;

using System.Drawing.Imaging;
using System.Web.Mail;

using FarPoint.Web.Spread;
using AjaxControlToolkit;
using System.Xml.XPath;

public partial class salary1 : System.Web.UI.Page
{

    public void mobile()
     {

    }

    /// <summary>
    /// Hides the statement and everything shown with it after GO, so a changed filter or format
    /// never leaves a stale grid on the page.
    /// </summary>
    public void clear()
    {
        fpsalary.Visible = false;
        lblnorec.Visible = false;
        lblexcel.Visible = false;
        txtexcel.Visible = false;
        btnexcel.Visible = false;
        btnprintmaster.Visible = false;
        Button3.Visible = false;
        Printcontrol.Visible = false;
        GridPrintmaster.Visible = false;
        emailpanel.Visible = false;
        txtsms.Visible = false;
        btnsendsms.Visible = false;
        lblpurpose1.Visible = false;
        ddlpurpose.Visible = false;
        FpSpread2.Visible = false;
        btnaddtemplate.Visible = false;
        btndeletetemplate.Visible = false;
        btnpayslip.Visible = false;
        salcer.Visible = false;
        chkdays.Visible = false;
    }

    /// <summary>
    /// Writes a whole rupee amount in words, as NumToText does.
    /// </summary>
    public string ConvertNumbertoWords(int number)
    {
        return NumToText(number);
    }

    /// <summary>
    /// The box enables the authorized signatory's name, which the pay slip prints when the box is
    /// ticked.
    /// </summary>
    protected void cbAuthor_CheckedChanged(object sender, System.EventArgs e)
    {
        txt_author.Enabled = cbAuthor.Checked;
    }

    // Issue 6 gives this its body.
    private void func_Format4()
    {
    }

    // Issue 8 gives this its body.
    private void loadpayslip()
    {
    }

    // Issue 9 gives this its body.
    private void Spread2Go()
    {
    }

    // Issue 9 gives this its body.
    private void Dropdownload()
    {
    }
}
