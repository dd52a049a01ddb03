/*
 * Lets the signed-in teacher change their own password. The submitted old password is hashed with
 * MD5User.MD5s and compared with teaPwd for the teacher whose ID login stored in Session["stuID"].
 * Only on a match is the hashed new password saved through Bll_sh_Teacher.ChangePwd.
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
namespace Teacher.Web.Admin
{
	public partial class changePwd : System.Web.UI.Page
	{
        AspNetPageBll anpBll = new AspNetPageBll();
        Bll_sh_Teacher Teacherbll = new Bll_sh_Teacher();
		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {

                txtOldPwd.Focus();
            }
		
		}

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            txtOldPwd.Text = txtNewPwd.Text = txtConfrimPwd.Text = "";
            txtOldPwd.Focus();
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (Session["stuID"] == null) //登录已过期
            {
                // Sets top.location, so when this page runs inside a frame the whole window goes
                // back to login.
                Response.Write("<script type='text/javascript'>top.location.href='../login.aspx';</script>");
                return;
            }
            // Convert.ToInt32 throws if the session value is not numeric.
            int UserID = System.Convert.ToInt32(Session["stuID"].ToString());
               string  strSql = " teaID=" + UserID;
                string TableName = "sh_Teacher";
                DataTable dt = anpBll.GetList(strSql, TableName);
                MD5User Md5 = new MD5User();
                string OldPwd = Md5.MD5s(txtOldPwd.Text);
                string NewPwd = Md5.MD5s(txtNewPwd.Text);
             
                // The stored hash is trimmed so padding on the stored value does not break the
                // comparison. A missing teacher row falls through to the wrong-old-password
                // message.
                if (dt.Rows.Count > 0 && dt.Rows[0]["teaPwd"].ToString().Trim() == OldPwd)
                {

                    if (Teacherbll.ChangePwd(NewPwd, UserID))
                    {
                        MessageBox.Show(this.Page, "密码修改成功");
                        // All three boxes are cleared after success so the next change starts
                        // empty.
                        txtOldPwd.Text = txtNewPwd.Text = txtConfrimPwd.Text = "";
                        txtOldPwd.Focus();
                   
                    }
                    else
                    {
                        MessageBox.Show(this.Page, "发生错误，密码修改失败");
                
                    }

                }
                else 
                   MessageBox.Show(this.Page, "请输入的原始密码不正确");



        }
	}
}
