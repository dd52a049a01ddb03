<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PermissionName.aspx.cs" Inherits="CYVIVIA.admin.Accounts.PermissionName" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>权限名称</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td width="80">编号</td><td>权限名称</td></tr>
        <asp:Repeater ID="RepPermissions" runat="server" OnItemCommand="RepPermissions_ItemCommand">
            <ItemTemplate>
                <tr><td><%# Eval("PermissionID") %></td><td><%# Eval("Description") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
