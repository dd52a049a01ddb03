<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TeacherList.aspx.cs" Inherits="school.Web.Admin.Teacher.TeacherList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:HiddenField ID="hdsearch" runat="server" />
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加教师" OnClick="lbtnAdd_Click" /></td>
            <td align="right">教师姓名：<asp:TextBox ID="txtSearch" runat="server"></asp:TextBox>
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
                <tr>
                    <td bgcolor="d3eaef">编号</td><td bgcolor="d3eaef">姓名</td><td bgcolor="d3eaef">用户名</td>
                    <td bgcolor="d3eaef">性别</td><td bgcolor="d3eaef">政治面貌</td><td bgcolor="d3eaef">出生日期</td>
                    <td bgcolor="d3eaef">电话</td><td bgcolor="d3eaef">地址</td><td bgcolor="d3eaef">操作</td>
                </tr>
                <asp:Repeater ID="repeaterTeacher" runat="server" OnItemCommand="repeaterTeacher_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("teaID") %></td>
                            <td><%# Eval("teaName") %></td>
                            <td><%# Eval("teaUserName") %></td>
                            <td><%# Eval("teaSex").ToString().ToLower() == "true" ? "男" : "女" %></td>
                            <td><%# BindPoliticalName(Convert.ToInt32(Eval("polID"))) %></td>
                            <td><%# Eval("teaBirth", "{0:yyyy-MM-dd}") %></td>
                            <td><%# Eval("teaTel") %></td>
                            <td><%# Eval("teaAddress") %></td>
                            <td><asp:LinkButton ID="lbtnUpdate" runat="server" CommandName="Update" CommandArgument='<%# Eval("teaID") %>' Text="修改" />
                                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("teaID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td>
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
