<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="school.Web.Admin.main" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>招生缴费管理系统</title>
</head>
<frameset rows="70,*" frameborder="no" border="0">
    <frame src="top.aspx" name="topFrame" scrolling="no" noresize="noresize" />
    <frameset cols="200,*" frameborder="no" border="0">
        <frame src="left.aspx" name="leftFrame" />
        <frame src="right.aspx" name="rightFrame" />
    </frameset>
</frameset>
</html>
