<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EducationList.aspx.cs" Inherits="school.Web.Admin.EducationList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学历管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><a href="EducationEdit.aspx?EditId=0">添加学历</a></td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td bgcolor="d3eaef">编号</td><td bgcolor="d3eaef">学历名称</td><td bgcolor="d3eaef">操作</td></tr>
        <asp:Repeater ID="repeaterEducation" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("EducationID") %></td>
                    <td><%# Eval("EducationName") %></td>
                    <td><a href='EducationEdit.aspx?EditId=<%# Eval("EducationID") %>'>修改</a></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
