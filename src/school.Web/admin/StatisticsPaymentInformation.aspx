<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StatisticsPaymentInformation.aspx.cs" Inherits="school.Web.Admin.StatisticsPaymentInformation" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>缴费统计</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td align="right">学生姓名：<asp:TextBox ID="txtSearch" runat="server"></asp:TextBox>
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <%= BandStatisticalDataHead() %>
        <asp:Repeater ID="RepStatisticalData" runat="server">
            <ItemTemplate>
                <tr><td><%# string.Join("</td><td>", ((System.Data.DataRowView)Container.DataItem).Row.ItemArray) %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
