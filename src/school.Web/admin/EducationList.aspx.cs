/*
 * Lists sh_Education rows, newest EducationID first, in a repeater bound on first load only;
 * postbacks skip the query.
 */
using System;
using System.Web.UI;
using school.BLL;

namespace school.Web.Admin
{
    public partial class EducationList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                repeaterEducation.DataSource = anpBll.GetList(" 1=1 order by EducationID desc", "sh_Education");
                repeaterEducation.DataBind();
            }
        }
    }
}
