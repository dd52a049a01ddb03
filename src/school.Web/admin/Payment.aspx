<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Payment.aspx.cs" Inherits="school.Web.Admin.Payment" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生缴费</title>
    <script type="text/javascript">
        function showModalPopup() { document.getElementById('popup').style.display = 'block'; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td bgcolor="d3eaef"><b>学生缴费</b></td></tr>
        <tr><td>准考证号：<asp:TextBox ID="txtTicketNum" runat="server"></asp:TextBox>
            <asp:Button ID="btnGet" runat="server" Text="查询" OnClick="btnGet_Click" /></td></tr>
    </table>
    <div id="popup" style="display:none; position:absolute; top:60px; left:40px; width:640px; background:#fff; border:2px solid #d3eaef; padding:8px">
        <asp:Panel ID="Panel1" runat="server" ForeColor="Red">该生已缴费，不能重复缴费。</asp:Panel>
        <asp:Panel ID="Panel2" runat="server" ForeColor="Red">该生未通过费用审核，不能缴费。</asp:Panel>
        <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
            <tr><td bgcolor="d3eaef">学生姓名</td><td><%= StudentName %></td><td bgcolor="d3eaef">准考证号</td><td><%= strstuTicketNum %></td></tr>
            <tr><td bgcolor="d3eaef">性别</td><td><%= sex %></td><td bgcolor="d3eaef">毕业学校</td><td><%= Graduated %></td></tr>
            <tr><td bgcolor="d3eaef">统招考号</td><td><%= AdmissionNumber %></td><td bgcolor="d3eaef">费用审核</td><td><%= strstate %></td></tr>
            <tr><td bgcolor="d3eaef">缴费时间</td><td><%= Time %></td><td bgcolor="d3eaef">经办人</td><td><%= UserName %></td></tr>
            <tr><td bgcolor="d3eaef">届次</td><td colspan="3"><asp:DropDownList ID="ddlpayRange" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlpayRange_SelectedIndexChanged">
                    <asp:ListItem>全部</asp:ListItem>
                    <asp:ListItem>本届</asp:ListItem>
                </asp:DropDownList></td></tr>
        </table>
        <table width="100%" border="0" cellpadding="4" cellspacing="0">
            <%= PaymentType() %>
            <tr><td></td><td>培养费：<asp:TextBox ID="txtPeiYangFee" runat="server" Width="80"></asp:TextBox> 元
                <asp:Button ID="btnUpdatePeiYangFee" runat="server" Text="重新计算" OnClick="btnUpdatePeiYangFee_Click" style="display:none" /></td><td></td><td></td></tr>
            <tr><td></td><td>是否住宿：<asp:RadioButton ID="rbY" runat="server" GroupName="stay" Text="住宿" AutoPostBack="true" OnCheckedChanged="rbY_CheckedChanged" />
                <asp:RadioButton ID="rbN" runat="server" GroupName="stay" Text="不住宿" Checked="true" AutoPostBack="true" OnCheckedChanged="rbN_CheckedChanged" />
                住宿费：<asp:Label ID="lblStayFee" runat="server"></asp:Label> 元</td><td></td><td></td></tr>
            <tr><td></td><td>合计：<asp:Label ID="lblAllTotal" runat="server" ForeColor="Red" Font-Bold="true"></asp:Label> 元</td><td></td><td></td></tr>
            <tr><td></td><td>备注：<asp:TextBox ID="txtPaymentRemark" runat="server" Width="300"></asp:TextBox></td><td></td><td></td></tr>
            <tr><td></td><td><asp:Button ID="btnAdd" runat="server" Text="缴费" OnClick="btnAdd_Click" />
                <asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" /></td><td></td><td></td></tr>
        </table>
    </div>
    </form>
</body>
</html>
