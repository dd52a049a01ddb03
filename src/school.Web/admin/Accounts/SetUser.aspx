<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetUser.aspx.cs" Inherits="CYVIVIA.admin.Accounts.SetUser" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>用户设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td>编号</td><td>姓名</td><td>用户名</td></tr>
        <asp:Repeater ID="repuserinfo" runat="server" OnItemCommand="repuserinfo_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("teaID") %></td><td><%# Eval("teaName") %></td><td><%# Eval("teaUserName") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" />
    </form>
</body>
</html>
