namespace school.Web.Admin.Political
{
    public partial class PoliticalEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lbtitle;
        protected global::System.Web.UI.WebControls.TextBox txtparties;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}
