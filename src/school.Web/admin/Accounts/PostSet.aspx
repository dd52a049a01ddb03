<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PostSet.aspx.cs" Inherits="CYVIVIA.admin.Accounts.PostSet" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>岗位设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td>
            查询：<asp:DropDownList ID="DropUserType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropUserType_SelectedIndexChanged">
                <asp:ListItem>全部用户</asp:ListItem>
                <asp:ListItem>岗位名称</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="Label1" runat="server" Text="关键字："></asp:Label>
            <asp:TextBox ID="tbkey" runat="server"></asp:TextBox>
            <asp:Button ID="btnSelect" runat="server" Text="查询" OnClick="btnSelect_Click" />
        </td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td>编号</td><td>岗位名称</td><td>岗位用户</td><td>用户</td><td>岗位</td><td>本功能权限</td></tr>
        <asp:Repeater ID="RepPost" runat="server" OnItemCommand="RepPost_ItemCommand">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("RolePostID") %></td>
                    <td><%# Eval("Description") %></td>
                    <td><%# GetRolePos(Eval("Description").ToString()) %></td>
                    <td><asp:LinkButton ID="lbtnSet" runat="server" CommandName="Set" CommandArgument='<%# Eval("RolePostID") %>' Text="添加用户" />
                        <asp:LinkButton ID="lbtnLook" runat="server" CommandName="Look" CommandArgument='<%# Eval("RolePostID") %>' Text="查看用户" /></td>
                    <td><asp:LinkButton ID="lbtnUpdata" runat="server" CommandName="Updata" CommandArgument='<%# Eval("RolePostID") %>' Text="修改" />
                        <asp:LinkButton ID="lbtnDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("RolePostID") %>' Text="删除" OnClientClick="return confirm('确定删除该岗位吗？');" /></td>
                    <td><asp:LinkButton ID="lbtnAddPost" runat="server" CommandName="AddPost" CommandArgument='<%# Eval("RolePostID") %>' Text="设置" />
                        <asp:LinkButton ID="lbtnCancel" runat="server" CommandName="Cancel" CommandArgument='<%# Eval("RolePostID") %>' Text="取消" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" Visible="false" />
    </form>
</body>
</html>
