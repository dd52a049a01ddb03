namespace school.Web.Admin
{
    public partial class Payment
    {
        protected global::System.Web.UI.WebControls.TextBox txtTicketNum;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.TextBox txtPeiYangFee;
        protected global::System.Web.UI.WebControls.Button btnUpdatePeiYangFee;
        protected global::System.Web.UI.WebControls.RadioButton rbY;
        protected global::System.Web.UI.WebControls.RadioButton rbN;
        protected global::System.Web.UI.WebControls.Label lblStayFee;
        protected global::System.Web.UI.WebControls.Label lblAllTotal;
        protected global::System.Web.UI.WebControls.TextBox txtPaymentRemark;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
