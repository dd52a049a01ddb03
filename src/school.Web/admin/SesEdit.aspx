<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SesEdit.aspx.cs" Inherits="school.Web.SesEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>届次编辑</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr bgcolor="d3eaef"><td colspan="2"><asp:Label ID="lbtitle" runat="server" /></td></tr>
        <tr><td width="120">届次名称：</td>
            <td><asp:TextBox ID="txtSes" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtSes" ErrorMessage="请输入届次名称" ForeColor="Red" /></td></tr>
        <tr><td>是否使用：</td><td><asp:CheckBox ID="cbkUse" runat="server" Text="使用中" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
