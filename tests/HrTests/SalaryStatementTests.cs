using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// The salary statement of June 2023 (GO) in Format 1, Format 2, Format 4 and Department Wise, on the rows of
// data_statement.sql (college 7): the amounts, totals, carry-over rows, amount in words, the allowance and deduction
// columns, LOP from the attendance cells, and the page's messages for a missing year, department or category.
// College 230 has the pay month October 2023, running from 26 September to 25 October.
[Collection("stack")]
public class SalaryStatementTests(Stack stack)
{
    Task<Browser> Open(string college) => Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", college));

    // GO for June 2023 with every department and category ticked; the grid's rows, cells joined by "|".
    async Task<List<string>> Go(string format, params (string, string)[] fields)
    {
        var b = await Open("7");
        await b.PostBack("chkselect", ("chkselect", "on"));
        await b.PostBack("chkcategory", ("chkcategory", "on"));
        await b.Post("btngo", [("cblmonth", "6"), ("ddlyear2", "2023"), ("ddlreport", format), .. fields]);
        return b.Rows("fpsalary");
    }

    // GO for October 2023 in college 230 on one department, ticked by its code, and every category.
    async Task<List<string>> Go230(string format, string dept, string user = "230", params (string, string)[] fields)
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", "230"), ("usercode", user));
        await b.PostBack("chkcategory", ("chkcategory", "on"));
        ((IHtmlInputElement)b.Doc.QuerySelector($"input[type=checkbox][value='{dept}']")!).IsChecked = true;
        await b.Post("btngo", [("cblmonth", "10"), ("ddlyear2", "2023"), ("ddlreport", format), ("tbseattype", "Department(1)"), .. fields]);
        return b.Rows("fpsalary");
    }

    static string Row(List<string> rows, string start) => rows.Single(r => r.StartsWith(start) || r.Contains("|" + start));

    [Fact]
    public async Task Format1ListsTheMonthsPayWithTotalAndAmountInWords()
    {
        var rows = await Go("Format 1");
        Assert.Equal(10, rows.Count); // two header rows, select-all, four staff, C/O, Total, words
        Assert.Contains("|Arun V|STA1|Professor|Botany|BOT|PROF|", rows[3]);
        Assert.Contains("|30000|30000|3200|3200|2000|500|37700|37700|U701|0|PF701|1800|200|1000||0|0|0|0|3000|7700001|34700|", rows[3]);
        Assert.Equal(["Arun V", "Banu K", "Charles D", "Divya S"], rows.Skip(3).Take(4).Select(r => r.Split('|')[2]));
        Assert.Contains("|9200|9200|5700|1000|107900|107900||-||5400|700|1500|-|-|-|-|-|7600||100300|", Row(rows, "Total|"));
        Assert.Equal("Total Amount : One Lakh Three Hundred", rows[9]);
    }

    // Nila repays 500 of her advance of 5000 this month; Navin, listed after her, repays nothing of his 3000.
    [Fact]
    public async Task Format1AdvanceBalanceTakesOffTheStaffsOwnRepaymentOnly()
    {
        var rows = await Go230("Format 1", "MD2");
        Assert.Contains("|5000|0|500|4500|1400|", Row(rows, "Nila"));
        Assert.Contains("|3000|0||3000|720|", Row(rows, "Navin"));
    }

    // Of the optional columns after Net Pay only Gratuity is ticked: Total Ded is totalled all the same.
    [Fact]
    public async Task Format1TotalsTheDeductionsWhicheverColumnsFollowNetPay()
    {
        var rows = await Go230("Format 1", "MD2", "231", ("cblsearch$42", ""), ("cblsearch$43", ""), ("cblsearch$46", ""));
        Assert.Contains("|2120||27580|", Row(rows, "Total|"));
    }

    [Fact]
    public async Task Format2ShowsTwoRowsAStaffMemberAndTheTotal()
    {
        var rows = await Go("Format 2");
        Assert.Equal("1||Arun V , BOT , PROF-   Pay @30000+2000+3200+2000+0+500,   PLLP:0.0 ,CLLP:1.5|||||30000.00|3200|500|37700|1800|1000|3000|34700.00|", rows[5]);
        Assert.Equal("Teaching|01/06/2010|1.5|5/6/2023,6/6/2023|2000.00|2000||200|", rows[6]);
        Assert.Equal("TOTAL|90000|9200|1000|107900|5400|1500|7600|100300|", rows[^2]);
        Assert.Equal("2000|5700|||700||||", rows[^1]);
    }

    // User 210 keeps one allowance a staff type (DA for teaching, HRA for non teaching): the pay lists only that one.
    [Fact]
    public async Task Format2ListsOnlyTheUsersStaffTypeAllowance()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", "7"), ("usercode", "210"));
        await b.PostBack("chkselect", ("chkselect", "on"));
        await b.PostBack("chkcategory", ("chkcategory", "on"));
        await b.Post("btngo", ("cblmonth", "6"), ("ddlyear2", "2023"), ("ddlreport", "Format 2"));
        var rows = b.Rows("fpsalary");
        Assert.StartsWith("1||Arun V , BOT , PROF-   Pay @30000+2000+3200,", rows[5]);
        Assert.Contains(rows, r => r.Contains("|Banu K , BOT , CLK-   Pay @15000+0+1000,"));
    }

    [Fact]
    public async Task Format4ShowsOneRowAStaffMemberWithGradePayCountedOnce()
    {
        var rows = await Go("Format 4");
        Assert.Equal(5, rows.Count);
        Assert.Equal("1|Arun V|STA1|7700001|Botany|BOT|Professor|PROF|30000|2000.00|32000|3200|780|35200|2000|500|37700|780|1020|1800|200|1000|3000|34700", rows[1]);
        Assert.Equal("4|Divya S|STA4|7700004|Zoology|ZOO|Professor|PROF|20000|0.00|20000|2000|780|22000|1200||23200|780|420|1200|200|500|1900|21300", rows[4]);
    }

    [Fact]
    public async Task DepartmentWiseGroupsByDepartmentDesignationAndPfWithTotals()
    {
        var rows = await Go("Department Wise");
        Assert.Equal(["Botany-Clerk-With PF", "Total", "Botany-Professor-With PF", "Total", "Department Total", "Zoology-Professor-With PF",
            "Total", "Department Total", "Grand Total"], rows[2..^1].Select(r => r.Split('|')[0]).Where(c => !char.IsDigit(c[0])));
        Assert.EndsWith("|4200|500|1000|5700||79000|-||", rows[9]);
        Assert.EndsWith("|1200|200|500|1900||21300|-||", rows[13]);
        Assert.Contains("|107900|107900|-||5400|700|1500|7600||100300|", rows[14]);
        Assert.Equal(("3200", "9200"), (rows[6].Split('|')[20], rows[14].Split('|')[9])); // DA paid: Arun's, the grand total
        Assert.Equal("ONE LAKH THREE HUNDRED", rows[^1]);
    }

    // CCA and LIC unticked: their columns go; the others take the amounts from monthlypay's encoded strings, the
    // actual DA from stafftrans's (10% of basic plus grade pay for Arun, of basic alone for Banu).
    [Theory]
    [InlineData("Format 1", "DA|HRA|DA|HRA|PF|PT|", "Arun V", "|3200|2000|3200|2000|37700|37700|U701|0|PF701|1800|200||")]
    [InlineData("Format 1", "DA|HRA|DA|HRA|PF|PT|", "Banu K", "|1500|1000|1500|1000|17500|17500|U702|0|PF702|900|100||")]
    [InlineData("Format 2", "|Grade Pay|DA|PF", "Arun V", "|30000.00|3200|37700|1800|3000|34700.00|")]
    [InlineData("Format 4", "S.No|Staff Name|Staff Code|SB NO|Dept|Dept Acronym|Designation|Design Acronym|Basic Pay|Grade Pay|Pay + GP|DA|PFSAL|TOT 1|HRA|TOT 2|FPF|Difference|PF|PT|TOT 3|Net Salary",
        "Arun V", "|3200|780|35200|2000|37200|780|1020|1800|200|2000|35200")]
    [InlineData("Department Wise", "DA|HRA|PF|PT|", "Arun V", "|2000|37700|37700.00|0.00|PF701|1800|200|3000.00|")]
    public async Task AllowanceAndDeductionColumnsFollowTheEncodedStringsAndTheTickedChoices(string format, string header, string staff, string amounts)
    {
        var rows = await Go(format, ("cblallowance$2", ""), ("cbldeduction$2", ""), ("chkactual", "on"));
        Assert.Contains(rows, r => r.StartsWith(header));
        Assert.Contains(amounts, Row(rows, staff));
    }

    // PF unticked: PT and LIC head the one deduction column and take Arun's amounts.
    [Fact]
    public async Task Format2HeadsTheTickedDeductionsWhenTheFirstIsUnticked()
    {
        var rows = await Go("Format 2", ("cbldeduction$0", ""));
        Assert.Equal(["|Grade Pay|DA|CCA|PT", "Category|HRA|LIC"], rows[1..3]);
        Assert.EndsWith("|37700|200|3000|34700.00|", Row(rows, "Arun V"));
    }

    // In college 230 Pavi's stafftrans lists DA twice and HRA at a rate range, Zara has no basic salary and Mala
    // has the SPL incentive (an allowance that incentives_master flags 1).
    [Theory]
    [InlineData("Format 1", "MD3", "Pavi", "|25000|25000|2500|2500|1500||29000|29000|")]
    [InlineData("Format 2", "MD3", "Pavi", "Pay @25000+0+2500+1500+0+0,")]
    [InlineData("Format 1", "MD4", "Zara", "|0|0|||8000||8000|8000|")]
    [InlineData("Format 4", "MD4", "Zara", "|LEC|0|0.00|0|")]
    [InlineData("Department Wise", "MD1", "Mala", "|1200.00|700|230001|")]
    public async Task StaffRowsShowTheirPayWhateverTheirListsOrBasic(string format, string dept, string staff, string amounts)
    {
        Assert.Contains(amounts, Row(await Go230(format, dept), staff));
    }

    // Arun: 5 June absent all day, 6 June in the forenoon; Banu: casual leave (a 'comp' leave category) on 12 June.
    [Theory]
    [InlineData("Format 1", "Arun V", "|30|1.5|0|1.5|5/6/2023,6/6/2023|")]
    [InlineData("Format 1", "Banu K", "|30|0|0|0|12/6/2023|")]
    [InlineData("Format 2", "Non Teaching|01/07/2015", "|0|12/6/2023|")]
    [InlineData("Department Wise", "Arun V", "|30|1.5|5,6|")]
    [InlineData("Department Wise", "Banu K", "|30|0||")]
    public async Task LopDaysAndDatesComeFromTheAttendanceCells(string format, string staff, string lop)
    {
        Assert.Contains(lop, Row(await Go(format), staff));
    }

    // College 230's October pay runs over two months: Mala was absent on 28 September and the forenoon of 3 October.
    [Theory]
    [InlineData("Format 1", "Mala", "|30|1.5|0|1.5|0.5|28/9/2023,3/10/2023|")]
    [InlineData("Format 2", "Teaching|01/06/2020", "|1.5|1.0|0.5|28/9/2023,3/10/2023|")]
    [InlineData("Department Wise", "Mala", "|Teaching|01/06/2020|30|1.5|1|0.5|28,3|")]
    public async Task LopOfATwoMonthPayPeriodComesFromBothMonths(string format, string staff, string lop)
    {
        Assert.Contains(lop, Row(await Go230(format, "MD1"), staff));
    }

    // Two staff a page: C/O holds the page's total net pay, B/F the total so far; unticked, only the closing rows.
    // With 0 staff a page, all go on one page.
    [Theory]
    [InlineData("Format 1", "2", "on", "C/O 51200,B/F 51200,C/O 49100,Total 100300")]
    [InlineData("Format 1", "2", "", "C/O 100300,Total 100300")]
    [InlineData("Format 2", "2", "on", "C/O 51200,B/F 51200,C/O 49100,TOTAL 100300")]
    [InlineData("Format 1", "0", "on", "C/O 100300,Total 100300")]
    [InlineData("Format 2", "0", "on", "C/O 100300,TOTAL 100300")]
    public async Task CarryOverRowsComeEveryNStaff(string format, string staff, string includeCarry, string expected)
    {
        var rows = await Go(format, ("txt_staff", staff), ("cbkincludeCarryTot", includeCarry));
        var carry = rows.Where(r => r.Split('|')[0] is "C/O" or "B/F" or "Total" or "TOTAL").ToList();
        Assert.Equal(expected.Split(',').Select(e => e.Split(' ')[0]), carry.Select(r => r.Split('|')[0]));
        Assert.All(carry.Zip(expected.Split(',')), p => Assert.Contains("|" + p.Second.Split(' ')[1] + "|", p.First));
    }

    [Theory]
    [InlineData("77", false, false, "Please Select Hr Year")]
    [InlineData("7", false, false, "Please Select Department")]
    [InlineData("7", true, false, "Please Select Category")]
    public async Task GoWithoutYearDepartmentOrCategoryAnswersWithThePagesMessage(string college, bool dept, bool category, string message)
    {
        var b = await Open(college);
        if (dept) await b.PostBack("chkselect", ("chkselect", "on"));
        if (category) await b.PostBack("chkcategory", ("chkcategory", "on"));
        await b.Post("btngo", ("cblmonth", "6"));
        Assert.Contains($"alert(\"{message}\")", System.Text.Encoding.UTF8.GetString(b.Body));
        Assert.Null(b.Doc.GetElementById("ctl00_MainContent_fpsalary"));
    }
}
