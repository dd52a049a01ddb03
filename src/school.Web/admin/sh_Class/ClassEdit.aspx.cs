/*
 * Edits one class record. The EditId query value chooses between adding (0) and changing an
 * existing row. The first load fills the name from sh_Class, and the save button writes through
 * Bll_sh_Class and answers with an alert that leads back to ClassList.aspx.
 */
using System;
using System.Data;
using System.Web.UI;
using school.BLL;
using school.Common;
using school.Model;

namespace school.Web.Admin.sh_Class
{
    public partial class ClassEdit : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly Bll_sh_Class classBll = new Bll_sh_Class();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing or empty EditId redirects to the list, while EditId=0 shows the empty
                // add form.
                if (0 == GetParams())
                {
                    lbtitle.Text = "添加班级信息";
                    txtClassName.Focus();
                }
                else
                {
                    lbtitle.Text = "修改班级信息";
                    // The id goes into the condition as a number, so EditId=7 gives classID=7.
                    DataTable dt = anpBll.GetList(" classID=" + GetParams(), "sh_Class");
                    if (dt.Rows.Count > 0) //记录可能已被删除
                    {
                        txtClassName.Text = dt.Rows[0]["className"].ToString();
                    }
                }
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The id is read again on postback from the same query string, so the form keeps its
            // add or edit mode.
            int classID = GetParams();
            string href = "ClassList.aspx";
            Model_sh_Class classM = new Model_sh_Class();
            classM.className = txtClassName.Text.ToString().Trim();
            if (classID == 0)
            {
                if (classBll.Add(classM) > 0)
                    MessageBox.ShowAndRedirect(this.Page, "添加成功", href);
                else
                    MessageBox.Show(this.Page, "发生错误，添加失败");
            }
            else
            {
                classM.classID = classID;
                if (classBll.Update(classM))
                    MessageBox.ShowAndRedirect(this.Page, "修改成功", href);
                else
                    MessageBox.ShowAndRedirect(this.Page, "发生错误，修改失败", href);
            }
        }
        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("ClassList.aspx");
        }
        //获得班级id
        private int GetParams()
        {
            // Convert.ToInt32 throws a FormatException when EditId is not numeric.
            if (Request.QueryString["EditId"] != null && Request.QueryString["EditId"].ToString() != "")
            { return Convert.ToInt32(Request.QueryString["EditId"]); }
            // Response.Redirect(url) ends the response by default, so callers normally never see
            // the -1.
            Response.Redirect("ClassList.aspx");
            return -1;
        }
    }
}
