/*
 * Fills in pay-period fields on a salary page. The allowance and deduction checkbox handlers count
 * the ticked items, show that count as a caption and keep it in page fields. The entry-from date
 * handler derives the matching period end, one month later less a day, and writes it to
 * Txtentryto. getmaxdays gives the day count of a month.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Globalization;
using FarPoint.Web.Spread.Model;

public partial class salary1 : System.Web.UI.Page
{
    /// <summary>
    /// Returns the number of days in month mno (1–12) of the given year; February has 29 whenever
    /// the year divides by four.
    /// </summary>
    public int getmaxdays(int mno, int year)
    {
        int maxday = 0;
        if (mno == 1 || mno == 3 || mno == 5 || mno == 7 || mno == 8 || mno == 10 || mno == 12)
        {
            maxday = 31;
            return maxday;
        }
        if (mno == 4 || mno == 6 || mno == 9 || mno == 11)
        {
            maxday = 30;
            return maxday;
        }
        if (mno == 2 && (year % 4) == 0)
        {
            maxday = 29;
            return maxday;
        }
        // Only February in a year not divisible by four reaches this line legitimately; a month
        // outside 1–12 also returns 28 here when year % 4 is non-zero, and 0 when it is zero.
        if (mno == 2 || (year % 4) != 0)
        {
            maxday = 28;
            return maxday;
        }
        return (maxday);
    }

    protected void cblallowance_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Focus goes back to the allowance panel so the list stays in view after the postback.
        Pallowance.Focus();
        int cnt = 0;
        for (int i = 0; cblallowance.Items.Count > i; i++)
        {
            if (cblallowance.Items[i].Selected == true)
            {
                string s = cblallowance.Items[i].Text;
                string s1 = cblallowance.Items[i].Value.ToString();
                cnt = cnt + 1;
                // The caption is rewritten on each selected item, so it ends up showing the final
                // count, e.g. three ticks give "Allowance(3)".
                txtallowance.Text = "Allowance" + "(" + cnt.ToString() + ")";
            }
        }
        if (cnt == 0)
        {
            txtallowance.Text = "---Select---";
        }
        // The count is kept in a page field for use outside this handler.
        allowancecnt = cnt;
    }

    protected void cbldeduction_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Mirrors the allowance handler for the deduction list, storing its count in deductioncnt.
        Pdeduction.Focus();
        int cnt = 0;
        for (int i = 0; cbldeduction.Items.Count > i; i++)
        {
            if (cbldeduction.Items[i].Selected == true)
            {
                string s = cbldeduction.Items[i].Text;
                string s1 = cbldeduction.Items[i].Value.ToString();
                cnt = cnt + 1;
                txtdeduction.Text = "Deduction" + "(" + cnt.ToString() + ")";
            }
        }
        if (cnt == 0)
        {
            txtdeduction.Text = "---Select---";
        }
        deductioncnt = cnt;
    }

    /// <summary>
    /// The box is read as day/month/year. The first two fields are swapped to month/day/year before
    /// parsing, whatever the server's culture. A date without two slashes or that will not parse
    /// is reported in lblnorec.
    /// </summary>
    protected void Txtentryfrom_TextChanged(object sender, EventArgs e)
    {
        try
        {
            string txtt = Txtentryfrom.Text;
            string[] arrdob;
            string ennewdob;

            System.DateTime endat;
            string str;
            string datemass = "";
            string endate = "";
            string endate1 = "";

            string[] massen;
            string[] arrendat;
            arrdob = txtt.Split('/');
            // Fewer than two slashes makes this index throw, which the catch below reports.
            ennewdob = arrdob[1].ToString() + "/" + arrdob[0].ToString() + "/" + arrdob[2].ToString();
            str = "";
            str = Txtentryfrom.Text;
            string dt = System.Convert.ToDateTime(ennewdob, CultureInfo.InvariantCulture).ToString();
            datemass = "";
            endate = "";
            endate1 = "";

            datemass = Txtentryfrom.Text;
            string txt = datemass;


            char[] delimiterChars = { '/' };
            massen = txt.Split(delimiterChars);
            datemass = massen[1].ToString() + "/" + massen[0].ToString() + "/" + massen[2].ToString();

            System.DateTime endat1 = Convert.ToDateTime(datemass, CultureInfo.InvariantCulture);

            // Adding a month and then subtracting a day gives the period end: 15/01/2024 gives
            // 14/02/2024, and 31/01/2024 gives 28/02/2024 because AddMonths clamps to 29 February.
            DateTime newDate = endat1.AddMonths(1);
            endat = newDate.AddDays(-1);
            // Invariant formatting yields "MM/dd/yyyy HH:mm:ss", so splitting on the space keeps
            // only the date part.
            endate = endat.ToString(CultureInfo.InvariantCulture);

            char[] delimiterChars1 = { ' ' };
            arrendat = endate.Split(delimiterChars1);

            string arrfull = arrendat[0];
            char[] delimiterChars3 = { '/' };
            massen = arrfull.Split(delimiterChars3);
            // Swapping back restores day/month/year order for the end-date box.
            endate1 = massen[1].ToString() + "/" + massen[0].ToString() + "/" + massen[2].ToString();
            Txtentryto.Text = endate1.ToString();
        }
        catch (Exception ex)
        {
            lblnorec.Visible = true;
            lblnorec.Text = ex.ToString();
        }
    }
}
