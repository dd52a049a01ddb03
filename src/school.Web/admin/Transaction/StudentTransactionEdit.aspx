<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StudentTransactionEdit.aspx.cs" Inherits="school.Web.Admin.StudentTransactionEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生异动编辑</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td colspan="2"><asp:Label ID="lbtitle" runat="server" /></td></tr>
        <tr><td width="120">学生编号：</td><td><asp:TextBox ID="txtstuName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtstuName" ErrorMessage="请输入学生编号" ForeColor="Red" /></td></tr>
        <tr><td>异动类型编号：</td><td><asp:TextBox ID="txtTrasactionName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTrasactionName" ErrorMessage="请输入异动类型编号" ForeColor="Red" /></td></tr>
        <tr><td>异动时间：</td><td><asp:TextBox ID="txtTrasactionTime" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtTrasactionTime" ErrorMessage="请输入异动时间" ForeColor="Red" /></td></tr>
        <tr><td>经办教师编号：</td><td><asp:TextBox ID="txtTeacherName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTeacherName" ErrorMessage="请输入教师编号" ForeColor="Red" /></td></tr>
        <tr><td>经办人：</td><td><asp:TextBox ID="txtMessageers" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtMessageers" ErrorMessage="请输入经办人" ForeColor="Red" /></td></tr>
        <tr><td>经办人电话：</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
        <tr><td>备注：</td><td><asp:TextBox ID="txtRemarks" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
