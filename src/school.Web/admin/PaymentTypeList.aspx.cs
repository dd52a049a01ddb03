/*
 * Lists payment types from the VPaymentTerm view in a repeater and ticks the cbxshow checkbox on
 * rows whose Isdelivered value is true. The Update command and the add button redirect to
 * paymentTypeEdit.aspx, with or without a paymentTypeID. Any other command deletes the row and
 * calls Band again.
 */
using school.BLL;
using school.Common;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
namespace school.Web.Admin
{
    public partial class PaymentTypeList : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        Bll_sh_PaymentType PaymentTypebll = new Bll_sh_PaymentType();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Band();
            }
        }
        #region 绑定缴费类型
        public void Band()
        {
            var paymentType = AspNetPagebll.GetList("", "VPaymentTerm");
            repeaterpaymentType.DataSource = paymentType;
            repeaterpaymentType.DataBind();
            // Relies on repeater items lining up with DataTable rows by index. "True" is the
            // string form of a boolean true. A template without cbxshow makes cbx null and throws.
            for (int i = 0; i < repeaterpaymentType.Items.Count; i++)
            {
                if (paymentType.Rows[i]["Isdelivered"].ToString() == "True")
                {
                    CheckBox cbx = (CheckBox)repeaterpaymentType.Items[i].FindControl("cbxshow");
                    cbx.Checked = true;
                }
            }
        }
        #endregion
        #region 分页
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region 编辑与删除
        protected void repeaterpaymentType_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Any command name other than "Update" falls through to delete.
            if (e.CommandName == "Update")
            {
                // The argument is parsed before the redirect, so non-numeric text throws instead
                // of redirecting.
                Response.Redirect("paymentTypeEdit.aspx?paymentTypeID=" + int.Parse(e.CommandArgument.ToString()));
            }
            else
            {
                //删除
                var del = PaymentTypebll.Delete(int.Parse(e.CommandArgument.ToString()));
                if (del)
                {
                    // Rebinding before the message removes the deleted row from the list.
                    this.Band();
                    MessageBox.Show(this.Page, "缴费类型删除成功");
                }
                else
                {
                    MessageBox.Show(this.Page, "缴费类型删除出错");
                }

            }
        }
        #endregion
        #region 跳转到编辑页
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("paymentTypeEdit.aspx");
        }
        #endregion
    }
}
