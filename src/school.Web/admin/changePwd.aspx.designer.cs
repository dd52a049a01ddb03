namespace Teacher.Web.Admin
{
    public partial class changePwd
    {
        protected global::System.Web.UI.WebControls.TextBox txtOldPwd;
        protected global::System.Web.UI.WebControls.TextBox txtNewPwd;
        protected global::System.Web.UI.WebControls.TextBox txtConfrimPwd;
    }
}
