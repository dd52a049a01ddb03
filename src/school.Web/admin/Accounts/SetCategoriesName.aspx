<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetCategoriesName.aspx.cs" Inherits="Teacher.Web.Admin.Account.SetCategoriesName" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>功能设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">功能设置</td></tr>
        <tr><td width="120">功能名称：</td><td><asp:TextBox ID="txtCategoriesName" runat="server"></asp:TextBox></td></tr>
        <tr><td>链接地址：</td><td><asp:TextBox ID="txtURL" runat="server" Width="400"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnUpdate" runat="server" Text="修改" OnClick="btnUpdate_Click" />
            <asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" OnClientClick="return confirm('确定删除该功能吗？');" /></td></tr>
    </table>
    </form>
</body>
</html>
