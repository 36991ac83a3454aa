using Xunit;

namespace HrTests;

// The salary statement "Format 3", the pay bill, on the rows of data_format3.sql (November 2019).
[Collection("stack")]
public class SalaryFormat3Tests(Stack stack)
{
    [Fact]
    public async Task GoWithFormat3ShowsThePayBillOfTheMonthForTheChosenDepartment()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx");
        await b.GoFormat3("F3D1", "F3C1", "11", "2019"); // Mathematics, Regular

        var rows = b.Rows("fpsalary");
        // Two header rows, the select-all pair, two rows a staff member of Mathematics paid in November, TOTAL.
        Assert.Equal(9, rows.Count);
        Assert.Equal("1||F3S1|Professor|Anitha R|MAT|1001|State Bank|Teaching|01/06/2015|1|30|30000.00|5000.00|3000.00|2000.00|40000.00|1800.00|200.00|2000.00|38000.00|", rows[4]);
        Assert.Equal("Mathematics|PROF|PF001|U001|12/11/2019", rows[5]);
        Assert.StartsWith("2||F3S2|Lecturer|Bala K|MAT|", rows[6]);
        Assert.Equal("TOTAL|50000.00|5000.00|5000.00|3500.00|63500.00|3000.00|200.00|3200.00|60300.00|", rows[8]);
    }
}
