namespace school.Web.Admin
{
    public partial class right
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Image Image1;
    }
}
