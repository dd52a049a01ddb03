namespace school.Web.Admin
{
    public partial class PaymentTypeList
    {
        protected global::System.Web.UI.WebControls.Repeater repeaterpaymentType;
    }
}
