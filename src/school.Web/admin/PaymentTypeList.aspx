<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PaymentTypeList.aspx.cs" Inherits="school.Web.Admin.PaymentTypeList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>缴费类型</title>
</head>
<body>
    <form id="form1" runat="server">
    <table width="100%" border="0" cellpadding="4" cellspacing="0">
        <tr><td><asp:LinkButton ID="lbtnAdd" runat="server" Text="添加缴费类型" OnClick="lbtnAdd_Click" /></td></tr>
    </table>
    <table width="100%" border="1" cellpadding="4" cellspacing="0" style="border-collapse:collapse">
        <tr><td bgcolor="d3eaef">缴费类型</td><td bgcolor="d3eaef">金额</td><td bgcolor="d3eaef">学年</td><td bgcolor="d3eaef">学期</td>
            <td bgcolor="d3eaef">届次</td><td bgcolor="d3eaef">备注</td><td bgcolor="d3eaef">是否代收</td><td bgcolor="d3eaef">操作</td></tr>
        <asp:Repeater ID="repeaterpaymentType" runat="server" OnItemCommand="repeaterpaymentType_ItemCommand">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("paymentType") %></td>
                    <td><%# Eval("paymoney") %></td>
                    <td><%# Eval("termYearName") %></td>
                    <td><%# Eval("termName") %></td>
                    <td><%# Eval("payRange") %></td>
                    <td><%# Eval("payRemarks") %></td>
                    <td><asp:CheckBox ID="cbxshow" runat="server" Enabled="false" /></td>
                    <td><asp:LinkButton ID="lbtnUpdate" runat="server" CommandName="Update" CommandArgument='<%# Eval("paymentTypeID") %>' Text="修改" />
                        <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="Delete" CommandArgument='<%# Eval("paymentTypeID") %>' Text="删除" OnClientClick="return confirm('确定删除吗？')" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    </form>
</body>
</html>
