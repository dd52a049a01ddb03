<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TransactionList.aspx.cs" Inherits="school.Web.Admin.Transaction.TransactionList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>异动类型管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><b>异动类型管理</b>　异动类型：<asp:TextBox ID="txtSearch" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
            <td align="right"><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加异动类型" OnClick="lbtnAdd_Click" /></td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td>编号</td><td>异动类型</td><td>操作</td></tr>
        <asp:Repeater ID="repeaterTransation" runat="server" OnItemCommand="repeaterTransation_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("transactionID") %></td><td><%# Eval("transactionType") %></td>
                    <td><asp:LinkButton ID="lbtnEdit" runat="server" CommandName="Update" CommandArgument='<%# Eval("transactionID") %>' Text="修改" />
                        <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("transactionID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
