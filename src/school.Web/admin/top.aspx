<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="top.aspx.cs" Inherits="school.Web.Admin.top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>top</title>
</head>
<body style="margin:0;background:#d3eaef">
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <table width="100%" style="height:66px">
        <tr>
            <td><h2 style="margin:0 10px">招生缴费管理系统</h2></td>
            <td align="right">
                账号：<%= strName %>　岗位：<%= strRole %>　服务器：<%= ipaddress %>　
                <asp:UpdatePanel ID="UpdatePanel1" runat="server" RenderMode="Inline">
                    <ContentTemplate>
                        <asp:Timer ID="Timer1" runat="server" Interval="1000" OnTick="Timer1_Tick"></asp:Timer>
                        <asp:Label ID="lbtime" runat="server"></asp:Label>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:ImageButton ID="imgBtnExit" runat="server" AlternateText="退出系统" ImageUrl="images/exit.gif" OnClick="imgBtnExit_Click" />
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
