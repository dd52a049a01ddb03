<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PoliticalList.aspx.cs" Inherits="school.Web.Admin.Political.PoliticalList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>政治面貌管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加政治面貌" OnClick="lbtnAdd_Click" /></td>
            <td align="right">政治面貌：<asp:TextBox ID="txtSearch" runat="server"></asp:TextBox>
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
                <tr><td bgcolor="d3eaef">编号</td><td bgcolor="d3eaef">政治面貌</td><td bgcolor="d3eaef">操作</td></tr>
                <asp:Repeater ID="repeaterPolitical" runat="server" OnItemCommand="repeaterPolitical_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("polID") %></td>
                            <td><%# Eval("polName") %></td>
                            <td><asp:LinkButton ID="lbtnUpdate" runat="server" CommandName="Update" CommandArgument='<%# Eval("polID") %>' Text="修改" />
                                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("polID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td>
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
