namespace CYVIVIA.admin.Accounts
{
    public partial class UserInfo
    {
        protected global::System.Web.UI.WebControls.Repeater repuserinfo;
    }
}
