namespace school.Web.Admin
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.WebControls.FileUpload filExcel;
    }
}
