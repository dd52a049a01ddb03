namespace school.Web.Admin
{
    public partial class GoRegistration
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtTicketNum;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
