<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClassList.aspx.cs" Inherits="school.Web.Admin.sh_Class.ClassList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>班级管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><b>班级管理</b>　班级名称：<asp:TextBox ID="txtSearch" runat="server" />
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
            <td align="right"><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加班级" OnClick="lbtnAdd_Click" /></td></tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
                <tr bgcolor="d3eaef"><td>编号</td><td>班级名称</td><td>操作</td></tr>
                <asp:Repeater ID="repeaterClass" runat="server" OnItemCommand="repeaterClass_ItemCommand">
                    <ItemTemplate>
                        <tr><td><%# Eval("classID") %></td><td><%# Eval("className") %></td>
                            <td><asp:LinkButton ID="lbtnEdit" runat="server" CommandName="Update" CommandArgument='<%# Eval("classID") %>' Text="修改" />
                                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("classID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td></tr>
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
