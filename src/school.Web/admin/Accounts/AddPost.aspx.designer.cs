namespace CYVIVIA.admin
{
    public partial class AddPost
    {
        protected global::System.Web.UI.WebControls.TextBox txtDescriptions;
    }
}
