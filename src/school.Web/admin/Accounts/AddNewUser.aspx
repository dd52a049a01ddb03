<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddNewUser.aspx.cs" Inherits="Teacher.Web.Admin.Account.AddNewUser" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新增账户</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef">新增账户</td></tr>
        <tr><td width="120">用户名：</td><td><asp:TextBox ID="txtUserName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="请输入用户名" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassword" ErrorMessage="请输入密码" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>真实姓名：</td><td><asp:TextBox ID="txtTrueName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTrueName" ErrorMessage="请输入真实姓名" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>编号：</td><td><asp:TextBox ID="txtID" runat="server"></asp:TextBox></td></tr>
        <tr><td>性别：</td><td><asp:RadioButton ID="rbtnN" runat="server" GroupName="Sex" Text="男" Checked="true" />
            <asp:RadioButton ID="rbtnNV" runat="server" GroupName="Sex" Text="女" /></td></tr>
        <tr><td>是否删除：</td><td><asp:RadioButton ID="rbtnDelY" runat="server" GroupName="Del" Text="是" />
            <asp:RadioButton ID="rbtnDelN" runat="server" GroupName="Del" Text="否" Checked="true" /></td></tr>
        <tr><td>是否锁定：</td><td><asp:RadioButton ID="rbtnFlagY" runat="server" GroupName="Flag" Text="是" />
            <asp:RadioButton ID="rbtnFlagN" runat="server" GroupName="Flag" Text="否" Checked="true" /></td></tr>
        <tr><td>是否激活：</td><td><asp:RadioButton ID="rbtnActivityY" runat="server" GroupName="Activity" Text="是" Checked="true" />
            <asp:RadioButton ID="rbtnActivityN" runat="server" GroupName="Activity" Text="否" /></td></tr>
        <tr><td>用户类型：</td><td><asp:RadioButton ID="RadioButton3" runat="server" GroupName="UserType" Text="教师" Checked="true" />
            <asp:RadioButton ID="RadioButton8" runat="server" GroupName="UserType" Text="管理员" /></td></tr>
        <tr><td>岗位：</td><td><asp:DropDownList ID="DropDownList2" runat="server"></asp:DropDownList></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdds" runat="server" Text="保存" OnClick="btnAdds_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
