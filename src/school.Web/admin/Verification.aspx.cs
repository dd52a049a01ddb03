/*
 * Shows the student whose stuTicketNum arrives in the request and records a fee audit for them in
 * sh_AuditFee. Page_Load runs on every request, so on postback it refills stuTicketNum before
 * btnAdd_Click inserts with it.
 */
using System;
using System.Data;
using System.Web.UI;
using LTP.Accounts;
using Npgsql;
using school.BLL;
using school.Common;

namespace school.Web.Admin
{
    /// <summary>
    /// 费用审核：显示学生信息，把审核结果记入sh_AuditFee（缴费与学籍注册据此判断）
    /// </summary>
    public partial class Verification : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        public string stuTicketNum;
        public string StudentName;
        protected void Page_Load(object sender, EventArgs e)
        {
            stuTicketNum = Request.Params["stuTicketNum"] ?? "";
            // Quotes are doubled because the ticket number is pasted into the condition text, e.g.
            // a'b becomes a''b.
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Student");
            if (dt.Rows.Count > 0)
            {
                StudentName = dt.Rows[0]["stuName"].ToString();
            }
            else
            {
                Response.Redirect("AuditFee.aspx");
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Requires Session["stuID"] to hold an integer; a missing or non-numeric value throws
            // before the insert runs.
            DbHelperSQL.ExecuteSql("insert into sh_AuditFee(One,AuditContent,teaID) values(@One,@AuditContent,@teaID)",
                new NpgsqlParameter("@One", stuTicketNum), new NpgsqlParameter("@AuditContent", txtAuditContent.Text.Trim()),
                new NpgsqlParameter("@teaID", int.Parse(Session["stuID"].ToString())));
            MessageBox.ShowAndRedirect(this.Page, "费用审核成功", "AuditFee.aspx");
        }
    }
}
