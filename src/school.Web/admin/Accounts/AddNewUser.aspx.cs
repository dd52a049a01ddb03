/*
 * Fills a drop-down with the role descriptions read from Lz_Roles on the first request, and wires
 * an add button handler that has no statements.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LTP.Accounts.Construction;
using school.BLL;

namespace Teacher.Web.Admin.Account
{
    public partial class AddNewUser : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll() ;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Runs only on the first request because view state keeps the items across
                // postbacks, and refilling would add each role again.
                BandRole();
            }
        }
        public void BandRole()
        {

           DataTable dt = AspNetPagebll.GetList("", "Lz_Roles");
            foreach (DataRow dr in dt.Select())
            {
                // The ListItem is built from text alone, so its Text and Value are both the
                // description.
                DropDownList2.Items.Add(new ListItem(dr["Description"].ToString()));

            }
        }

        protected void btnAdds_Click(object sender, EventArgs e)
        {
        }
    }
}
