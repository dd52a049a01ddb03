/*
 * Page whose first request calls BandUserInfo; that method and the repuserinfo row command handler
 * have empty bodies, so nothing is bound to the repeater and row commands have no effect.
 */
using System;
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
    public partial class SetUser : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BandUserInfo();
            }
        }
        //绑定角色信息
        public void BandUserInfo()
        {
            
        }
        protected void repuserinfo_ItemCommand(object source, RepeaterCommandEventArgs e)
        {

        }
       
    }
}
