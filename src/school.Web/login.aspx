<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="school.Web.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>招生缴费管理系统 - 登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table align="center" style="margin-top:120px">
        <tr><td colspan="2" align="center"><h2>招生缴费管理系统</h2></td></tr>
        <tr><td>用户名：</td><td><input id="txtUsername" type="text" runat="server" /></td></tr>
        <tr><td>密　码：</td><td><input id="txtPass" type="password" runat="server" /></td></tr>
        <tr><td>验证码：</td><td><input id="CheckCode" type="text" runat="server" size="6" />
            <img src="CheckCode.aspx" alt="验证码" style="vertical-align:middle" /></td></tr>
        <tr><td></td><td><asp:Button ID="Submit" runat="server" Text="登录" OnClick="btnLogin_Click" />
            <asp:Button ID="btnclr" runat="server" Text="重置" OnClick="btnclr_Click" /></td></tr>
        <tr><td colspan="2"><asp:Label ID="lblMsg" runat="server" ForeColor="Red"></asp:Label></td></tr>
    </table>
    </form>
</body>
</html>
