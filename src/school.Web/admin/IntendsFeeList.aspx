<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IntendsFeeList.aspx.cs" Inherits="school.Web.Admin.IntendsFeeList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>拟注册学籍的学生</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr>
            <td><asp:LinkButton ID="lbtnAdd" runat="server" Text="新增" OnClick="lbtnAdd_Click" />
                <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td>
            <td align="right"><img src="images/Excel.jpg" alt="" style="vertical-align:middle" />
                <asp:Button ID="Button1" runat="server" Text="导出Excel" OnClick="Button1_Click" /></td>
        </tr>
    </table>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" Width="100%" CellPadding="4" EmptyDataText="暂无拟注册学籍的学生"
        OnSelectedIndexChanged="GridView1_SelectedIndexChanged" OnRowCommand="GridView1_RowCommand">
        <HeaderStyle BackColor="#d3eaef" />
        <Columns>
            <asp:BoundField DataField="Four" HeaderText="准考证号" />
            <asp:BoundField DataField="stuName" HeaderText="姓名" />
            <asp:BoundField DataField="stuSex" HeaderText="性别" />
            <asp:BoundField DataField="AdmittedNumber" HeaderText="统招考号" />
            <asp:BoundField DataField="Graduated" HeaderText="毕业学校" />
            <asp:BoundField DataField="StuScore" HeaderText="中考成绩" />
            <asp:BoundField DataField="TrainingFee" HeaderText="培养费" />
        </Columns>
    </asp:GridView>
    <webdiyer:AspNetPager ID="AspNetPager1" runat="server" PageSize="10" OnPageChanged="AspNetPager1_PageChanged" />
    </form>
</body>
</html>
