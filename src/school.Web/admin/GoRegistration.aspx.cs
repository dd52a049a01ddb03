/*
 * Checks a typed ticket number against sh_Student; when a row with that stuTicketNum exists it
 * redirects to Registration.aspx carrying the number, and otherwise it shows a not-found alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using school.BLL;
using school.Model;
using school.Common;

namespace school.Web.Admin
{
    public partial class GoRegistration : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The input is trimmed so surrounding spaces don't break the match; quotes are doubled
            // only in the SQL filter, while the redirect URL carries the trimmed text unchanged.
            string StuTicketNum = txtTicketNum.Text.ToString().Trim();
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + StuTicketNum.Replace("'", "''") + "'","sh_Student");
            if (dt.Rows.Count > 0)
            {
                Response.Redirect("Registration.aspx?stuTicketNum=" + StuTicketNum);
            }
            else
            {
                MessageBox.Show(this.Page, "根据准考证信息，查询不到学生，请核对后再次输入！");
            }
        }
    }
}
