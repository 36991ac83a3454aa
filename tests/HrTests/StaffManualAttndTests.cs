/*
 * The tests drive the manual attendance page for June 2024. June2024 signs in for college 51,
 * posts back the year and then the month, and presses Go with any extra fields, returning the
 * browser on the result. Cell reads one grid input and Text reads an element's text. The tests
 * cover the listing, saving a cell and its effect on the salary page's LOP dates, the loss-of-pay
 * filter, the code and name look-ups, the script look-up service and the missing-date message.
 */
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// The staff manual attendance page on the rows of data_attendance.sql (college 51, June 2024).
[Collection("stack")]
public class StaffManualAttndTests(Stack stack)
{
    async Task<Browser> June2024(params (string name, string value)[] fields)
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/Staff_ManualAttnd.aspx", ("collegecode", "51"));
        // The year and the month are each posted back on their own, year first, before Go is
        // pressed.
        await b.PostBack("ddlyear", ("ddlyear", "2024"));
        await b.PostBack("ddlmon", ("ddlmon", "6"));
        await b.Post("btn_go", fields);
        return b;
    }

    /// <summary>
    /// The grid's inputs are named FpSpread$r{row}c{col}, so Cell(b, 1, 4) reads row 1, column 4,
    /// which is 1 June.
    /// </summary>
    static string Cell(Browser b, int row, int col) => ((IHtmlInputElement)b.Field($"FpSpread$r{row}c{col}")).Value;

    /// <summary>
    /// An element that is not there reads as "", so asserting on it gives a mismatch instead of a
    /// null exception.
    /// </summary>
    static string Text(Browser b, string id) => b.Doc.GetElementById("ctl00_MainContent_" + id)?.TextContent ?? "";

    [Fact]
    public async Task GoListsTheStaffWithTheirAttendanceOfTheMonth()
    {
        var b = await June2024();
        Assert.Equal("No of Days : 30", Text(b, "lbldayscount"));
        // Row 1 is Ravi N (MA01); day d is column 3 + d.
        Assert.Contains("Ravi N", Text(b, "FpSpread"));
        // Range(4, 5) gives columns 4 to 8, which are days 1 to 5; the fifth day has no entry.
        Assert.Equal(["P-P", "A-P", "LOP-LOP", "CL-CL", ""], Enumerable.Range(4, 5).Select(c => Cell(b, 1, c)));
        // The first two rows are skipped, and the third '|'-separated field of each remaining row
        // is the staff code.
        Assert.Equal(["MA01", "MA02", "MA03"], b.Rows("FpSpread").Skip(2).Select(r => r.Split('|')[2])); // each once
    }

    [Fact]
    public async Task SaveStoresTheCellsAndTheSalaryLopDatesFollow()
    {
        var b = await June2024();
        // Column 15 is day 12, because 3 + 12 = 15.
        await b.Post("btnsave", ("FpSpread$r2c15", "a")); // Sita L (MA02), 12 June
        Assert.Equal("Saved Successfully", Text(b, "lblalerterr"));
        await b.Post("btnerrclose");
        // Pressing Go again after closing the alert reloads the grid, so "A-A" shows the stored
        // value rather than the typed "a".
        await b.Post("btn_go");
        Assert.Equal("A-A", Cell(b, 2, 15));

        await b.Get("HRMOD/salary1.aspx");
        // Format 3 is opened here with no SMS or e-mail boxes ticked.
        await b.GoFormat3("MAD1", "MAC1", "6", "2024");
        // Sita's second row: Department, Desig Acronym, PF Number, UAN No, LOP Date(s).
        Assert.Contains("Nursing|NRS|PF512|U512|12/6/2024", b.Rows("fpsalary"));
    }

    [Fact]
    public async Task ManualLopStaffListsOnlyTheStaffWithLossOfPay()
    {
        // With the loss-of-pay box ticked, only staff who have loss of pay should stay in the
        // grid.
        var b = await June2024(("chkmanuallop", "on"));
        Assert.Contains("Ravi N", Text(b, "FpSpread"));
        Assert.DoesNotContain("Uma P", Text(b, "FpSpread"));
    }

    [Fact]
    public async Task StaffCodeAndNameLookUpEachOther()
    {
        var b = await June2024();
        // The postback on the code box fills in the name box.
        await b.PostBack("txt_stfcode", ("txt_stfcode", "MA03"));
        Assert.Equal("Uma P", ((IHtmlInputElement)b.Field("txt_stfname")).Value);
        // Go after the look-up lists only the looked-up staff.
        await b.Post("btn_go");
        Assert.Contains("Uma P", Text(b, "FpSpread"));
        Assert.DoesNotContain("Ravi N", Text(b, "FpSpread"));
        await b.PostBack("txt_stfname", ("txt_stfname", "Sita L"));
        Assert.Equal("MA02", ((IHtmlInputElement)b.Field("txt_stfcode")).Value);
    }

    // The staff code box's look-up: the page method its extender's script names, called as the script calls it.
    [Fact]
    public async Task StaffCodeLookUpOffersTheCollegesCodesThatBeginWithTheTypedText()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/Staff_ManualAttnd.aspx", ("collegecode", "51"));
        // The regex takes the quoted service path ending in /GetStaffCode and the first count that
        // follows it in the page's script.
        var call = Regex.Match(Encoding.UTF8.GetString(b.Body), @"'([^']*/GetStaffCode)'.*?count:(\d+)");
        // The reply wraps the codes in "d"; with the script's own count all three codes come back,
        // and a count of 1 cuts the list to the first.
        Assert.Equal("{\"d\":[\"MA01\",\"MA02\",\"MA03\"]}", await b.PostJson(call.Groups[1].Value, $"{{\"prefixText\":\"MA\",\"count\":{call.Groups[2].Value}}}"));
        Assert.Equal("{\"d\":[\"MA01\"]}", await b.PostJson(call.Groups[1].Value, "{\"prefixText\":\"MA\",\"count\":1}"));
    }

    [Fact]
    public async Task GoWithoutDatesShowsTheMessage()
    {
        // Posting an empty from-date clears the date the form would otherwise send.
        var b = await June2024(("txtfrmdate", ""));
        Assert.Equal("Please Select From Date and To Date", Text(b, "lblalerterr"));
        Assert.Null(b.Doc.GetElementById("ctl00_MainContent_FpSpread"));
        await b.Post("btnerrclose");
        // After the alert is closed, its label is no longer rendered at all.
        Assert.Null(b.Doc.GetElementById("ctl00_MainContent_lblalerterr"));
    }
}
