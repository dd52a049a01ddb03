<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RelationList.aspx.cs" Inherits="school.Web.Admin.RelationList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>关系管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加关系" OnClick="lbtnAdd_Click" /></td>
            <td align="right">关系名称：<asp:TextBox ID="txtSearch" runat="server"></asp:TextBox>
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
                <tr><td bgcolor="d3eaef">编号</td><td bgcolor="d3eaef">关系名称</td><td bgcolor="d3eaef">操作</td></tr>
                <asp:Repeater ID="repeaterClass" runat="server" OnItemCommand="repeaterClass_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("RelationID") %></td>
                            <td><%# Eval("RelationName") %></td>
                            <td><asp:LinkButton ID="lbtnUpdate" runat="server" CommandName="Update" CommandArgument='<%# Eval("RelationID") %>' Text="修改" />
                                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("RelationID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
