<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddRoleGroup.aspx.cs" Inherits="Teacher.Web.Admin.Account.AddRoleGroup" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新增功能组</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">新增功能组</td></tr>
        <tr><td width="120">功能组名称：</td><td><asp:TextBox ID="txtRoleGroupName" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="新增" OnClick="btnAdd_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
