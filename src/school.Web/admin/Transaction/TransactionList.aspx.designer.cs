namespace school.Web.Admin.Transaction
{
    public partial class TransactionList
    {
        protected global::System.Web.UI.WebControls.HiddenField hdsearch;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Repeater repeaterTransation;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
