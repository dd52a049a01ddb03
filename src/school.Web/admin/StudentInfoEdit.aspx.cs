/*
 * Enters a new student into sh_Student with an automatically numbered stuTicketNum.
 * AdmissionNumber counts the existing ticket numbers that begin with t or T and builds the next
 * one. Page_Load runs it on every request so that strAdmissionNumber is ready before
 * btnAdds_Click, which fires after Page_Load. The click handler fills the model from the form,
 * fixed defaults and a password value derived from configuration, then saves it; on success it
 * writes a script that shows an alert and reloads the page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using school.BLL;
using school.Model;
using school.Common;

namespace school.Web.Admin
{
    public partial class StudentInfoEdit : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        Bll_sh_Student Studentbll = new Bll_sh_Student();
        /// <summary>
        /// Starts at zero on each request because the page object is created anew; AdmissionNumber
        /// adds to it.
        /// </summary>
        int Count = 0;
        Model_sh_Student StudentM = new Model_sh_Student();
        public string strAdmissionNumber;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                AdmissionNumber();
            }
            else
            {
                AdmissionNumber();
            }
        }
        public void AdmissionNumber()
        {
            DataTable dt = AspNetPagebll.GetList(" ", "sh_Student");
            {
                foreach (DataRow dr in dt.Select())
                {
                    // Each stuTicketNum must have a non-space character, because Substring(0, 1)
                    // throws on a string that is empty after trimming.
                    if ((dr["stuTicketNum"].ToString().Trim().Substring(0, 1) == "t") || (dr["stuTicketNum"].ToString().Trim().Substring(0, 1) == "T"))
                    {
                        Count = Count + 1;
                    }
                }
                // The next number is zero-padded to three digits: Count 0 gives t001, 8 gives
                // t009, 9 gives t010, 98 gives t099, 99 gives t100, and 1000 gives t1001.
                if (Count < 9)
                {
                    strAdmissionNumber = "t00" + (Count + 1).ToString();
                }
                else
                {
                    if ((Count >= 9) && (Count < 99))
                    {
                        strAdmissionNumber = "t0" + (Count + 1).ToString();
                    }
                    else
                    {
                        strAdmissionNumber = "t" + (Count + 1).ToString();
                    }
                }
            }
        }
        protected void btnAdds_Click(object sender, EventArgs e)
        {

            // Uses the number that AdmissionNumber computed during this postback's Page_Load.
            StudentM.stuTicketNum = strAdmissionNumber;                                 //准考证号
            StudentM.classID = txtDemo.Text.ToString().Trim();                          //备注
            StudentM.Grade = 0;                                                          //年级/classID
            StudentM.Graduated = txtGraduateSchool.Text.ToString().Trim();              //毕业学校
            StudentM.polID = 0;                                                //政治面貌ID
            StudentM.Ranking = 0;                                                        //名次
            StudentM.RolePostID = 0;
            StudentM.sourceID = txtBaoKaoShool.Text.ToString().Trim();                  //报考学校
            StudentM.SpecializedStudents = "";                                          //预科批次（专科生等）
            StudentM.SpecializedStudentsProfessional = "";                              //专科专业
            StudentM.SpecializedStudentsScore = "";                                      //专科成绩
            school.common.MD5User MD5User = new school.common.MD5User();
            // Every new student's strPwd is the MD5s result for the StudentDefaultPwd app setting,
            // so all new students start with the same stored value.
            string s = MD5User.MD5s(System.Configuration.ConfigurationManager.AppSettings["StudentDefaultPwd"]);
            StudentM.strPwd = s;                                                         //密码
            StudentM.stuAddress = "";                                                    //地址
            StudentM.stuBirth = null;                                                    //出身日期
            StudentM.stuEnrollmentNum = txtEnrollmentNumber.Text.ToString().Trim();     //入学编号
            StudentM.stuGuardian = "";                                                   //监护人姓名
            StudentM.stuGuardianNum = txtTelephone.Text.ToString().Trim();              //联系电话
            StudentM.stuIDCard = "";                                                     //身份证
            StudentM.stuName = txtStuName.Text.ToString().Trim();                       //姓名
            // decimal.Parse throws FormatException on a blank or non-numeric score; the fee field
            // below is parsed the same way.
            StudentM.StuScore = decimal.Parse(txtZhongScore.Text.ToString().Trim());    //中考成绩
            // Only the 男 option yields true; any other selection stores false.
            if (ddlStuSex.Text.ToString().Trim() == "男")
            {
                StudentM.stuSex = true;
            }
            else
            {
                StudentM.stuSex = false;
            }
            StudentM.AdmittedNumber = txtAdmission.Text.ToString().Trim();             //统招考号
            StudentM.TrainingFee = decimal.Parse(txtPeiYangFee.Text.ToString().Trim()); //培养费
            int ibok = Studentbll.Add(StudentM);
            if (ibok > 0)
            {
                AdmissionNumber();
                // The alert script reloads StudentInfoEdit.aspx, and that new request computes the
                // next number afresh.
                MsgBox1("学生信息录入成功", "StudentInfoEdit.aspx");
            }
            else
            {
                school.Common.MessageBox.Show(this.Page, "学生信息录入出错");
            }
        }
        /// <summary>
        /// Writes an inline script that shows _Msg in an alert and then navigates to URL; both
        /// values are placed as given inside single-quoted JavaScript strings, so neither may
        /// contain a single quote.
        /// </summary>
        public void MsgBox1(string _Msg, string URL)
        {
            string Msg;
            Msg = " <script> alert( '";
            Msg = Msg + _Msg;
            Msg = Msg + " ');location.href= '";
            Msg = Msg + URL;
            Msg = Msg + " '; </script> ";
            Response.Write(Msg);
        }
    }
}
