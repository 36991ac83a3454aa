/*
 * Drives the compensation leave page through Browser. Open ticks colleges in the page and posts
 * back so the server rebuilds its lists, and OpenForLecturers narrows the staff to the two
 * Lecturers. Each test then runs GO or Save over a date range and reads the grid or the alert
 * label, and Save's results are read back with a fresh sign-in.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// The compensation leave setting page on the rows of data_compleave.sql (college 61, March 2024).
[Collection("stack")]
public class CompensationLeaveTests(Stack stack)
{
    // Signed in, with only the given colleges ticked.
    async Task<Browser> Open(params string[] colleges)
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/CompensationLeaveSetting.aspx");
        // The ticks are set in the document only; the postback below sends them as the form holds
        // them, since it passes no fields of its own.
        foreach (var c in b.Doc.QuerySelectorAll<IHtmlInputElement>("input[name*='$cbl_clg$']"))
            c.IsChecked = colleges.Contains(c.Value);
        await b.PostBack("cbl_clg$0");
        return b;
    }

    // Only college 61 ticked and only the Lecturers (CL01, CL02) among its staff.
    async Task<Browser> OpenForLecturers()
    {
        var b = await Open("61");
        // Unticking Professor leaves the two Lecturers, and the staff box counts them: 2.
        await b.PostBack("cbl_desig$1", ("cbl_desig$1", "")); // Professor
        Assert.Equal("Staff Name(2)", b.Field("txt_staffCode").GetAttribute("value"));
        return b;
    }

    static string Alert(Browser b) => b.Doc.GetElementById("ctl00_MainContent_lblAlertMsg")!.TextContent;

    [Fact]
    public async Task GoListsTheChosenStaffWithTheirCompensationLeaveDatesInTheRange()
    {
        var b = await OpenForLecturers();
        // From 1 to 10 March CL01's date 05/03/2024 falls in the range and CL02 has none, so
        // CL02's last cell is empty.
        await b.Post("btn_go", ("txtfrom", "01/03/2024"), ("txtto", "10/03/2024"));
        var rows = b.Rows("FpSpread");
        Assert.Equal(4, rows.Count); // header, select-all row, CL01, CL02
        Assert.Equal("1||CL01|Arun K|Physics|Lecturer|05/03/2024", rows[2]);
        Assert.Equal("2||CL02|Banu S|Physics|Lecturer|", rows[3]);
    }

    [Fact]
    public async Task SaveRecordsTheCompensationLeaveDateInTheAttendanceOfTheTickedStaff()
    {
        var b = await OpenForLecturers();
        await b.Post("btn_go", ("txtfrom", "01/03/2024"), ("txtto", "31/03/2024"));
        // r1c1 and r2c1 are the tick cells of CL01 and CL02.
        await b.Post("btn_save", ("FpSpread$r1c1", "on"), ("FpSpread$r2c1", "on"), ("txt_CompDate", "20/03/2024"));
        Assert.Equal("Saved Successfully", Alert(b));

        // A new visit reads the day back from staff_attnd as the salary page does: a 'comp' leave code in the cell.
        var again = await OpenForLecturers();
        // The range starts after 5 March, so the date cell holds only the saved 20/03/2024.
        await again.Post("btn_go", ("txtfrom", "15/03/2024"), ("txtto", "31/03/2024"));
        Assert.EndsWith("|CL01|Arun K|Physics|Lecturer|20/03/2024", again.Rows("FpSpread")[2]);
        Assert.EndsWith("|CL02|Banu S|Physics|Lecturer|20/03/2024", again.Rows("FpSpread")[3]);
    }

    [Fact]
    public async Task SaveWritesNothingWhenATickedStaffMembersCollegeHasNoCompensationCategory()
    {
        var b = await Open("61", "62");
        await b.Post("btn_go", ("txtfrom", "01/04/2024"), ("txtto", "30/04/2024"));
        // One ticked staff member of college 62 is enough to stop the whole save, CL01's included.
        await b.Post("btn_save", ("FpSpread$r1c1", "on"), ("FpSpread$r4c1", "on"), ("txt_CompDate", "25/04/2024")); // CL01 (61), CL04 (62)
        Assert.Equal("No Compensation Leave Category Found", Alert(b));
        // GO again with the dates the form still holds shows that nothing was written for CL01.
        await b.Post("btn_go");
        Assert.EndsWith("|CL01|Arun K|Physics|Lecturer|", b.Rows("FpSpread")[2]); // no 25/04/2024
    }

    [Fact]
    public async Task GoWithoutAnyStaffTickedShowsTheMessage()
    {
        var b = await OpenForLecturers();
        // Both staff boxes are unticked in one postback.
        await b.PostBack("cbl_staffCode$0", ("cbl_staffCode$0", ""), ("cbl_staffCode$1", ""));
        await b.Post("btn_go");
        Assert.Equal("Please Select Staff Name", Alert(b));
        Assert.Null(b.Doc.GetElementById("ctl00_MainContent_FpSpread"));
    }
}
