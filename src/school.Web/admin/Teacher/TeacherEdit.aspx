<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TeacherEdit.aspx.cs" Inherits="school.Web.Admin.Teacher.TeacherEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef"><asp:Label ID="lbtitle" runat="server"></asp:Label></td></tr>
        <tr><td width="120">姓名：</td><td><asp:TextBox ID="txtname" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtname" ErrorMessage="请输入姓名" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtusername" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtusername" ErrorMessage="请输入用户名" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>性别：</td><td><asp:RadioButtonList ID="raListSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="1" Selected="True">男</asp:ListItem>
                <asp:ListItem Value="0">女</asp:ListItem>
            </asp:RadioButtonList></td></tr>
        <tr><td>政治面貌：</td><td><asp:DropDownList ID="ddlPartical" runat="server"></asp:DropDownList></td></tr>
        <tr><td>出生日期：</td><td><asp:TextBox ID="txtBirthday" runat="server"></asp:TextBox> （如 1990/01/01）
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtBirthday" ErrorMessage="请输入出生日期" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>电话：</td><td><asp:TextBox ID="txtTel" runat="server"></asp:TextBox></td></tr>
        <tr><td>地址：</td><td><asp:TextBox ID="txtaddress" runat="server" Width="300"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
