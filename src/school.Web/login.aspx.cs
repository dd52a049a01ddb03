/*
 * Signs a teacher in. It first checks a failed-login counter held in the application cache under
 * the visitor's address and username. It then checks the captcha stored in the session, and
 * finally looks up sh_Teacher by name and MD5User-hashed password. A role row in VAccountByUser is
 * also required. On success the teacher ID, role description and name go into the session, with
 * the ID under the key stuID that the admin pages read, and the browser moves to admin/main.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.BLL;
using school.Common;
using school.Model;
using school.common;

namespace school.Web
{
    public partial class Login : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        
        protected void Page_Load(object sender, EventArgs e)
        {



        }
        //登陆
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            //限制用户登陆6次（按来访地址和用户名计数，存在服务器缓存中，换会话也不清零）
            string PassErrorKey = "PassErrorCountAdmin" + Request.UserHostAddress + "|" + txtUsername.Value.Trim();
            if (Cache[PassErrorKey] != null && Cache[PassErrorKey].ToString() != "")
            {

                int PassErrorCountCount = Convert.ToInt32(Cache[PassErrorKey]);

                // At six or more recorded failures the form controls are disabled and nothing else
                // is checked. The lock lasts as long as the cache entry does.
                if (PassErrorCountCount >= 6)
                {
                    txtUsername.Disabled = true;
                    txtPass.Disabled = true;
                    Submit.Enabled = false;
                    lblMsg.Text = "对不起，你错误登录了6次，系统登录锁定！";
                    return;



                }
            }


            //验证图片
            if (Session["CheckCode"] != null)
            {
                if (Session["CheckCode"].ToString() != "")
                {
                    // The comparison ignores case. The stored code is cleared on both mismatch and
                    // match, so each captcha value can be tried only once.
                    if (Session["CheckCode"].ToString().ToLower() != CheckCode.Value.ToLower())
                    {
                        lblMsg.Text = "所填写的验证码与图片不符 !";
                        Session["CheckCode"] = null;
                        return;
                    }
                    Session["CheckCode"] = null;
                }

            }
            else
            {
                // With no captcha in the session, the user is sent back to the login page.
                // Response.Redirect(string) ends the request, so the credential check below does
                // not run.
                Response.Redirect("login.aspx");
            }


            //权限管理
            string TeaName = PageValidate.InputText(txtUsername.Value.Trim(), 30);
            MD5User Md5 = new MD5User();
            // The password is trimmed and then hashed with the same MD5s that changePwd uses, so
            // stored teaPwd values must come from that method.
            string TeaPwd = Md5.MD5s(txtPass.Value.Trim());
            DataTable dt = AspNetPagebll.GetList(" teaName='" + TeaName + "' and teaPwd='" + TeaPwd + "'", "sh_Teacher");
            if (dt.Rows.Count > 0)
            {
                string TeaID = dt.Rows[0]["teaID"].ToString();
                // A teacher without a role row is refused with a message, and this path does not
                // increase the failure counter.
                DataTable dtRoles = AspNetPagebll.GetList(" teaID='" + TeaID + "'", "VAccountByUser");
                if (dtRoles.Rows.Count > 0)
                {
                    string strRoles = dtRoles.Rows[0]["RolesDescription"].ToString();
                    // The teacher ID is stored under the stuID key because other admin pages, such
                    // as changePwd and Payment, read it from there.
                    Session["stuID"] = TeaID;
                    Session["RoleName"] = strRoles;
                    Session["userName"] = TeaName;
                    Response.Redirect("admin/main.aspx");
                }
                else
                {
                    MessageBox.Show(this.Page, "您没有权限登录，请联系系统管理员");
                }

            }
            else
            {
                lblMsg.Text = "登陆失败： " + TeaName + "您没有权限登录或者密码错误，请联系系统管理员";
                // Each failed name/password check adds one to the counter, re-inserting it with a
                // sliding expiration of Session.Timeout minutes. For example, a counter of 5
                // becomes 6 here, and the next attempt is locked out at the top.
                if (Cache[PassErrorKey] != null && Cache[PassErrorKey].ToString() != "")
                {
                    int PassErrorCountCount = Convert.ToInt32(Cache[PassErrorKey]);
                    Cache.Insert(PassErrorKey, PassErrorCountCount + 1, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(Session.Timeout));
   

                }
                else
                {
                    // The first failure starts the counter at 1 with the same sliding expiration.
                    Cache.Insert(PassErrorKey, 1, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(Session.Timeout));
                   

                }

            }

        }

        protected void btnclr_Click(object sender, EventArgs e)
        {
        }
    }
}
