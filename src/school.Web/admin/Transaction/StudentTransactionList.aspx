<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StudentTransactionList.aspx.cs" Inherits="school.Web.Admin.Transaction.StudentTransactionList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生异动管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><b>学生异动管理</b></td><td align="right"><a href="StudentTransactionEdit.aspx?EditId=0">添加学生异动</a></td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td>编号</td><td>学生编号</td><td>异动类型编号</td><td>异动时间</td><td>教师编号</td><td>经办人</td><td>经办人电话</td><td>备注</td><td>操作</td></tr>
        <asp:Repeater ID="repeaterStudentTransaction" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("stuTransactionID") %></td><td><%# Eval("stuID") %></td><td><%# Eval("transactionID") %></td>
                    <td><%# Eval("transactionTime", "{0:yyyy-MM-dd}") %></td><td><%# Eval("teacherID") %></td>
                    <td><%# Eval("messagersName") %></td><td><%# Eval("managersTel") %></td><td><%# Eval("remarks") %></td>
                    <td><a href='StudentTransactionEdit.aspx?EditId=<%# Eval("stuTransactionID") %>'>修改</a></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
