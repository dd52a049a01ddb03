<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="StudentInfoEdit.aspx.cs" Inherits="school.Web.Admin.StudentInfoEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>新生录入</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="2" bgcolor="d3eaef"><b>新生录入</b></td></tr>
        <tr><td width="120">准考证号：</td><td><%= strAdmissionNumber %></td></tr>
        <tr><td>姓名：</td><td><asp:TextBox ID="txtStuName" runat="server"></asp:TextBox></td></tr>
        <tr><td>性别：</td><td><asp:DropDownList ID="ddlStuSex" runat="server">
                <asp:ListItem>男</asp:ListItem>
                <asp:ListItem>女</asp:ListItem>
            </asp:DropDownList></td></tr>
        <tr><td>统招考号：</td><td><asp:TextBox ID="txtAdmission" runat="server"></asp:TextBox></td></tr>
        <tr><td>报考学校：</td><td><asp:TextBox ID="txtBaoKaoShool" runat="server"></asp:TextBox></td></tr>
        <tr><td>中考成绩：</td><td><asp:TextBox ID="txtZhongScore" runat="server"></asp:TextBox></td></tr>
        <tr><td>入学编号：</td><td><asp:TextBox ID="txtEnrollmentNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>毕业学校：</td><td><asp:TextBox ID="txtGraduateSchool" runat="server"></asp:TextBox></td></tr>
        <tr><td>联系电话：</td><td><asp:TextBox ID="txtTelephone" runat="server"></asp:TextBox></td></tr>
        <tr><td>培养费：</td><td><asp:TextBox ID="txtPeiYangFee" runat="server" Text="0.00"></asp:TextBox> 元</td></tr>
        <tr><td>备注：</td><td><asp:TextBox ID="txtDemo" runat="server" TextMode="MultiLine" Rows="3" Columns="40"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="btnAdds" runat="server" Text="保存" OnClick="btnAdds_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
