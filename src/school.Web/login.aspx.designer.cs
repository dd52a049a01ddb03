namespace school.Web
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUsername;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPass;
        protected global::System.Web.UI.HtmlControls.HtmlInputText CheckCode;
        protected global::System.Web.UI.WebControls.Button Submit;
        protected global::System.Web.UI.WebControls.Label lblMsg;
    }
}
