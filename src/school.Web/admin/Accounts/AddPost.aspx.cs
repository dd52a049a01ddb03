/*
 * Creates or edits a role post record from the description textbox. Page_Load reads the RolePostID
 * request parameter into PostID on every request, and on first load also calls Band to fill the
 * textbox. btnAdd_Click adds a new role when PostID is 0, or updates the role with that ID, and
 * reports the result with MessageBox. PostID is a plain field that is rebuilt on each request, so
 * Page_Load must set it again on every postback before the click handler reads it.
 */
using BLL;
using Model;
using school.Common;
using System;
using System.Web;
using System.Web.UI;

namespace CYVIVIA.admin
{
    public partial class AddPost : System.Web.UI.Page
    {
        BRoles Rolesbll = new BRoles();
        /// <summary>
        /// Stays 0 when no non-empty RolePostID is supplied, and btnAdd_Click treats 0 as create
        /// mode.
        /// </summary>
        public int PostID;
        MRoles RolesM = new MRoles();
        school.BLL.AspNetPageBll AspNetPagebll = new school.BLL.AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.Params["RolePostID"] != null)
                {
                    if (Request.Params["RolePostID"].ToString() != "")  //判断，如果传入参数，则查询相关数据
                    {
                        // Parses the first entry of Request.Params, not the RolePostID entry
                        // itself, so it relies on RolePostID being the first parameter. A
                        // non-numeric value throws FormatException.
                        PostID = int.Parse(Request.Params[0].ToString());   //初始化传入ID
                    }
                }
                // Runs after PostID is set, because Band filters on it.
                this.Band();
            }
            // Repeats the read on postbacks. Without it, btnAdd_Click would see PostID as 0 and
            // add a new role instead of updating one.
            if (Request.Params["RolePostID"] != null)
            {
                if (Request.Params["RolePostID"].ToString() != "")  //判断，如果传入参数，则查询相关数据
                {
                    PostID = int.Parse(Request.Params[0].ToString());   //初始化传入ID
                }
            }

        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Comparing the string form with "0" gives the same result as PostID == 0.
            if (PostID.ToString() == "0")
            {
                RolesM.Description = txtDescriptions.Text.ToString().Trim();
                // Add returns the new row's ID, and any value above 0 counts as success.
                var intID = Rolesbll.Add(RolesM);
                if (intID > 0)
                {
                    MessageBox.Show(this.Page, "岗位设置成功");
                }
                else
                {
                    MessageBox.Show(this.Page, "岗位设置出现错误");
                }
            }
            else
            {
                RolesM.Description = txtDescriptions.Text.ToString().Trim();
                // The update is keyed by the ID taken from the request, so the edited record is
                // the one Band loaded.
                RolesM.RoleID = PostID;
                var blnupdate = Rolesbll.Update(RolesM);
                if (blnupdate)
                {
                    MessageBox.Show(this.Page, "岗位修改成功");
                }
                else
                {
                    MessageBox.Show(this.Page, "岗位修改出现错误");
                }
            }
        }
        #region 编辑
        public void Band()
        {
            // Looks up the Lz_Roles row whose RolePostID matches PostID. With PostID 0 the filter
            // is RolePostID='0'. When no row matches, the textbox keeps whatever it already shows.
            string strwhere = " RolePostID='" + PostID + "'";
            var Roles = AspNetPagebll.GetList(strwhere, "Lz_Roles");
            if (Roles.Rows.Count > 0)
            {
                txtDescriptions.Text = Roles.Rows[0]["Description"].ToString();
            }
            else
            {
            }
        }
        #endregion
    }
}
