/*
 * Runs the salary page's PDF buttons through Browser and checks their output with PdfText, which
 * pulls the shown strings out of the PDF's compressed page streams. Statement signs in to a
 * college, ticks the first department and category and presses GO for a month, so every test
 * starts from a built statement. The tick cells fpsalary$rNc1 then choose the staff: Kavitha S is
 * r1c1 in Format 1 and r2c1 in Format 3, Mohan R r4c1 in Format 3.
 */
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Html.Dom;
using AngleSharp.Io.Dom;
using Xunit;

namespace HrTests;

// The salary page's PDF jobs on the rows of data_pdf.sql (college 2, March 2021, Kavitha S and Mohan R; colleges 220
// and 221, 2022): pay slips, salary certificates and the office seal.
[Collection("stack")]
public class PdfJobsTests(Stack stack)
{
    [Fact]
    public async Task PaySlipIsOnePdfOfTheTickedStaffWithThePageOptions()
    {
        var b = await Statement("Format 3");
        // The author box is ticked by a postback of its own before txt_author is filled in with
        // the pay slip's fields.
        await b.PostBack("cbAuthor", ("cbAuthor", "on"));
        await b.Post("btnpayslip", ("fpsalary$r2c1", "on"), ("fpsalary$r4c1", "on"), ("txt_author", "Dr. A. Raman"),
            ("cbRound", "on"), ("cbdateofjoin", "on"));
        var text = PdfText(b.Body);
        foreach (var expected in new[] { "Seal College", "Pay Slip for the month of March", "Kavitha S", "Date of Join",
            "15/06/2012", "Dearness Allowance", "Provident Fund", "Rs : 27000.00", "Mohan R", "Rs : 19601.00",
            "Nineteen Thousand Six Hundred", "Dr. A. Raman" })
            Assert.Contains(expected, text);
    }

    [Fact]
    public async Task SelectAllCellTicksTheStaffRowsThatTheNextButtonReads()
    {
        var b = await Statement("Format 3");
        // A click on the select-all cell is a postback of the grid with __EVENTARGUMENT naming the
        // cell as row 0, column 1; the answer ticks the staff rows r2 and r4.
        await b.PostBack("fpsalary", ("fpsalary$r0c1", "on"), ("__EVENTARGUMENT", "Cell,0,1"));
        Assert.All(new[] { "r2c1", "r4c1" }, c => Assert.True(((IHtmlInputElement)b.Field("fpsalary$" + c)).IsChecked));
        // No ticks are sent here: the button reads the ticks the last answer left on the page.
        await b.Post("btnpayslip");
        var text = PdfText(b.Body);
        Assert.Contains("Kavitha S", text);
        Assert.Contains("Mohan R", text);
    }

    [Theory]
    [InlineData("Format 3", "salcer", "27000.00", "Twenty Seven Thousand")]
    [InlineData("Format 3", "btn_salarynew", "since 15-Jun-2012", "Twenty Seven Thousand")]
    [InlineData("Format 1", "salcer", "Dearness Allowance 2500 ")] // the Percent allowance's amount paid, not its rate
    public async Task SalaryCertificateOfTheTickedStaffCarriesThePrintSettings(string format, string button, params string[] expected)
    {
        var b = await Statement(format);
        await b.Post(button, (format == "Format 1" ? "fpsalary$r1c1" : "fpsalary$r2c1", "on"));
        var text = PdfText(b.Body);
        foreach (var s in expected.Concat(["Kavitha S", "Chemistry", "PRINCIPAL", "Certified that the above particulars are true."]))
            Assert.Contains(s, text);
        Assert.DoesNotContain("Mohan R", text);
    }

    [Fact]
    public async Task OfficeSealTakesOnlyJpegAndGoesOnThePaySlip()
    {
        var b = await Statement("Format 1");
        await Upload(b, "seal.txt", "hello"u8.ToArray());
        // Upload gives the .txt file the type text/plain, and the page answers with its format
        // message.
        Assert.Equal("File Format InCorrect!", b.Doc.QuerySelector("[id$=lblnorec]")!.TextContent);
        await Upload(b, "seal.jpg", File.ReadAllBytes(Path.Combine(stack.Root, "web/images/down.jpeg")));
        Assert.Null(b.Doc.QuerySelector("[id$=lblnorec]"));
        await b.Post("btnpayslip", ("fpsalary$r1c1", "on"));
        Assert.Contains("Kavitha S", PdfText(b.Body));
        // An image object in the raw PDF shows the uploaded seal was drawn on the pay slip.
        Assert.Contains("/Subtype/Image", Encoding.Latin1.GetString(b.Body));
    }

    [Theory]
    [InlineData("2")] // 1 to 28 February
    [InlineData("3")] // 26 March to 25 April: March's days, then April's
    [InlineData("9")] // 26 September to 25 October
    public async Task PaySlipWithDaysListsEachLeaveTakenOnceLeavingOutLA(string month)
    {
        var b = await Statement("Format 1", "220", "2022", month);
        await b.Post("btnpayslip", ("fpsalary$r1c1", "on"), ("chkdays", "on"));
        // Whatever the pay period, CL appears once and LA not at all between the leave label and
        // the absent days.
        Assert.Contains("No.of Leave Taken   : CL-1 No.of Days Absent", PdfText(b.Body));
    }

    [Fact]
    public async Task PaySlipOfStaffListingAnAllowanceTwiceIsBuilt()
    {
        var b = await Statement("Format 3", "221", "2022", "3");
        await b.Post("btnpayslip", ("fpsalary$r2c1", "on"));
        Assert.Contains("Ravi K", PdfText(b.Body));
    }

    [Theory]
    [InlineData("btnpayslip")]
    [InlineData("btn_salarynew")]
    public async Task PdfWithAPayRowLackingFiguresShowsTheErrorInstead(string button)
    {
        var b = await Statement("Format 3", "221", "2022", "3");
        await b.Post(button, ("fpsalary$r2c1", "on"), ("fpsalary$r4c1", "on"));
        // The row lacking figures stops the PDF: the body holds no PDF header, and the error label
        // shows the FormatException.
        Assert.DoesNotContain("%PDF", Encoding.Latin1.GetString(b.Body));
        Assert.Contains("FormatException", b.Doc.QuerySelector("[id$=lblnorec]")?.TextContent);
    }

    // Signs in to the college (2 by default) and shows the statement of the month (March 2021) in the given format.
    async Task<Browser> Statement(string format, string college = "2", string year = "2021", string month = "3")
    {
        var b = await Browser.SignIn(stack.Url, "HRMOD/salary1.aspx", ("collegecode", college));
        await b.PostBack("cbldepttype$0", ("cbldepttype$0", "on"));
        await b.PostBack("cblcategory$0", ("cblcategory$0", "on"));
        // Format 1 is left as the report list opens; any other format is chosen by a postback of
        // the list.
        if (format != "Format 1") await b.PostBack("ddlreport", ("ddlreport", format));
        await b.Post("btngo", ("ddlyear2", year), ("cblmonth", month));
        return b;
    }

    static Task Upload(Browser b, string name, byte[] content)
    {
        ((IHtmlInputElement)b.Field("fileuploadbrowse")).Files!.Add(new Upload(name, content));
        // btnupload submits the form with the file just added to the input's list.
        return b.Post("btnupload");
    }

    // The text the PDF's pages show: the strings of their (Flate-compressed) content streams, joined by spaces.
    static string PdfText(byte[] pdf)
    {
        var raw = Encoding.Latin1.GetString(pdf);
        var text = new StringBuilder();
        // Each match is a Flate-compressed stream; its /Length counts the stream's bytes, which
        // start right after the line break that follows the stream keyword.
        foreach (Match m in Regex.Matches(raw, @"/Length (\d+)/Filter/FlateDecode>>\s*stream\r?\n"))
        {
            // Flate data is zlib: skipping the 2-byte zlib header leaves raw deflate for
            // DeflateStream, which stops at the last block, so the checksum at the end is never
            // read.
            var data = new MemoryStream(pdf, m.Index + m.Length + 2, int.Parse(m.Groups[1].Value) - 2);
            var content = new StreamReader(new DeflateStream(data, CompressionMode.Decompress), Encoding.Latin1).ReadToEnd();
            // Only strings shown with the Tj operator are kept; a backslash escapes the next
            // character, so the pattern lets \) pass and the replace keeps the character after
            // each backslash.
            foreach (Match s in Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj"))
                text.Append(Regex.Replace(s.Groups[1].Value, @"\\(.)", "$1")).Append(' ');
        }
        return text.ToString();
    }
}

/// <summary>
/// A file held in memory: Body opens a new stream on each read, and the type is text/plain for a
/// .txt name and image/jpeg for any other.
/// </summary>
sealed class Upload(string name, byte[] content) : IFile
{
    public string Name => name;
    public DateTime LastModified => DateTime.Now;
    public int Length => content.Length;
    public bool IsClosed => false;
    public Stream Body => new MemoryStream(content);
    public string Type => name.EndsWith(".txt") ? "text/plain" : "image/jpeg";
    public IBlob Slice(int start = 0, int end = int.MaxValue, string? contentType = null) => this;
    public void Close() { }
    public void Dispose() { }
}
