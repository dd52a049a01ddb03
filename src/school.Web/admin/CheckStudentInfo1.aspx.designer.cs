namespace school.Web.Admin
{
    public partial class CheckStudentInfo1
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager2;
    }
}
