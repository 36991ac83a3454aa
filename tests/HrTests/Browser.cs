using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Xunit;

namespace HrTests;

// A browser over HTTP: keeps cookies, follows redirects, and posts the page's form back with what the page holds.
public sealed class Browser(string url)
{
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new() }) { BaseAddress = new Uri(url) };
    public Uri Uri = new(url);
    public byte[] Body = [];
    public IHtmlDocument Doc = null!;

    public IHtmlFormElement Form => Doc.Forms[0];

    public Task Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    // Signs in on the sign-in stand-in with the given fields (collegecode, usercode, ...), then opens the page.
    public static async Task<Browser> SignIn(string url, string page, params (string name, string value)[] fields)
    {
        var b = new Browser(url);
        await b.Get("Default.aspx");
        await b.Post("btnLogin", fields);
        await b.Get(page);
        return b;
    }

    // GO on the salary page in "Format 3" for one department and one category, ticked by their values.
    public async Task GoFormat3(string dept, string category, string month, string year, params (string name, string value)[] fields)
    {
        await PostBack("ddlreport", ("ddlreport", "Format 3"));
        foreach (var value in new[] { dept, category })
            ((IHtmlInputElement)Doc.QuerySelector($"input[type=checkbox][value='{value}']")!).IsChecked = true;
        await Post("btngo", [("cblmonth", month), ("ddlyear2", year), ("tbseattype", "Department(1)"), ("tbblood", "Category(1)"), .. fields]);
    }

    // Posts JSON to the path as a page's script does, in this browser's session; the answer's text.
    public async Task<string> PostJson(string path, string json) =>
        await (await http.PostAsync(path, new StringContent(json, System.Text.Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync();

    // The rows of the grid with the given ID, each as its cells' texts (a text box's value) joined by "|".
    public List<string> Rows(string grid) => Doc.QuerySelectorAll($"#ctl00_MainContent_{grid} tr").Select(r => string.Join("|", r.Children.Select(c =>
        c.QuerySelector("input[type=text]") is IHtmlInputElement i ? i.Value.Trim() : c.TextContent.Trim()))).ToList();

    // Submits the form with the given fields set (a checkbox takes "on" or ""), through the named button if any.
    public Task Post(string? button, params (string name, string value)[] fields)
    {
        foreach (var (name, value) in fields) Set(name, value);
        var sub = (button == null ? Form.GetSubmission() : Form.GetSubmission((IHtmlElement)Field(button)))!;
        return Send(new HttpRequestMessage(HttpMethod.Post, sub.Target.Href)
        {
            Content = new StreamContent(sub.Body) { Headers = { { "Content-Type", sub.MimeType } } }
        });
    }

    // Posts back as an AutoPostBack control does: its name in __EVENTTARGET.
    public Task PostBack(string control, params (string name, string value)[] fields)
    {
        if (Doc.QuerySelector("[name=__EVENTTARGET]") == null)
            Form.Insert(AdjacentPosition.BeforeEnd, "<input type=hidden name=__EVENTTARGET><input type=hidden name=__EVENTARGUMENT>");
        Set("__EVENTTARGET", Field(control).GetAttribute("name")!);
        return Post(null, fields);
    }

    // A form field by its name or by the ID its name ends with.
    public IElement Field(string name) =>
        Doc.QuerySelectorAll("[name]").First(e => e.GetAttribute("name") is { } n && (n == name || n.EndsWith("$" + name)));

    void Set(string name, string value)
    {
        switch (Field(name))
        {
            case IHtmlInputElement { Type: "radio" } r:
                Doc.QuerySelectorAll<IHtmlInputElement>($"[name='{r.Name}']").First(e => e.Value == value).IsChecked = true; break;
            case IHtmlInputElement { Type: "checkbox" } c: c.IsChecked = value != ""; break;
            case IHtmlInputElement i: i.Value = value; break;
            case IHtmlSelectElement s: s.Value = value; break;
            case IHtmlTextAreaElement t: t.Value = value; break;
        }
    }

    async Task Send(HttpRequestMessage request)
    {
        var response = await http.SendAsync(request);
        Uri = response.RequestMessage!.RequestUri!;
        Body = await response.Content.ReadAsByteArrayAsync();
        var html = System.Text.Encoding.UTF8.GetString(Body);
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} {Uri}\n{html}");
        Doc = (IHtmlDocument)await BrowsingContext.New().OpenAsync(r => r.Content(html).Address(Uri));
    }
}
