/*
 * Lists teachers in the repuserinfo repeater and lets an admin grant or revoke a role post for
 * each row. BandUserInfo chooses between teachers linked to RolePostID through the VAccountByUser
 * view and teachers with no link in that view, depending on the request parameters. Page_Load
 * reads the first request parameter into RolePostID on every request that has a query string, then
 * rebinds and calls SelectUserInfo to disable one of the two row buttons. repuserinfo_ItemCommand
 * passes RolePostID, or 0 to revoke, to UpdateRolePostID and rebinds.
 */
using BLL;
using Model;
using school.BLL;
using school.Common;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

namespace CYVIVIA.admin.Accounts
{
    public partial class UserInfo : System.Web.UI.Page
    {
        Bll_sh_Student Studentbll = new Bll_sh_Student();
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        private int RoleID;
        private int RolePostID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BandUserInfo();
            }
            // Runs on postbacks too, so RolePostID is set again before repuserinfo_ItemCommand
            // uses it. On a first load with a query string, BandUserInfo runs twice.
            if (Request.QueryString.Count > 0)
            {
                if (Request.Params[0].ToString() != "")  //判断，如果传入参数，则查询相关数据
                {
                    // Takes the first parameter whatever its name, so the value can come from a
                    // key other than RolePostID. Non-numeric text throws FormatException.
                    RolePostID = int.Parse(Request.Params[0].ToString());   //初始化传入ID
                    BandUserInfo();
                    SelectUserInfo();
                }
            }
            else
            {
                if (Request.QueryString.Count > 0)
                {
                    if (Request.Params[0].ToString() != "")
                    {
                        RoleID = int.Parse(Request.Params[0].ToString());
                        BandUserInfo();
                        SelectUserInfo();
                    }
                }
            }
        }

        #region 绑定教师信息
        public void BandUserInfo()
        {
            // Takes the first branch when there is no query string, when the first parameter is
            // empty, or when a RolePostID key is present, and lists teachers linked to this
            // RolePostID. With no query string, RolePostID is 0. Any other query string lists
            // teachers missing from VAccountByUser altogether.
            if (Request.QueryString.Count == 0 || Request.Params[0].ToString() == "" || Request.Params["RolePostID"] != null)
            {
                string strwhere = " teaID in(select teaID from dbo.VAccountByUser where RolePostID = '" + RolePostID + "')";
                string strTable = "sh_Teacher";
                var UserInfo = AspNetPagebll.GetList(strwhere, strTable);
                repuserinfo.DataSource = UserInfo;
                repuserinfo.DataBind();
            }
            else
            {
                string strwhere = " teaID not in(select teaID from dbo.VAccountByUser)";
                string strTable = "sh_Teacher";
                var UserInfo = AspNetPagebll.GetList(strwhere, strTable);
                repuserinfo.DataSource = UserInfo;
                repuserinfo.DataBind();
            }


        }

        #endregion
        #region 添加权限、取消权限
        protected void repuserinfo_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "AddUser")
            {
                // The row's command argument, parsed as an int, is passed along with the current
                // RolePostID. Rebinding on success lets the list show the new link.
                var Add = Studentbll.UpdateRolePostID(RolePostID, int.Parse(e.CommandArgument.ToString()));
                if (Add)
                {
                    BandUserInfo();
                    MessageBox.Show(this.Page, "添加成功");
                }
            }
            else
                if (e.CommandName == "CanelUser")
                {
                    // Passing 0 as the post value clears the grant for that row.
                    var Canel = Studentbll.UpdateRolePostID(0, int.Parse(e.CommandArgument.ToString()));
                    if (Canel)
                    {
                        MessageBox.Show(this.Page, "权限取消成功");
                        BandUserInfo();
                    }
                }

        }
        #endregion
        #region 查询赋权过的教师帐户，是否可添加 权限
        public void SelectUserInfo()
        {
            for (int i = 0; i < repuserinfo.Items.Count; i++)
            {
                // The test does not depend on i, so every row gets the same treatment: LbtnCanel
                // is disabled when a non-empty first parameter arrives without a RolePostID key,
                // and LinkButton2 is disabled otherwise.
                if (Request.Params[0].ToString() != "" && Request.Params["RolePostID"] == null)
                {
                    // FindControl returns null when the template lacks the control, hence the
                    // check. A control of another type makes the cast throw.
                    var linkBtn = (LinkButton)repuserinfo.Items[i].FindControl("LbtnCanel");
                    if (linkBtn != null)
                    {
                        linkBtn.Enabled = false;
                    }
                }
                else
                {
                    var linkBtn = (LinkButton)repuserinfo.Items[i].FindControl("LinkButton2");
                    if (linkBtn != null)
                    {
                        linkBtn.Enabled = false;
                    }
                }
            }
        }
        #endregion
    }
}
