<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GoRegistration.aspx.cs" Inherits="school.Web.Admin.GoRegistration" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>学籍注册</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td bgcolor="d3eaef"><b>学籍注册</b></td></tr>
        <tr><td>准考证号：<asp:TextBox ID="txtTicketNum" runat="server"></asp:TextBox>
            <asp:Button ID="btnAdd" runat="server" Text="查询" OnClick="btnAdd_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
