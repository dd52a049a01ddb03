/*
 * An add-or-edit form for one sh_Education record, selected by the EditId query value: 0 means
 * add, and any other number loads that record's name for editing. GetParams reads and parses the
 * value on every request, including the save postback, and redirects to EducationList.aspx when it
 * is missing. On save, the trimmed text box value goes into an MEducation model, which is passed
 * to BEducation.Add or Update, and the result is shown in a message box.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using school.BLL;
using school.Model;
using school.Common;
using System.Data;
using LTP.Accounts.Construction;
namespace school.Web.Admin
{
    public partial class EducationEdit : System.Web.UI.Page
    {
        AspNetPageBll anpBll = new AspNetPageBll();
        BEducation EducationBll = new BEducation();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (GetParams()==0)
                {
                    this.lbtitle.Text = "添加关系信息";
                    this.txtEducation.Text = "";
                    this.txtEducation.Focus();
                }
                else
                {
                    this.lbtitle.Text = "修改关系信息";
                    BindEducationName();
                }
            }
        }
        private int GetParams()
        {
            // Both null and empty count as missing; a non-numeric value makes Convert.ToInt32
            // throw FormatException.
            if (Request.QueryString["EditId"] != null && Request.QueryString["EditId"].ToString() != "")
            {
                return Convert.ToInt32(Request.QueryString["EditId"]);
            }
            else
            {
                // Response.Redirect with one argument ends the response, so callers normally never
                // see the -1 below.
                Response.Redirect("EducationList.aspx");
                return -1;
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int Editid = GetParams();
            string url = "EducationList.aspx";
            MEducation model = new MEducation();
            model.EducationName = this.txtEducation.Text.ToString().Trim();
            if (Editid == 0)
            {
                if (EducationBll.Add(model) > 0)
                {
                    MessageBox.ShowAndRedirect(this.Page, "添加成功", url);
                }
                else
                    MessageBox.Show(this.Page, "发生错误，添加失败");
            }
            else
            {
                model.EducationID = Editid;
                if (EducationBll.Update(model))
                {
                    MessageBox.ShowAndRedirect(this.Page, "修改成功", url);
                }
                else
                {
                    // A failed add keeps the user on the form, but a failed update still returns
                    // to the list.
                    MessageBox.ShowAndRedirect(this.Page, "发生错误，修改失败", url);
                }
            }
        }
        private void BindEducationName()
        {
            // The id comes from the same query value, so an unknown id leaves the table empty and
            // Rows[0] throws IndexOutOfRangeException.
            string strWhere = " EducationID=" + GetParams();
            string tablename = "sh_Education";
            DataTable dt = anpBll.GetList(strWhere, tablename);
            this.txtEducation.Text = dt.Rows[0]["Educationname"].ToString();
        }
        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("EducationList.aspx");
        }
    }
}
