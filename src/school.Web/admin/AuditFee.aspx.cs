/*
 * Looks up a student by exam ticket number in sh_Student. On a match it sends the admin to
 * Verification.aspx with that number in the query string; otherwise it shows a not-found message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace school.Web.Admin
{
    public partial class AuditFee : System.Web.UI.Page
    {

        private BLL.AspNetPageBll AspNetPagebll = new BLL.AspNetPageBll();

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            string stuTicketNum = txtTicketNum.Text.ToString().Trim();
            // Single quotes are doubled so the number stays a literal, while the redirect below
            // uses the undoubled text.
            DataTable stuDT = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Student");
            if (stuDT.Rows.Count > 0)
            {
                Response.Redirect("Verification.aspx?stuTicketNum=" + stuTicketNum);
            }
            else
            {
                Common.MessageBox.Show(this.Page, "根据准考证信息，查询不到学生，请核对后再次输入！");
            }
        }
    }
}
