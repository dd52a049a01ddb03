<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="left.aspx.cs" Inherits="school.Web.Admin.left" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>left</title>
    <style type="text/css">
        #navigation { list-style:none; padding:0; margin:0; }
        #navigation ul { list-style:none; padding-left:8px; }
        #navigation a.head { display:block; font-weight:bold; background:#d3eaef; padding:4px; }
        #navigation img { vertical-align:middle; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <%= BandPostName() %>
    </form>
</body>
</html>
