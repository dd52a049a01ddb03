namespace CYVIVIA.admin.Accounts
{
    public partial class PostSet
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DropUserType;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox tbkey;
        protected global::System.Web.UI.WebControls.Button btnSelect;
        protected global::System.Web.UI.WebControls.Repeater RepPost;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
