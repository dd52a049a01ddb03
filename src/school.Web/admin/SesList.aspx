<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SesList.aspx.cs" Inherits="school.Web.Admin.SesList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>届次管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><b>届次管理</b></td>
            <td align="right"><asp:LinkButton ID="lbtnAdd" runat="server" Text="新增届次" OnClick="lbtnAdd_Click" /></td></tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
                <tr bgcolor="d3eaef"><td>编号</td><td>届次名称</td><td>是否使用</td><td>操作</td></tr>
                <asp:Repeater ID="rptSes" runat="server" OnItemCommand="rptSes_ItemCommand">
                    <ItemTemplate>
                        <tr><td><%# Eval("sesID") %></td><td><%# Eval("sesName") %></td>
                            <td><asp:CheckBox ID="cbxshow" runat="server" Enabled="false" /></td>
                            <td><asp:LinkButton ID="lbtnEdit" runat="server" CommandName="Update" CommandArgument='<%# Eval("sesID") %>' Text="修改" />
                                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("sesID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
