namespace CYVIVIA.admin.Accounts
{
    public partial class PermissionName
    {
        protected global::System.Web.UI.WebControls.Repeater RepPermissions;
    }
}
