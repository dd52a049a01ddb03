/*
 * Adds or edits one sh_Teacher row, selected by the EditId query value: 0 adds, any other number
 * is the teaID to edit, and a missing value redirects to TeacherList.aspx. On first load the
 * political-status list is bound before the teacher record so the saved polID can be selected.
 * btnAdd_Click builds a Model_sh_Teacher from the form. It then calls Add, giving a new teacher
 * the MD5s hash of the TeacherDefaultPwd app setting as password, or Update with teaID set, and
 * every outcome redirects to the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace school.Web.Admin.Teacher
{
    public partial class TeacherEdit : System.Web.UI.Page
    {
        school.BLL.AspNetPageBll anpBll = new school.BLL.AspNetPageBll();
        private readonly school.BLL.Bll_sh_Teacher teaBll = new BLL.Bll_sh_Teacher();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Must come before BindTeacher, which sets SelectedValue to a polID that has to be
                // among the bound items.
                BindPolitical();
                if (0 == this.GetParams())
                {
                    this.lbtitle.Text = "添加教师信息";
                    this.txtusername.Text = this.txtTel.Text = this.txtname.Text 
                        = this.txtBirthday.Text = this.txtaddress.Text = "";
                    this.txtname.Focus();
                }
                else
                {
                    lbtitle.Text = "修改教师信息";
                    BindTeacher();
                }
            }
        }

        // 从QueryString参数序列中获取编辑标志
        private int GetParams()
        {
            if (Request.QueryString["EditId"] != null && Request.QueryString["EditId"].ToString() != "")
            {
                return Convert.ToInt32(this.Request.QueryString["EditId"]);
            }
            else
            {
                this.Response.Redirect("TeacherList.aspx");
                return -1;
            }
        }

        private void BindTeacher()
        {
            // The id is an int, so it needs no quoting. No matching row leaves the boxes at their
            // defaults.
            string where = " teaID=" + GetParams();
            string table = "sh_Teacher";
            DataTable ds = anpBll.GetList(where, table);

            if (ds != null && ds.Rows.Count > 0)
            {
                txtaddress.Text = ds.Rows[0]["teaAddress"].ToString();
                // Convert.ToDateTime throws on an empty or unparsable teaBirth. The yyyy/MM/dd
                // text is what btnAdd_Click parses back into teaBirth.
                txtBirthday.Text = Convert.ToDateTime(ds.Rows[0]["teaBirth"].ToString()).ToString("yyyy/MM/dd");
                txtname.Text = ds.Rows[0]["teaName"].ToString();
                txtTel.Text = ds.Rows[0]["teaTel"].ToString();
                txtusername.Text = ds.Rows[0]["teaUserName"].ToString();
                this.ddlPartical.SelectedValue = ds.Rows[0]["polID"].ToString();
                // teaSex comes back as the text of a boolean, so "True" maps to radio value 1 and
                // anything else, an empty value included, maps to 0.
                string teaSex = ds.Rows[0]["teaSex"].ToString();
                if (teaSex.ToLower() == "true")
                    this.raListSex.SelectedValue ="1";
                else
                    this.raListSex.SelectedValue = "0";
            }
        }

        private void BindPolitical()
        {
            string wheres = "";
            string tables = "sh_Political";
            System.Data.DataTable ds = anpBll.GetList(wheres, tables);
            if (ds != null && ds.Rows.Count > 0)
            {
                this.ddlPartical.DataSource = ds;
                this.ddlPartical.DataTextField = "polName";
                this.ddlPartical.DataValueField = "polID";
                this.ddlPartical.DataBind();
            }
            // The placeholder with value -1 is appended after the bound items and marked selected,
            // so a new form starts on it. In edit mode BindTeacher overrides the selection.
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Selected = true;
            item.Text = "===请选择===";
            item.Value = "-1";
            this.ddlPartical.Items.Add(item);
        } 

        protected void btnAdd_Click(object sender, EventArgs e)
        {            
            int id = GetParams();
            school.Model.Model_sh_Teacher q = new Model.Model_sh_Teacher();
            // If no status is chosen, the placeholder saves polID as -1.
            q.polID = int.Parse(this.ddlPartical.SelectedValue);
            q.teaAddress = txtaddress.Text.ToString();
            // Throws FormatException when the birthday box does not hold a date.
            q.teaBirth = Convert.ToDateTime(txtBirthday.Text.ToString());
            q.teaName = txtname.Text.ToString();

            if (this.raListSex.SelectedValue == "0")
            {
                q.teaSex = false;
            }
            else
                q.teaSex = true;
            q.teaTel = txtTel.Text.ToString();
            q.Teausername = txtusername.Text.ToString();

            if (0 == id) //添加
            {
                // Only the add path sets teaPwd; the update path leaves it unset on the model.
                q.teaPwd = new school.common.MD5User().MD5s(System.Configuration.ConfigurationManager.AppSettings["TeacherDefaultPwd"]);
                if (teaBll.Add(q) > 0)
                {
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "添加成功", "TeacherList.aspx");
                }
                else
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "发生错误，添加失败", "TeacherList.aspx");
            }
            else  //修改
            {                
                q.teaID = id;
                if (teaBll.Update(q))
                {
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "修改成功", "TeacherList.aspx");
                }
                else
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "发生错误，修改失败", "TeacherList.aspx");
            }
        }

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("TeacherList.aspx");
        }
    }
}
