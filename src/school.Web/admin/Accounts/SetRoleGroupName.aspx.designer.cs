namespace Teacher.Web.Admin.Account
{
    public partial class SetRoleGroupName
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.TextBox txtRoleGroupName;

        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
