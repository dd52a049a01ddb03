/*
 * Lists roles (posts) in the RepPost repeater and acts on their row commands: it opens the user
 * pages, deletes a post that no account references, or links or unlinks one permission for the
 * post within a category. The permission and the category come from the Description and CategoryID
 * query values, which Page_Load copies into fields on every request. The row command handler runs
 * after Page_Load and reads those fields, so that order matters. The search button and the
 * drop-down filter the list through AspNetPagebll against Lz_Roles.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLL;
using Model;
using school.Common;
using school.BLL;

namespace CYVIVIA.admin.Accounts
{
    public partial class PostSet : System.Web.UI.Page
    {
        BRoles Rolesbll = new BRoles();
        BRolePermissions RolePermissionsbll = new BRolePermissions();
        BPermissions Permissionsbll = new BPermissions();
        MRolePermissions MRolePermissions = new MRolePermissions();
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        /// <summary>
        /// Both fields are filled only by Page_Load from the query string; otherwise CategoryID
        /// stays 0 and strDescription stays null, and the lookups then use an empty description.
        /// </summary>
        private int CategoryID;
        private string strDescription;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request; DropUserType_SelectedIndexChanged runs after this and may
            // disable the box again, but only for that response.
            tbkey.Enabled = true;
            if (!IsPostBack)
            {
                BandPost();
            }
            // Without both query values the list is bound again here, on postbacks as well as on
            // the first request.
            if (Request.QueryString["CategoryID"] != null && Request.QueryString["Description"] != null)
            {
                if (Request.QueryString["CategoryID"].ToString() != "" && Request.QueryString["Description"].ToString() != "")
                {
                    try
                    {
                        CategoryID = int.Parse(Request.QueryString["CategoryID"].ToString());
                        strDescription = Request.QueryString["Description"].ToString();
                    }
                    catch
                    {
                        // int.Parse throws on a non-numeric or out-of-range CategoryID, and the
                        // catch then sends the user to the login page.
                        Response.Redirect("../../login.aspx");
                    }
                }
            }
            else
            {
                BandPost();
            }
        }
        //绑定岗位
        public void BandPost()
        {
            DataTable dt = Rolesbll.GetList("").Tables[0];
            RepPost.DataSource = dt;
            RepPost.DataBind();
        }
        /// <summary>
        /// 得到部门
        /// </summary>
        /// <returns></returns>
        public string GetRolePos(string strDescription)
        {
            // Each matching VRolesUser row overwrites strpos, so rows for A and then B give
            // "B..."; with no rows the result is the not-set text.
            string strpos = "";
            // Single quotes in the description are doubled so the value stays inside the SQL
            // string literal.
            DataTable dt = AspNetPagebll.GetList("Description ='" + (strDescription ?? "").Replace("'", "''") + "'", "VRolesUser");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Select())
                {
                    strpos = dr["teaName"].ToString() + "...";
                }
            }
            else
            {
                strpos = "未设置";
            }
            return strpos;
        }
        //岗位设置
        protected void RepPost_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // CommandArgument holds the post's numeric ID and is parsed with int.Parse in each
            // branch; Set and Look both open UserInfo.aspx, passing the ID as RoleID or as
            // RolePostID.
            if (e.CommandName == "Set")
            {
                //点击添加岗位用户
                Response.Redirect("UserInfo.aspx?RoleID=" + (int.Parse(e.CommandArgument.ToString())));

            }//查看岗位信息
            else if (e.CommandName == "Look")
            {
                Response.Redirect("UserInfo.aspx?RolePostID=" + (int.Parse(e.CommandArgument.ToString())));
            }//岗位的删除
            else if (e.CommandName == "Del")
            {
                // A post with any VAccount row for its RolePostID is refused, so deletion happens
                // only when no account uses it; a successful delete rebinds the list.
                DataTable dtark = AspNetPagebll.GetList("RolePostID ='" + (int.Parse(e.CommandArgument.ToString())) + "'", "VAccount");
                if (dtark.Rows.Count > 0)
                {
                    school.Common.MessageBox.Show(this.Page, "很遗憾！数据有关联未能删除");
                }
                else
                {
                    bool ibok = Rolesbll.Delete(int.Parse(e.CommandArgument.ToString()));
                    if (ibok == true)
                    {
                        school.Common.MessageBox.Show(this.Page, "岗位删除成功");
                        BandPost();
                    }
                    else
                    {
                        school.Common.MessageBox.Show(this.Page, "很遗憾！岗位删除出现错误");
                    }
                }
            }//修改岗位信息
            else if (e.CommandName == "Updata")
            {
                Response.Redirect("AddPost.aspx?RolePostID=" + (int.Parse(e.CommandArgument.ToString())));
            }//给岗位添加权限
            else if (e.CommandName == "AddPost")
            {
                // The permission is found by the Description query value; when nothing matches,
                // the handler stops with a message.
                DataTable dtp = Permissionsbll.GetList("Description='" + (strDescription ?? "").Replace("'", "''") + "'").Tables[0];
                if (dtp.Rows.Count == 0)
                {
                    school.Common.MessageBox.Show(this.Page, "很遗憾！没有找到该权限");
                    return;
                }
                int PermissionID = int.Parse(dtp.Rows[0]["PermissionID"].ToString());
                // If no link exists yet for this permission and category, the post-specific check
                // below is skipped and the link is added directly; otherwise the post is checked
                // first so the same permission, post and category triple is not added twice.
                DataTable Dt = RolePermissionsbll.GetList(" PermissionID= '" + PermissionID + "'and CategoryID = '" + CategoryID + "'").Tables[0];
                if (Dt.Rows.Count > 0)
                {
                    DataTable Dtbyp = RolePermissionsbll.GetList(" PermissionID= '" + PermissionID + "'and RolePostID = '" + (int.Parse(e.CommandArgument.ToString())) + "' and CategoryID = '" + CategoryID + "'").Tables[0];
                    if (Dtbyp.Rows.Count > 0)
                    {
                        school.Common.MessageBox.Show(this.Page, "你已经添加了该岗位");
                    }
                    else
                    {
                        MRolePermissions.PermissionID = PermissionID;
                        MRolePermissions.RolePostID = int.Parse(e.CommandArgument.ToString());
                        MRolePermissions.CategoryID = CategoryID;
                        // An Add result of zero or less shows no message.
                        int ibok = RolePermissionsbll.Add(MRolePermissions);
                        if (ibok > 0)
                        {
                            school.Common.MessageBox.Show(this.Page, "设置成功");
                        }
                    }
                }
                else
                {
                    MRolePermissions.PermissionID = PermissionID;
                    MRolePermissions.RolePostID = int.Parse(e.CommandArgument.ToString());
                    MRolePermissions.CategoryID = CategoryID;
                    int ibok = RolePermissionsbll.Add(MRolePermissions);
                    if (ibok > 0)
                    {
                        school.Common.MessageBox.Show(this.Page, "设置成功");
                    }
                }
            }
            else
            {
                //点击取消岗位 
                DataTable dtp = Permissionsbll.GetList("Description='" + (strDescription ?? "").Replace("'", "''") + "'").Tables[0];
                // Any command name not matched above reaches this branch, which does the same
                // permission lookup and then removes the link for this post and category.
                if (dtp.Rows.Count == 0)
                {
                    school.Common.MessageBox.Show(this.Page, "很遗憾！没有找到该权限");
                    return;
                }
                int PermissionID = int.Parse(dtp.Rows[0]["PermissionID"].ToString());
                DataTable Dtall = RolePermissionsbll.GetList(" PermissionID= '" + PermissionID + "'and RolePostID = '" + (int.Parse(e.CommandArgument.ToString())) + "' and CategoryID = '" + CategoryID + "'").Tables[0];
                if (Dtall.Rows.Count > 0)
                {
                    // The link row is deleted by its RoleID column, taken from the first row that
                    // matches the permission, post and category.
                    int RoleID = int.Parse(Dtall.Rows[0]["RoleID"].ToString());
                    bool ibok = RolePermissionsbll.Delete(RoleID);
                    if (ibok == true)
                    {
                        school.Common.MessageBox.Show(this.Page, "取消成功");
                    }
                }
                else
                {
                    school.Common.MessageBox.Show(this.Page, "您要取消的岗位未设置");
                }

            }
        }
        protected void btnSelect_Click(object sender, EventArgs e)
        {
            // Choosing the all-users option, or having no text selected, loads Lz_Roles with no
            // keyword; otherwise tbkey's text is matched anywhere in Description with LIKE, with
            // quotes doubled.
            if ((this.DropUserType.Text == "全部用户") || (this.DropUserType.Text == ""))
            {
                DataTable dt = AspNetPagebll.GetList("", "Lz_Roles");
                this.RepPost.DataSource = dt;
                this.RepPost.DataBind();
            }
            else
            {
                DataTable dt = AspNetPagebll.GetList(" Description like '%" + tbkey.Text.ToString().Replace("'", "''") + "%'", "Lz_Roles");
                this.RepPost.DataSource = dt;
                this.RepPost.DataBind();
            }
        }
        protected void DropUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The keyword box is disabled under the same condition that btnSelect_Click treats as
            // an unfiltered search.
            if ((this.DropUserType.Text == "全部用户") || (this.DropUserType.Text == ""))
            {
                tbkey.Enabled = false;
            }
            else
                tbkey.Enabled = true;
        }
    }
}
