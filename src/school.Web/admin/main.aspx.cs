/*
 * Admin main page code-behind whose Page_Load is empty, so the server binds no data and only the
 * page's markup is rendered.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using school.BLL;
using school.Model;
using school.Common;
using System.Net.NetworkInformation;
namespace school.Web.Admin
{
    public partial class main : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }


    }
}
