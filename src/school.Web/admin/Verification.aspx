<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Verification.aspx.cs" Inherits="school.Web.Admin.Verification" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>费用审核</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef"><b>费用审核</b></td></tr>
        <tr><td width="120">准考证号：</td><td><%= stuTicketNum %></td></tr>
        <tr><td>学生姓名：</td><td><%= StudentName %></td></tr>
        <tr><td>审核内容：</td><td><asp:TextBox ID="txtAuditContent" runat="server" TextMode="MultiLine" Rows="3" Columns="40" Text="审核通过"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="提交审核" OnClick="btnAdd_Click" />
            <a href="AuditFee.aspx">返回</a></td></tr>
    </table>
    </form>
</body>
</html>
