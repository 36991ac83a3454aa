/*
 * Signs in as a chosen user, college and group through Open, then flips the page's filters by
 * postbacks and reads back what the server renders. It checks the ticked items of check box lists,
 * the count boxes beside them, the year and bank options, and popups that vanish from the page
 * once closed. Link presses a link button by naming it in __EVENTTARGET, and the settings tests
 * sign in a second time to see that a save outlives the session.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// The salary page's filters, report format and column choice, print settings, staff-type allowance settings and
// message box, on college 41 (data_filters.sql). Each test that saves settings signs in as a user of its own.
[Collection("stack")]
public class SalaryFilterTests(Stack stack)
{
    /// <summary>
    /// The sign-in fields name the college, the user, whether the user is single, and the group
    /// code; the default is user 41 as a single user of college 41.
    /// </summary>
    Task<Browser> Open(string user = "41", string single = "True", string group = "", string college = "41") => Browser.SignIn(stack.Url,
        "HRMOD/salary1.aspx", ("collegecode", college), ("usercode", user), ("single_user", single), ("group_code", group));

    // A link button posts back with its name in __EVENTTARGET.
    static Task Link(Browser b, string id) => b.Post(null, ("__EVENTTARGET", "ctl00$MainContent$" + id), ("__EVENTARGUMENT", ""));

    /// <summary>
    /// Null when the page did not render the element, which is how the closed popups are checked.
    /// </summary>
    static IHtmlElement? Shown(Browser b, string id) => (IHtmlElement?)b.Doc.GetElementById("ctl00_MainContent_" + id);

    /// <summary>
    /// Reads a text area's value, or else a text box's value.
    /// </summary>
    static string Text(Browser b, string id) => Shown(b, id) is IHtmlTextAreaElement t ? t.Value : ((IHtmlInputElement)Shown(b, id)!).Value;

    /// <summary>
    /// Each input of a check box list is followed by its label, whose text is the item's name.
    /// </summary>
    static string[] Items(Browser b, string id, string select = "input") =>
        b.Doc.QuerySelectorAll($"#ctl00_MainContent_{id} {select}").Select(i => i.NextElementSibling!.TextContent).ToArray();

    static string[] Ticked(Browser b, string id) => Items(b, id, "input:checked");

    static string[] Options(Browser b, string id) => b.Doc.QuerySelectorAll($"#ctl00_MainContent_{id} option").Select(o => o.TextContent).ToArray();

    [Fact]
    public async Task FiltersListTheCollegesChoicesAndCountTheTicks()
    {
        var b = await Open();
        Assert.Equal(["Teaching Staff", "Office Staff"], Items(b, "cblcategory"));
        Assert.Equal(["Clerk", "Professor"], Ticked(b, "cbl_Designation"));
        Assert.Equal(["Non Teaching", "Teaching"], Ticked(b, "cblstafftype"));
        Assert.Equal(["DA", "HRA", "CCA"], Ticked(b, "cblallowance"));
        Assert.Equal(["PF", "PT"], Ticked(b, "cbldeduction"));
        Assert.Equal(["Designation(2)", "Staff Type(2)", "Allowance(3)", "Deduction(2)"],
            new[] { "txt_designation", "txt_stafftype", "txtallowance", "txtdeduction" }.Select(t => Text(b, t)));
        Assert.Equal(["2022", "2023"], Options(b, "ddlyear2"));
        Assert.Equal(["Select", "City Bank", "State Bank"], Options(b, "ddl_colbank"));

        // chkselect ticks every department, so the box counts both: Department(2).
        await b.PostBack("chkselect", ("chkselect", "on"));
        Assert.Equal(("Department(2)", 2), (Text(b, "tbseattype"), Ticked(b, "cbldepttype").Length));
        // Unticking the second department drops the count to Department(1).
        await b.PostBack("cbldepttype$1", ("cbldepttype$1", ""));
        Assert.Equal("Department(1)", Text(b, "tbseattype"));
        await b.PostBack("chkcategory", ("chkcategory", "on"));
        await b.PostBack("cblcategory$0", ("cblcategory$0", ""));
        Assert.Equal("Category(1)", Text(b, "tbblood"));
        Assert.Equal(["Office Staff"], Ticked(b, "cblcategory"));
        // Unticking the select-all box of designations clears every tick, and the box falls back
        // to ---Select---.
        await b.PostBack("cb_Designation", ("cb_Designation", ""));
        Assert.Equal("---Select---", Text(b, "txt_designation"));
        Assert.Empty(Ticked(b, "cbl_Designation"));
        // One staff type and CCA, the third allowance, are unticked; unticking chkdeduc clears all
        // deductions.
        await b.PostBack("cblstafftype$0", ("cblstafftype$0", ""));
        await b.PostBack("cblallowance$2", ("cblallowance$2", ""));
        await b.PostBack("chkdeduc", ("chkdeduc", ""));
        Assert.Equal(["Staff Type(1)", "Allowance(2)", "---Select---"], new[] { "txt_stafftype", "txtallowance", "txtdeduction" }.Select(t => Text(b, t)));
    }

    // A single user sees the departments of the college that he has rights to; a group user those of his first group.
    [Theory]
    [InlineData("True", "", new[] { "Botany", "Zoology" })]
    [InlineData("False", "41;7", new[] { "Zoology" })]
    public async Task DepartmentsAreTheUsersOwn(string single, string group, string[] departments)
    {
        var b = await Open(single: single, group: group);
        Assert.Equal(departments, Items(b, "cbldepttype"));
    }

    [Fact]
    public async Task CollegeWithoutPayMonthsAsksForTheYear()
    {
        // College 43 has no pay months, so the year list is empty and the page alerts for the
        // year.
        var b = await Open(college: "43");
        Assert.Empty(Options(b, "ddlyear2"));
        Assert.Contains("alert(\"Please Choose Hryear\")", b.Doc.Body!.InnerHtml);
    }

    // The ticked columns are saved for the user and the report format at GO and shown again for that format.
    [Fact]
    public async Task ColumnChoiceIsKeptPerUserAndFormat()
    {
        string[] Columns(Browser b) => b.Doc.QuerySelectorAll<IHtmlInputElement>("#ctl00_MainContent_cblsearch input:checked").Select(i => i.Value).ToArray();
        async Task Choose(Browser b, string column)
        {
            // Opening the column list shows no column ticked, so the one ticked next is the whole
            // choice.
            await Link(b, "lnk_columnorder");
            Assert.Empty(Columns(b));
            await b.PostBack("cblsearch$" + column, ("cblsearch$" + column, "on"));
            // GO saves the choice for this user and the format shown.
            await b.Post("btngo");
        }
        var b = await Open("412");
        // User 412 starts with all 47 columns ticked.
        Assert.Equal(47, Columns(b).Length);
        await Choose(b, "2");
        // Format 2 has no choice of its own yet, so all 47 are ticked again.
        await b.PostBack("ddlreport", ("ddlreport", "Format 2"));
        Assert.Equal(47, Columns(b).Length);
        await Choose(b, "30");
        await b.PostBack("ddlreport", ("ddlreport", "Format 1"));
        Assert.Equal(["2"], Columns(b));

        // A fresh sign-in reads the saved choices back: column 2 for Format 1 and column 30 for
        // Format 2, while user 413 still has all 47.
        b = await Open("412");
        Assert.Equal(["2"], Columns(b));
        await b.PostBack("ddlreport", ("ddlreport", "Format 2"));
        Assert.Equal(["30"], Columns(b));
        Assert.Equal(47, Columns(await Open("413")).Length);
    }

    [Fact]
    public async Task PrintSettingsAreSavedAndShownAgain()
    {
        var b = await Open("414");
        await Link(b, "lnk_btn_print");
        // Before any save, both print texts are empty.
        Assert.Equal(("", ""), (Text(b, "txt_print"), Text(b, "txt_certificate")));
        await b.Post("btn_printSave", ("txt_print", "Principal"), ("txt_certificate", "This is to certify that"));
        Assert.Equal("Saved Successfully!", Shown(b, "lblsavealert")!.TextContent);
        Assert.Null(Shown(b, "printpopup"));

        // A new sign-in shows the saved texts, and the exit button closes the popup.
        b = await Open("414");
        await Link(b, "lnk_btn_print");
        Assert.Equal(("Principal", "This is to certify that"), (Text(b, "txt_print"), Text(b, "txt_certificate")));
        await b.Post("btn_printexit");
        Assert.Null(Shown(b, "printpopup"));
    }

    // A list of one allowance is saved without a comma and is shown again all the same.
    [Fact]
    public async Task StaffTypeAllowancesAreSavedAndShownAgain()
    {
        var b = await Open("415");
        await Link(b, "lnkteachnonteach");
        Assert.Equal(["DA", "HRA", "CCA"], Items(b, "cbltecall"));
        // cbtecall ticks all three teaching allowances; CCA is then unticked, and HRA alone is
        // ticked for non teaching staff.
        await b.PostBack("cbtecall", ("cbtecall", "on"));
        await b.PostBack("cbltecall$2", ("cbltecall$2", ""));
        await b.PostBack("cblnontecall$1", ("cblnontecall$1", "on"));
        Assert.Equal(("Allowance(2)", "Allowance(1)"), (Text(b, "txtteachall"), Text(b, "txtnonteachall")));
        await b.Post("btnsavestfall");
        Assert.Equal("Settings Saved Successfully!", Shown(b, "lblsavealert")!.TextContent);
        Assert.Null(Shown(b, "alertpopwindow"));

        // The fresh sign-in ticks exactly the saved lists: DA and HRA, and HRA alone.
        b = await Open("415");
        await Link(b, "lnkteachnonteach");
        Assert.Equal(["DA", "HRA"], Ticked(b, "cbltecall"));
        Assert.Equal(["HRA"], Ticked(b, "cblnontecall"));
        await b.Post("btnexitstffall");
        Assert.Null(Shown(b, "alertpopwindow"));
    }

    [Fact]
    public async Task MessageBoxCloses()
    {
        var b = await Open("416");
        await Link(b, "lnk_btn_print");
        await b.Post("btn_printSave", ("txt_print", "Bursar"));
        // Saving the print settings opens the message box; btnerrclose removes it from the page.
        Assert.NotNull(Shown(b, "img_div1"));
        await b.Post("btnerrclose");
        Assert.Null(Shown(b, "img_div1"));
    }
}
