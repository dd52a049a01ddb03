namespace school.Web.Admin.Political
{
    public partial class PoliticalList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.HiddenField hdsearch;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;

        protected global::System.Web.UI.WebControls.TextBox txtSearch;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Repeater repeaterPolitical;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
