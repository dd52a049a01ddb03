<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CheckStudentInfo1.aspx.cs" Inherits="school.Web.Admin.CheckStudentInfo1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生审核</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><b>未审核的学生</b></td>
            <td align="right"><asp:Button ID="Button2" runat="server" Text="审核通过选中的学生" OnClick="Button2_Click" />
                <asp:Button ID="Button1" runat="server" Text="取消" OnClick="Button1_Click" /></td></tr>
    </table>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="stuID" Width="100%" CellPadding="4"
        OnRowCommand="GridView1_RowCommand" OnSelectedIndexChanged="GridView1_SelectedIndexChanged" EmptyDataText="没有未审核的学生">
        <HeaderStyle BackColor="#d3eaef" />
        <Columns>
            <asp:TemplateField HeaderText="选择">
                <ItemTemplate><asp:CheckBox ID="CheckBox1" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="stuTicketNum" HeaderText="准考证号" />
            <asp:BoundField DataField="stuName" HeaderText="姓名" />
            <asp:TemplateField HeaderText="性别">
                <ItemTemplate><%# Convert.ToString(Eval("stuSex")) == "True" ? "男" : "女" %></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="AdmittedNumber" HeaderText="统招考号" />
            <asp:BoundField DataField="Graduated" HeaderText="毕业学校" />
            <asp:BoundField DataField="StuScore" HeaderText="中考成绩" />
            <asp:BoundField DataField="TrainingFee" HeaderText="培养费" />
            <asp:TemplateField HeaderText="操作">
                <ItemTemplate>
                    <asp:LinkButton ID="lbtnPass" runat="server" CommandName="pass" CommandArgument='<%# Eval("stuID") %>' Text="通过" />
                    <asp:LinkButton ID="lbtnNoPass" runat="server" CommandName="nopass" CommandArgument='<%# Eval("stuID") %>' Text="不通过" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    <p><b>审核通过的学生</b></p>
    <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" Width="100%" CellPadding="4" EmptyDataText="没有审核通过的学生">
        <HeaderStyle BackColor="#d3eaef" />
        <Columns>
            <asp:BoundField DataField="Four" HeaderText="准考证号" />
            <asp:BoundField DataField="stuName" HeaderText="姓名" />
            <asp:BoundField DataField="Two" HeaderText="审核结果" />
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="AspNetPager2" runat="server" PageSize="10" OnPageChanged="AspNetPager2_PageChanged" />
    </form>
</body>
</html>
