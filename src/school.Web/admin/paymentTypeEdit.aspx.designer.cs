namespace school.Web.Admin
{
    public partial class paymentTypeEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lbtitle;

        protected global::System.Web.UI.WebControls.TextBox txtpaymentType;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtpaymoney;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.DropDownList ddltermYearName;

        protected global::System.Web.UI.WebControls.DropDownList ddltermName;

        protected global::System.Web.UI.WebControls.DropDownList ddlpayRange;

        protected global::System.Web.UI.WebControls.CheckBox cbkIsdelivered;

        protected global::System.Web.UI.WebControls.TextBox txtpayRemarks;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Button btnCancle;
    }
}
