<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="paymentTypeEdit.aspx.cs" Inherits="school.Web.Admin.paymentTypeEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>缴费类型信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef"><asp:Label ID="lbtitle" runat="server"></asp:Label></td></tr>
        <tr><td width="120">缴费类型：</td><td><asp:TextBox ID="txtpaymentType" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtpaymentType" ErrorMessage="请输入缴费类型" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>金额：</td><td><asp:TextBox ID="txtpaymoney" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtpaymoney" ErrorMessage="请输入金额" ForeColor="Red"></asp:RequiredFieldValidator></td></tr>
        <tr><td>学年：</td><td><asp:DropDownList ID="ddltermYearName" runat="server"></asp:DropDownList></td></tr>
        <tr><td>学期：</td><td><asp:DropDownList ID="ddltermName" runat="server"></asp:DropDownList></td></tr>
        <tr><td>届次：</td><td><asp:DropDownList ID="ddlpayRange" runat="server"></asp:DropDownList></td></tr>
        <tr><td>是否代收：</td><td><asp:CheckBox ID="cbkIsdelivered" runat="server" Text="代收" /></td></tr>
        <tr><td>备注：</td><td><asp:TextBox ID="txtpayRemarks" runat="server" TextMode="MultiLine" Rows="3" Columns="40"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnCancle" runat="server" Text="取消" CausesValidation="false" OnClick="btnCancle_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
