<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="changePwd.aspx.cs" Inherits="Teacher.Web.Admin.changePwd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>修改密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">修改密码</td></tr>
        <tr><td width="120">原始密码：</td><td><asp:TextBox ID="txtOldPwd" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="请输入新密码" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>确认新密码：</td><td><asp:TextBox ID="txtConfrimPwd" runat="server" TextMode="Password"></asp:TextBox>
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtConfrimPwd" ControlToCompare="txtNewPwd" ErrorMessage="两次输入的密码不一致" ForeColor="Red"></asp:CompareValidator></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="重置" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
