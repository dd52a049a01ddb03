<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserInfo.aspx.cs" Inherits="CYVIVIA.admin.Accounts.UserInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>岗位用户</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td>编号</td><td>姓名</td><td>用户名</td><td>电话</td><td>操作</td></tr>
        <asp:Repeater ID="repuserinfo" runat="server" OnItemCommand="repuserinfo_ItemCommand">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("teaID") %></td>
                    <td><%# Eval("teaName") %></td>
                    <td><%# Eval("teaUserName") %></td>
                    <td><%# Eval("teaTel") %></td>
                    <td><asp:LinkButton ID="LinkButton2" runat="server" CommandName="AddUser" CommandArgument='<%# Eval("teaID") %>' Text="添加" />
                        <asp:LinkButton ID="LbtnCanel" runat="server" CommandName="CanelUser" CommandArgument='<%# Eval("teaID") %>' Text="取消" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
