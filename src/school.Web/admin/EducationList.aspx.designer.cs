namespace school.Web.Admin
{
    public partial class EducationList
    {
        protected global::System.Web.UI.WebControls.Repeater repeaterEducation;
    }
}
