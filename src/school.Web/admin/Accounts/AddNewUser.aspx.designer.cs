namespace Teacher.Web.Admin.Account
{
    public partial class AddNewUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtID;
        protected global::System.Web.UI.WebControls.RadioButton rbtnN;
        protected global::System.Web.UI.WebControls.RadioButton rbtnNV;
        protected global::System.Web.UI.WebControls.RadioButton rbtnDelY;
        protected global::System.Web.UI.WebControls.RadioButton rbtnDelN;
        protected global::System.Web.UI.WebControls.RadioButton rbtnFlagY;
        protected global::System.Web.UI.WebControls.RadioButton rbtnFlagN;
        protected global::System.Web.UI.WebControls.RadioButton rbtnActivityY;
        protected global::System.Web.UI.WebControls.RadioButton rbtnActivityN;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton3;
        protected global::System.Web.UI.WebControls.RadioButton RadioButton8;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
        protected global::System.Web.UI.WebControls.Button btnAdds;
    }
}
