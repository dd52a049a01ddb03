namespace school.Web.Admin
{
    public partial class SesList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField hdsearch;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.LinkButton lbtnAdd;
        protected global::System.Web.UI.WebControls.Repeater rptSes;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
