/*
 * Adds or edits one transaction type in sh_Transaction, chosen by the EditID query value: 0 means
 * add, and any other number edits that row. The same value is read again from the query string on
 * load and on save, because the query string survives the postback. Every outcome of a save,
 * except a duplicate name on add, shows a message and returns to TransactionList.aspx.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace school.Web.Admin.Transaction
{
    public partial class TransactionEdit : System.Web.UI.Page
    {
        private readonly BLL.AspNetPageBll anpBll = new BLL.AspNetPageBll();
        private readonly BLL.Bll_sh_Transaction transactionBll = new BLL.Bll_sh_Transaction();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {

                // A missing or empty EditID redirects to the list before either branch runs.
                int transactionID = GetParam();
                if (transactionID == 0)
                {
                    this.lbtitle.Text = "添加新的异动类型";
                    this.txtTransaction.Text = "";
                    this.txtTransaction.Focus();

                }
                else
                {
                    this.lbtitle.Text = "修改异动类型";
                    BindTransactionName(transactionID);
                }
            }

        }


        private void BindTransactionName(int transactionID)
        {
            string strtxtWhere = " transactionID=" + transactionID;
            string strname = "sh_Transaction";
            DataTable dt = anpBll.GetList(strtxtWhere, strname);
            // No matching row leaves the box empty.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.txtTransaction.Text = dt.Rows[0]["transactionType"].ToString();
            }
        }

        private int GetParam()
        {
            if (Request.QueryString["EditID"] != null && Request.QueryString["EditID"].ToString() != "")
            {
                // A non-numeric value makes int.Parse throw a FormatException.
                return int.Parse(Request.QueryString["EditID"].ToString());
            }
            else
            {
                // The one-argument Redirect ends the response, so the 0 below is normally not
                // reached.
                Response.Redirect("TransactionList.aspx");
                return 0;
            }
        }

        protected void btnAdd_Click(object sender, System.EventArgs e)
        {
            int transactionID = GetParam();
            Model.Model_sh_Transaction transactionM = new Model.Model_sh_Transaction();
            // Stored as typed and untrimmed; the duplicate check below compares the same untrimmed
            // text.
            transactionM.transactionType = txtTransaction.Text.ToString();
            if (transactionID == 0)
            {

                string strWhere = " transactionType='" + txtTransaction.Text.ToString().Replace("'", "''") + "'";
                // Exact-match lookup on the name; only when no row has it is the record added, and
                // Add counts as success when it returns a positive number.
                if (transactionBll.GetList(strWhere).Tables[0].Rows.Count <= 0)
                {
                    if (transactionBll.Add(transactionM)>0)
                    {
                        Common.MessageBox.ShowAndRedirect(this.Page, "添加成功", "TransactionList.aspx");
                    }
                    else
                        Common.MessageBox.ShowAndRedirect(this.Page, "发生错误，删除失败", "TransactionList.aspx");
                }
                else
                {
                    Common.MessageBox.Show(this.Page, "该类型已经存在,亲重新输入");
                    // The page stays put so the admin can type a different name.
                    txtTransaction.Text = "";
                    txtTransaction.Focus();
                }
               
            }
            else
            {
                // The edit path sets the ID and updates without the duplicate lookup.
                transactionM.transactionID = transactionID;
                if (transactionBll.Update(transactionM))
                {
                    Common.MessageBox.ShowAndRedirect(this.Page, "修改成功", "TransactionList.aspx");
                }
                else
                {
                    Common.MessageBox.ShowAndRedirect(this.Page, "发生错误，删除失败", "TransactionList.aspx");
                }
            }
           
        }

        protected void btnCancle_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("TransactionList.aspx");
        }
    }

}
