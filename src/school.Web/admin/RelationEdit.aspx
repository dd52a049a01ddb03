<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RelationEdit.aspx.cs" Inherits="school.Web.Admin.RelationEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>关系信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef"><asp:Label ID="lbtitle" runat="server"></asp:Label></td></tr>
        <tr><td width="120">关系名称：</td><td><asp:TextBox ID="txtRelation" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtRelation" ErrorMessage="请输入关系名称" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
