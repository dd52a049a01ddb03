namespace school.Web.Admin
{
    public partial class IntendsFeeList
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
