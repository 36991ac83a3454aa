<%-- Stand-in for the sign-in page of the larger program, which is not here: it sets the session keys the
     pages read from this form and checks nothing. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        Session["collegecode"] = collegecode.Text;
        Session["usercode"] = usercode.Text;
        Session["single_user"] = single_user.Text;
        Session["group_code"] = group_code.Text;
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>
    <form id="form1" runat="server">
        collegecode <asp:TextBox ID="collegecode" runat="server" Text="1" /><br />
        usercode <asp:TextBox ID="usercode" runat="server" Text="1" /><br />
        single_user <asp:TextBox ID="single_user" runat="server" Text="True" /><br />
        group_code <asp:TextBox ID="group_code" runat="server" Text="" /><br />
        <asp:Button ID="btnLogin" runat="server" Text="Sign in" OnClick="btnLogin_Click" />
        <p>
            <a runat="server" href="~/HRMOD/salary1.aspx">Salary statement</a><br />
            <a runat="server" href="~/HRMOD/Staff_ManualAttnd.aspx">Staff manual attendance</a><br />
            <a runat="server" href="~/HRMOD/CompensationLeaveSetting.aspx">Compensation leave setting</a>
        </p>
    </form>
</body>
</html>
