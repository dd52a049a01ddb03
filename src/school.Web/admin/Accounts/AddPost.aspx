<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddPost.aspx.cs" Inherits="CYVIVIA.admin.AddPost" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>岗位设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">岗位设置</td></tr>
        <tr><td width="120">岗位名称：</td><td><asp:TextBox ID="txtDescriptions" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
