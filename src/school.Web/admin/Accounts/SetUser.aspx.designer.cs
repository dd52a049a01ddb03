namespace CYVIVIA.admin.Accounts
{
    public partial class SetUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Repeater repuserinfo;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
