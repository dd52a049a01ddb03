namespace Teacher.Web.Admin.Account
{
    public partial class SetCategoriesName
    {
        protected global::System.Web.UI.WebControls.TextBox txtCategoriesName;
        protected global::System.Web.UI.WebControls.TextBox txtURL;
    }
}
