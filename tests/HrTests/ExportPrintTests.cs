/*
 * Builds the May 2024 statement in Format 1 for each test, then presses Excel or a print button on
 * it and checks the downloaded workbook's parts or the print block the page renders.
 */
using System.IO.Compression;
using Xunit;

namespace HrTests;

// Excel export and the two print buttons on the Format 1 statement of May 2024 (data_export.sql).
[Collection("stack")]
public class ExportPrintTests(Stack stack)
{
    async Task<Browser> Statement()
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx");
        // Each tick is its own postback, as the page's AutoPostBack boxes do, before GO asks for
        // Format 1 in the same post.
        await b.PostBack("cbldepttype$0", ("cbldepttype$0", "on"));
        await b.PostBack("cblcategory$0", ("cblcategory$0", "on"));
        await b.Post("btngo", ("cblmonth", "5"), ("ddlyear2", "2024"), ("ddlreport", "Format 1"));
        return b;
    }

    static string Part(ZipArchive zip, string name) => new StreamReader(zip.GetEntry(name)!.Open()).ReadToEnd();

    [Fact]
    public async Task ExcelSendsWorkbookOfTheStatement()
    {
        var b = await Statement();
        await b.Post("btnexcel", ("txtexcel", "May Salary"));
        // A zip's end record is 22 bytes when it has no comment, so these four bytes are its
        // signature only if the body ends with the archive and nothing after it.
        Assert.Equal("PK\x05\x06"u8.ToArray(), b.Body[^22..^18]); // the zip's end record closes the download
        using var zip = new ZipArchive(new MemoryStream(b.Body));
        Assert.Contains("name=\"May Salary\"", Part(zip, "xl/workbook.xml"));
        var strings = Part(zip, "xl/sharedStrings.xml");
        // Cell texts sit in sharedStrings.xml as <t> elements, so each header, name, code and
        // amount is matched between its tags.
        foreach (var cell in new[] { "Staff Name", "Net Pay", "Anand Kumar", "S001", "28200" })
            Assert.Contains($">{cell}</t>", strings);
    }

    [Fact]
    public async Task ExcelWithBlankNameAsksForIt()
    {
        var b = await Statement();
        // A name of only a space counts as blank.
        await b.Post("btnexcel", ("txtexcel", " "));
        Assert.Equal("Please Enter Your Report Name", b.Doc.GetElementById("ctl00_MainContent_lblnorec")!.TextContent);
    }

    [Theory]
    [InlineData("btnprintmaster", "GridPrintmaster")]
    [InlineData("Button3", "Printcontrol")]
    public async Task PrintShowsStatementUnderItsHeading(string button, string control)
    {
        var b = await Statement();
        await b.Post(button);
        var print = b.Doc.GetElementById($"ctl00_MainContent_{control}_print")!;
        Assert.Equal(["Overall Monthly Salary Report", "Year / Month : 2024 / May"], print.Children.Where(e => e.LocalName == "div").Select(e => e.TextContent));
        Assert.Contains(print.QuerySelectorAll("td"), td => td.TextContent == "Anand Kumar");
        Assert.Contains("window.print()", b.Doc.Body!.InnerHtml);
    }
}
