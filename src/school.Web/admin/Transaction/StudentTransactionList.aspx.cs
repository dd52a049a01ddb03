/*
 * Binds sh_StudentTransaction rows, highest stuTransactionID first, to a repeater on first load
 * only; the 1=1 test matches every row, so just the order by shapes the list.
 */
using System;
using System.Web.UI;
using school.BLL;

namespace school.Web.Admin.Transaction
{
    public partial class StudentTransactionList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                repeaterStudentTransaction.DataSource = anpBll.GetList(" 1=1 order by stuTransactionID desc", "sh_StudentTransaction");
                repeaterStudentTransaction.DataBind();
            }
        }
    }
}
