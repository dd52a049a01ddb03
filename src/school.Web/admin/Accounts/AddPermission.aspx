<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddPermission.aspx.cs" Inherits="CYVIVIA.admin.Accounts.AddPermission" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新增权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">新增权限</td></tr>
        <tr><td width="120">用户名：</td><td><asp:TextBox ID="txtUserName" runat="server"></asp:TextBox></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" /></td></tr>
    </table>
    </form>
</body>
</html>
