/*
 * A visitor with no session who asks for the salary page lands on the sign-in page; after posting
 * the login button, the same request reaches the salary page, whose form posts back to itself and
 * lists the signed-in user's department.
 */
using Xunit;

namespace HrTests;

[Collection("stack")]
public class SignInTests(Stack stack)
{
    [Fact]
    public async Task SalaryPageSendsVisitorWithoutSessionToSignIn()
    {
        var b = new Browser(stack.Url);
        await b.Get("HRMOD/salary1.aspx");
        Assert.Equal("/Default.aspx", b.Uri.AbsolutePath);
        await b.Post("btnLogin");
        await b.Get("HRMOD/salary1.aspx");
        Assert.Equal("/HRMOD/salary1.aspx", b.Uri.AbsolutePath);
        Assert.EndsWith("salary1.aspx", b.Form.Action);
        // Page_Load listed the department that data.sql gives user 1.
        Assert.Equal("D1", b.Field("cbldepttype$0").GetAttribute("value"));
    }
}
