namespace school.Web.Admin.Transaction
{
    public partial class StudentTransactionList
    {
        protected global::System.Web.UI.WebControls.Repeater repeaterStudentTransaction;
    }
}
