<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TeacherExcelImportSQL.aspx.cs" Inherits="school.Web.Admin.TeacherInfoExcelImportSQL" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>教师信息导入</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="1" bgcolor="#a8c7ce">
        <tr><td height="26" bgcolor="d3eaef"><asp:Image ID="Image1" runat="server" ImageUrl="images/main_40.gif" /> 教师信息导入</td></tr>
        <tr><td bgcolor="#ffffff">
            <asp:Label ID="Label1" runat="server" Text="请选择Excel文件（.xls）："></asp:Label>
            <asp:FileUpload ID="filExcel2" runat="server" />
            <asp:Button ID="Button2" runat="server" Text="导入" OnClick="Button2_Click" />
            <asp:Image ID="Image2" runat="server" />
        </td></tr>
    </table>
    </form>
</body>
</html>
