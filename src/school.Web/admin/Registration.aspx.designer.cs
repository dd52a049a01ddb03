namespace school.Web.Admin
{
    public partial class Registration
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnAdds;
        protected global::System.Web.UI.WebControls.TextBox txtTrueName;
        protected global::System.Web.UI.WebControls.TextBox txtCardID;
        protected global::System.Web.UI.WebControls.Button btnUpgrade;
        protected global::System.Web.UI.WebControls.TextBox txtGuardian;
        protected global::System.Web.UI.WebControls.TextBox txtGuardianTelPhone;
        protected global::System.Web.UI.WebControls.TextBox txtHeight;
        protected global::System.Web.UI.WebControls.TextBox txtBodyWeight;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtIDCards;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Label lblCardID18;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button Button8;
    }
}
