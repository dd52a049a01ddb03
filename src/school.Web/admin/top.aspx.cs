/*
 * Header page that shows the current time, the server's IP address, and the signed-in user's name
 * and role taken from session. The public fields are filled only on the first request, and Timer1
 * ticks refresh just the time label. The exit button clears the session and sends the whole
 * browser window to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace school.Web.Admin
{
    public partial class top : System.Web.UI.Page
    {
        public string ipaddress;

        public string strRole;

        public string strName;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.lbtime.Text = System.DateTime.Now.ToString();
                // Dns.Resolve on the host name gives the web server's addresses, not the client's;
                // the first address in the list is shown.
                System.Net.IPHostEntry ip = System.Net.Dns.Resolve(System.Net.Dns.GetHostName());
                this.ipaddress = ip.AddressList[0].ToString();
                // Called for their side effect of setting strRole and strName; the returned
                // strings are not used here.
                GetRole();
                GetName();
            }
        }

        protected void Timer1_Tick(object sender, EventArgs e)
        {
            this.lbtime.Text = System.DateTime.Now.ToString();
        }

        //退出系统 
        protected void imgBtnExit_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Session.Clear();
            // Setting top.location replaces the outermost frame, so the whole admin layout is left
            // and not only this header.
            Response.Write("<script type='text/javascript'>top.location.href='../login.aspx';</script>");
        }
        /// <summary>
        /// 获得登录人名
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            if (Session["userName"] != null)
            {
                if (Session["userName"].ToString() != "")
                {
                    strName = Session["userName"].ToString();            //账号   
                }
            }
            return strName;
        }
        /// <summary>
        /// 获得登陆人岗位
        /// </summary>
        /// <returns></returns>
        public string GetRole()
        {
            if (Session["RoleName"] != null)
            {
                if (Session["RoleName"].ToString() != "")
                {
                    strRole = Session["RoleName"].ToString();          //岗位
                }
            }
            return strRole;
        }
    }
}
