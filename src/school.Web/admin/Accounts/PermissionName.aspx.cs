/*
 * Lists every permission in the RepPermissions repeater on first load. It passes an empty filter
 * to BPermissions.GetList and binds the first table of the returned DataSet, and postbacks keep
 * the repeater's existing content.
 */
using BLL;
using Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

namespace CYVIVIA.admin.Accounts
{
    public partial class PermissionName : System.Web.UI.Page
    {
        BPermissions Permissionsbll = new BPermissions();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BandPermissions();
            }
        }
        #region 绑定菜单
        public void BandPermissions()
        {
            // An empty condition string asks for all permission rows, and only Tables[0] is used.
            var Permissions = Permissionsbll.GetList("").Tables[0];
            RepPermissions.DataSource = Permissions;
            RepPermissions.DataBind();
        }
        #endregion
        #region 删除菜单
        protected void RepPermissions_ItemCommand(object source, RepeaterCommandEventArgs e)
        {

        }
        #endregion

    }
}
