namespace school.Web.Admin
{
    public partial class Verification
    {
        protected global::System.Web.UI.WebControls.TextBox txtAuditContent;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
