<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="school.Web.Admin.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生信息导入（SQL Server）</title>
</head>
<body>
    <form id="form1" runat="server">
        学生信息Excel文件：<asp:FileUpload ID="filExcel" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="导入" OnClick="Button1_Click" />
    </form>
</body>
</html>
