<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Registration.aspx.cs" Inherits="school.Web.Admin.Registration" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>学籍注册</title>
    <script type="text/javascript">
        function showModalPopup() { document.getElementById('popup').style.display = 'block'; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Panel ID="Panel1" runat="server" ForeColor="Red">该生已注册学籍，可以修改学籍信息。</asp:Panel>
    <asp:Panel ID="Panel2" runat="server" ForeColor="Red">该生未缴费，不能注册学籍。</asp:Panel>
    <asp:Panel ID="Panel3" runat="server" ForeColor="Red">该生未通过费用审核，不能注册学籍。</asp:Panel>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td colspan="4" bgcolor="d3eaef"><b>学籍注册</b> <a href="GoRegistration.aspx">返回</a></td></tr>
        <tr><td width="120">学生姓名</td><td><%= StudentName %></td><td width="120">准考证号</td><td><%= strstuTicketNum %></td></tr>
        <tr><td>中考成绩</td><td><%= Score %></td><td>毕业学校</td><td><%= Graduated %></td></tr>
        <tr><td>统招考号</td><td><%= AdmissionNumber %></td><td>经办人</td><td><%= UserName %></td></tr>
        <tr><td>办理时间</td><td><%= Time %></td><td>修改时间</td><td><%= UpdateTime %></td></tr>
        <tr><td>户籍姓名</td><td><asp:TextBox ID="txtTrueName" runat="server"></asp:TextBox></td>
            <td>身份证号</td><td><asp:TextBox ID="txtCardID" runat="server"></asp:TextBox>
                <asp:Button ID="btnUpgrade" runat="server" Text="15位升18位" OnClick="btnUpgrade_Click" /></td></tr>
        <tr><td>监护人</td><td><asp:TextBox ID="txtGuardian" runat="server"></asp:TextBox></td>
            <td>监护人电话</td><td><asp:TextBox ID="txtGuardianTelPhone" runat="server"></asp:TextBox></td></tr>
        <tr><td>身高</td><td><asp:TextBox ID="txtHeight" runat="server"></asp:TextBox></td>
            <td>体重</td><td><asp:TextBox ID="txtBodyWeight" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td colspan="3"><asp:Button ID="btnAdds" runat="server" Text="确定" OnClick="btnAdds_Click" /></td></tr>
    </table>
    <div id="popup" style="display:none; position:absolute; top:80px; left:60px; width:480px; background:#fff; border:2px solid #d3eaef; padding:8px">
        <table width="100%" border="0" cellpadding="4" cellspacing="0">
            <tr><td colspan="2" bgcolor="d3eaef"><asp:Label ID="Label4" runat="server" Text="15位身份证号升为18位"></asp:Label></td></tr>
            <tr><td width="100">15位身份证号</td><td><asp:TextBox ID="txtIDCards" runat="server"></asp:TextBox>
                <asp:Button ID="Button1" runat="server" Text="转换" OnClick="Button1_Click" /></td></tr>
            <tr><td>18位身份证号</td><td><asp:Label ID="lblCardID18" runat="server" ForeColor="Red"></asp:Label></td></tr>
            <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="填入身份证号" OnClick="btnAdd_Click" />
                <asp:Button ID="Button8" runat="server" Text="关闭" OnClick="Button8_Click" /></td></tr>
        </table>
    </div>
    </form>
</body>
</html>
