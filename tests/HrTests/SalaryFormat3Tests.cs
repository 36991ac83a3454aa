using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// The salary statement "Format 3", the pay bill, on the rows of data_format3.sql (November 2019).
[Collection("stack")]
public class SalaryFormat3Tests(Stack stack)
{
    [Fact]
    public async Task GoWithFormat3ShowsThePayBillOfTheMonthForTheChosenDepartment()
    {
        var b = new Browser(stack.Url);
        await b.Get("Default.aspx");
        await b.Post("btnLogin");
        await b.Get("HRMOD/salary1.aspx");
        await b.PostBack("ddlreport", ("ddlreport", "Format 3"));
        foreach (var value in new[] { "F3D1", "F3C1" }) // Mathematics, Regular
            ((IHtmlInputElement)b.Doc.QuerySelector($"input[type=checkbox][value='{value}']")!).IsChecked = true;
        await b.Post("btngo", ("cblmonth", "11"), ("ddlyear2", "2019"), ("tbseattype", "Department(1)"), ("tbblood", "Category(1)"));

        var rows = b.Doc.QuerySelectorAll("#ctl00_MainContent_fpsalary tr")
            .Select(r => string.Join("|", r.Children.Select(c => c.TextContent.Trim()))).ToList();
        // Two header rows, the select-all pair, two rows a staff member of Mathematics paid in November, TOTAL.
        Assert.Equal(9, rows.Count);
        Assert.Equal("1||F3S1|Professor|Anitha R|MAT|1001|State Bank|Teaching|01/06/2015|1|30|30000.00|5000.00|3000.00|2000.00|40000.00|1800.00|200.00|2000.00|38000.00|", rows[4]);
        Assert.Equal("Mathematics|PROF|PF001|U001|12/11/2019", rows[5]);
        Assert.StartsWith("2||F3S2|Lecturer|Bala K|MAT|", rows[6]);
        Assert.Equal("TOTAL|50000.00|5000.00|5000.00|3500.00|63500.00|3000.00|200.00|3200.00|60300.00|", rows[8]);
    }
}
