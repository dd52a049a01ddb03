namespace school.Web.Admin
{
    public partial class StudentInfoEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtStuName;
        protected global::System.Web.UI.WebControls.DropDownList ddlStuSex;
        protected global::System.Web.UI.WebControls.TextBox txtAdmission;
        protected global::System.Web.UI.WebControls.TextBox txtBaoKaoShool;
        protected global::System.Web.UI.WebControls.TextBox txtZhongScore;
        protected global::System.Web.UI.WebControls.TextBox txtEnrollmentNumber;
        protected global::System.Web.UI.WebControls.TextBox txtGraduateSchool;
        protected global::System.Web.UI.WebControls.TextBox txtTelephone;
        protected global::System.Web.UI.WebControls.TextBox txtPeiYangFee;
        protected global::System.Web.UI.WebControls.TextBox txtDemo;
        protected global::System.Web.UI.WebControls.Button btnAdds;
    }
}
