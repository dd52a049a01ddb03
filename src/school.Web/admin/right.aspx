<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="right.aspx.cs" Inherits="school.Web.Admin.right" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>right</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="Image1" runat="server" ImageUrl="images/main_40.gif" />
        欢迎使用招生缴费管理系统，请从左侧菜单选择功能。
    </form>
</body>
</html>
