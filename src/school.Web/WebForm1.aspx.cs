/*
 * Code-behind for a page that keeps one AspNetPageBll per request in a field and wires handlers
 * for page load, a button click and a drop-down selection change, whose bodies run no statements.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.BLL;


namespace Teacher.Web
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        AspNetPageBll asp = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
      
       
    }
}
