/*
 * Each test signs in to one college, opens Format 3 of the salary page with SMS and e-mail ticked,
 * ticks two staff rows and sends. It then reads back what the SMS gateway logged, one JSON object
 * per line, and for the first test also the mails kept as files. It checks each text, recipient
 * and attachment name.
 */
using System.Text.Json;
using Xunit;

namespace HrTests;

// Sending the salary SMS and the pay slip mails from "Format 3" on the rows of data_sms.sql (college 91).
[Collection("stack")]
public class SmsMailTests(Stack stack)
{
    [Fact]
    public async Task SendGivesEachTickedStaffTheNetSalarySmsAndAMailWithThePaySlip()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", "91"));
        await b.GoFormat3("SMD1", "SMC1", "11", "2019", ("chksms", "on"), ("chkEmail", "on")); // Chemistry, Regular
        // Column 1 of a row is its tick box, posted as "on"; rows 1 and 3 stay unticked.
        await b.Post("btnsendsms", ("fpsalary$r2c1", "on"), ("fpsalary$r4c1", "on")); // Kavya S, Mohan V

        Assert.Equal("SMS and Mail has been Sent Successfully!", b.Doc.GetElementById("ctl00_MainContent_lblsavealert")!.TextContent.Trim());
        // Keying the logged messages by number lets each staff's text be looked up; ToDictionary
        // throws if one number received two messages.
        var sms = (await new HttpClient().GetStringAsync(stack.SmsUrl + "messages")).Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => JsonDocument.Parse(l).RootElement).ToDictionary(m => m.GetProperty("number").GetString()!, m => m.GetProperty("text").GetString());
        // The expected text has two spaces before "has been credited", and it ends with the
        // college's sign-off after the hyphen.
        Assert.Equal("Your Net Salary of Rs.30500 for the month of November 2019  has been credited to your S.B.account.-SC", sms["9000000001"]);
        Assert.Equal("Your Net Salary of Rs.18250 for the month of November 2019  has been credited to your S.B.account.-SC", sms["9000000002"]);
        // Each file under "new" holds one whole mail, headers and encoded attachment included.
        var mails = Directory.GetFiles(Path.Combine(stack.MailDir, "new")).Select(File.ReadAllText).ToList();
        foreach (var (to, net, slip) in new[] { ("kavya@college91.test", "30500", "Kavya SSMS1"), ("mohan@college91.test", "18250", "Mohan VSMS2") })
        {
            // Assert.Single fails if there is no mail to that address, and also if there is more
            // than one.
            var mail = Assert.Single(mails, m => m.Contains("To: " + to));
            Assert.Contains("Subject: Salary", mail);
            Assert.Contains("Your Net Salary of Rs." + net + " for the month of November 2019", mail);
            // The expected attachment name joins the tuple's name and code with today's date as
            // ddMMyyyy, so it is built when the test runs.
            Assert.Contains("name=\"" + slip + DateTime.Now.ToString("ddMMyyyy") + ".pdf\"", mail);
            Assert.Contains("JVBERi0", mail); // the attachment begins with "%PDF-"
        }
    }

    // Sent for December, a month with no pay row for Mani K (college 210, acronym "K&M"), with e-mail ticked too.
    [Fact]
    public async Task SmsForAMonthWithoutPayGivesThatStaffNoOtherNetSalaryAndSaysItWasSent()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", "210"));
        await b.GoFormat3("KMD1", "KMC1", "11", "2019", ("chksms", "on"), ("chkEmail", "on"));
        // Posting cblmonth as 12 along with the send makes it a December send, although Format 3
        // was opened for November.
        await b.Post("btnsendsms", ("fpsalary$r2c1", "on"), ("fpsalary$r4c1", "on"), ("cblmonth", "12")); // Kala M, Mani K

        // The message is not the first test's "SMS and Mail" text, even though e-mail is ticked
        // here too.
        Assert.Equal("Message has been sent Successfully!", b.Doc.GetElementById("ctl00_MainContent_lblsavealert")!.TextContent.Trim());
        // Single picks only this staff's number and throws if that number has no logged message or
        // more than one.
        var sms = (await new HttpClient().GetStringAsync(stack.SmsUrl + "messages")).Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(l => JsonDocument.Parse(l).RootElement).Single(m => m.GetProperty("number").GetString() == "9000021002");
        // The amount comes out as Rs.0 for the month without a pay row, and the acronym K&M
        // appears unescaped.
        Assert.Equal("Your Net Salary of Rs.0 for the month of December 2019  has been credited to your S.B.account.-K&M", sms.GetProperty("text").GetString());
    }
}
