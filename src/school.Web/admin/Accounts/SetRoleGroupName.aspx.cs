/*
 * Lets an admin rename a role group: on first load the group's current name is read from the
 * Lz_RoleGroup table into the text box, and the add button writes the edited name back through
 * BPostGroup.Update. The group ID is held only in a field, so Page_Load must fill it on every
 * request before the click handler reads it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;

namespace Teacher.Web.Admin.Account
{
    public partial class SetRoleGroupName : System.Web.UI.Page
    {
        private school.BLL.AspNetPageBll AspNetPagebll = new school.BLL.AspNetPageBll();

        private BLL.BPostGroup PostGroupbll = new BLL.BPostGroup();

        private Model.MPostGroup PostGroupM = new Model.MPostGroup();

        /// <summary>
        /// Not kept in view state; it stays 0 when the request carries no RoleGroupID value.
        /// </summary>
        public int RoleGroupID;//功能组ID

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["RoleGroupID"] != null)
                {
                    if (Request.Params["RoleGroupID"].ToString() != "")
                    {
                        RoleGroupID = int.Parse(Request.Params[0].ToString());
                    }
                }
                Band();
            }
            // Repeated outside the IsPostBack check so that btnAdd_Click, which runs after
            // Page_Load on a postback, sees the ID.
            if (Request.Params["RoleGroupID"] != null)
            {
                if (Request.Params["RoleGroupID"].ToString() != "")
                {
                    RoleGroupID = int.Parse(Request.Params[0].ToString());
                }
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            PostGroupM.RoleGroupName = txtRoleGroupName.Text.ToString().Trim();
            PostGroupM.RoleGroupID = RoleGroupID;
            Boolean bb = PostGroupbll.Update(PostGroupM);
            if (bb)
            {
                school.Common.MessageBox.Show(this.Page, "功能组名称修改成功");
            }
            else
            {
                school.Common.MessageBox.Show(this.Page, "功能组名称修改出现错误");
            }
        }

        public void Band()
        {
            DataTable roleGroupDT = AspNetPagebll.GetList(" RoleGroupID='" + RoleGroupID + "'", "Lz_RoleGroup");
            // An empty result leaves the text box as it was.
            if (roleGroupDT.Rows.Count > 0)
            {
                txtRoleGroupName.Text = roleGroupDT.Rows[0]["RoleGroupName"].ToString();
            }
        }
    }
}
