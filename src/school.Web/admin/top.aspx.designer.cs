namespace school.Web.Admin
{
    public partial class top
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.ImageButton imgBtnExit;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.Timer Timer1;
        protected global::System.Web.UI.WebControls.Label lbtime;
    }
}
