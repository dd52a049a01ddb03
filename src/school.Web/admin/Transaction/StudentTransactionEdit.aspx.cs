/*
 * An add-or-edit form for one sh_StudentTransaction record, selected by the EditId query value: 0
 * means add, and any other number loads that record into the text boxes. The boxes hold numeric
 * IDs and a date as text, and btnAdd_Click converts them back into an MStudentTransaction before
 * calling BStudentTransaction.Add or Update. An add is refused when the same student already has a
 * record with the same transactionID.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using school.BLL;
using school.Common;
using school.Model;
using LTP.Accounts.Construction;
using System.Data;
using LTP.Accounts;
namespace school.Web.Admin
{ 
    public partial class StudentTransactionEdit : System.Web.UI.Page
    {
        private readonly AspNetPageBll anpBll = new AspNetPageBll();
        private readonly BStudentTransaction StudentTransactionBll = new BStudentTransaction();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (GetParams()==0)
                {
                    this.lbtitle.Text = "添加关系信息";
                    this.txtTrasactionName.Text = "";
                    this.txtTrasactionName.Focus();
                }
                else
                {
                    this.lbtitle.Text = "修改关系信息";
                    // Edit mode enables the student box before the stored stuID is written into
                    // it.
                    this.txtstuName.Enabled = true;
                    BindStudentTransaction();
                }
            }
        }
        private int GetParams()
        {
            // A null or empty EditId sends the user back to the list; a non-numeric value makes
            // Convert.ToInt32 throw FormatException.
            if (Request.QueryString["EditId"] != null && Request.QueryString["EditId"].ToString() != "")
            {
                return Convert.ToInt32(Request.QueryString["EditId"]);
            }
            else
            {
                Response.Redirect("StudentTransactionList.aspx");
                return -1;
            }
        }
        private void BindStudentTransaction()
        {
            string strWhere = " stuTransactionID=" + GetParams();
            string tablename = "sh_StudentTransaction";
            // Rows[0] needs a matching record, so an unknown id raises IndexOutOfRangeException.
            DataTable dt = anpBll.GetList(strWhere, tablename);
            txtTrasactionName.Text = dt.Rows[0]["transactionID"].ToString();
            txtTrasactionTime.Text = dt.Rows[0]["transactionTime"].ToString();
            txtTeacherName.Text = dt.Rows[0]["teacherID"].ToString();
            txtMessageers.Text = dt.Rows[0]["messagersName"].ToString();
            txtRemarks.Text = dt.Rows[0]["remarks"].ToString();
            txtTel.Text = dt.Rows[0]["managersTel"].ToString();
            this.txtstuName.Text = dt.Rows[0]["stuID"].ToString();
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int Editid = GetParams();

            MStudentTransaction model = new MStudentTransaction();
            // Each numeric box must parse as an int and the time box as a DateTime; otherwise a
            // FormatException is thrown before anything is saved.
            model.transactionID = System.Convert.ToInt32(this.txtTrasactionName.Text);
            model.transactionTime = System.Convert.ToDateTime(this.txtTrasactionTime.Text);
            model.messagersName = this.txtMessageers.Text;
            model.managersTel = this.txtTel.Text;
            model.remarks = this.txtRemarks.Text;
            model.Teacherid = System.Convert.ToInt32(this.txtTeacherName.Text);
            model.stuID = System.Convert.ToInt32(this.txtstuName.Text);
            // Set from the query string in both modes, so the model for a new record carries 0
            // here.
            model.stuTransactionID = int.Parse(Request.QueryString["EditId"].ToString());
            if (Editid == 0)
            {
                // For example, student 5 and transaction 3 give the filter " stuID=5 and
                // transactionID=3"; any matching row blocks the add.
                string sql = "  stuID=" + System.Convert.ToInt32(this.txtstuName.Text) + " and transactionID=" + model.transactionID;
                if (StudentTransactionBll.GetList(sql).Tables[0].Rows.Count <= 0)
                {
                    if (StudentTransactionBll.Add(model) > 0)
                    {
                        MessageBox.ShowAndRedirect(this.Page, "添加成功", "StudentTransactionList.aspx");
                    }
                    else
                        MessageBox.ShowAndRedirect(this.Page, "发生错误，删除失败", "TransactionList.aspx");
                }
                else
                {
                    // The form stays open with the transaction box focused, so the user can change
                    // that value.
                    MessageBox.Show(this.Page, "该类型已经存在,亲重新输入");
                    this.txtTrasactionName.Focus();
                }

            }
            else
            {
                // After an update the user is redirected to the list whatever the result; only the
                // message differs.
                if (StudentTransactionBll.Update(model))
                {
                    MessageBox.ShowAndRedirect(this.Page, "修改成功", "StudentTransactionList.aspx");
                }
                else
                {
                    MessageBox.ShowAndRedirect(this.Page, "发生错误，删除失败", "StudentTransactionList.aspx");

                }
            }

        }
        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("StudentTransactionList.aspx");
        }
    }
}
