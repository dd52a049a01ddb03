/*
 * Handles enrolment registration for one student identified by the stuTicketNum request parameter:
 * it loads the student from sh_Student and any saved registration from StudentInfo and the
 * VStudentInfoTeacher view, then fills text boxes and the public fields the markup displays.
 * Page_Load refills those fields on every request because the page object is rebuilt each time,
 * and btnAdds_Click relies on stuTicketNum, StudentName and Score being set before it runs.
 * btnAdds_Click inserts a StudentInfo row when none exists for the ticket number and updates it
 * otherwise, then alerts and redirects. IsPayment and Check disable the save button unless a
 * payment row and a fee-audit row exist. Button1_Click converts a 15-digit ID number to 18 digits,
 * and btnAdd_Click copies that result into the form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using school.Web.Admin;
using school.Common;
using System.Data;
using System.Data.SqlClient;
using school.BLL;
using school.Model;
namespace school.Web.Admin
{
    public partial class Registration : System.Web.UI.Page
    {
        /// <summary>
        /// Shared data access; every lookup on this page passes a where clause and a table or view
        /// name to its GetList.
        /// </summary>
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        BStudentInfo StudentInfobll = new BStudentInfo();
        /// <summary>
        /// Reused by both branches of btnAdds_Click as the record handed to Add or Update.
        /// </summary>
        MStudentInfo StudentInfoM = new MStudentInfo();
        BRelationship Relationshipbll = new BRelationship();
        MRelationship RelationshipM = new MRelationship();
        
        public string Graduated;//是否毕业
        String jymm;//判断校验位
        String sfzh18;//前17位
        /// <summary>
        /// Set from the request in Page_Load and used as the key in every query on the page; it
        /// stays null when the parameter is absent.
        /// </summary>
        public string stuTicketNum;//准在号
        public string strstuTicketNum;//准在号
        public string StudentName;//学生姓名
        /// <summary>
        /// Copied into Five by btnAdds_Click, so bandStudentInfo must have filled it earlier in the
        /// same request.
        /// </summary>
        public string Score;//总分
        public string UserName;//操作人员
        /// <summary>
        /// Filled by BandTime from stuTransactionType, the column in which the insert branch of
        /// btnAdds_Click stores the creation time.
        /// </summary>
        public string Time;//办理时间
        public string UpdateTime;//修改时间
        public string AdmissionNumber;
        protected void Page_Load(object sender, EventArgs e)
        {
            // First load only: panels start hidden and the text boxes are filled from any saved
            // registration. On postbacks the boxes are left alone so the user's edits reach
            // btnAdds_Click.
            if (!IsPostBack)
            {
                this.Panel1.Visible = false;
                this.btnAdds.Text = "确定";
                this.Panel2.Visible = false;
                this.Panel3.Visible = false;
               
                  if (Request.Params["stuTicketNum"] != null)
                {
                    if (Request.Params["stuTicketNum"].ToString() != "")
                    {
                        stuTicketNum = Request.Params["stuTicketNum"].ToString();
                        // A StudentInfo row keyed by One means the student is already registered,
                        // so Panel1 is shown and the button switches to update mode.
                        DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "StudentInfo");
                        if (dt.Rows.Count > 0)
                        {
                            this.Panel1.Visible = true;
                            btnAdds.Text = "修改";
                            BandRegistrationInfo();
                            bandStudentInfo();
                            BandTime();
                        }
                        else
                        {
                            BandTime();
                            BandRegistrationInfo();
                            bandStudentInfo();
                         
                        }

                    }
                } 
            }
            // Runs on every request, postbacks included, to rebuild the public fields that the
            // markup and btnAdds_Click read. On first load it repeats the student and time binding
            // done above.
            if (Request.Params["stuTicketNum"] != null)
            {
                if (Request.Params["stuTicketNum"].ToString() != "")
                {
                    stuTicketNum = Request.Params["stuTicketNum"].ToString();
                    DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "StudentInfo");
                    if (dt.Rows.Count > 0)
                    {
                        this.Panel1.Visible = true;
                        btnAdds.Text = "修改";
                        bandStudentInfo();
                        BandTime();
                    }
                    else
                    {
                        BandTime();
                        bandStudentInfo();
                    }

                }
            }
            // Run after the binding so that either check can disable btnAdds; each decides on its
            // own, and both use stuTicketNum.
            IsPayment();
            Check();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null stays null and concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 教务绑定人员操作时间
        /// </summary>
        public void BandTime()
        {
            // Reads the registration through VStudentInfoTeacher. With no row only UpdateTime is
            // reset, and Time keeps its default null.
            DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "VStudentInfoTeacher");
            if (dt.Rows.Count > 0)
            {
                Time = dt.Rows[0]["stuTransactionType"].ToString();
                UpdateTime = dt.Rows[0]["stuTransactionDate"].ToString();
            }
            else
            {
                UpdateTime = "";
            }
        }
        /// <summary>
        /// 绑定学籍登记信息
        /// </summary>
        public void BandRegistrationInfo()
        {

          // Columns Two, Three and Four fill the guardian phone, height and weight boxes.
          // btnAdds_Click writes the same boxes back to the same generic properties, so the two
          // mappings must stay in step.
          DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "VStudentInfoTeacher");
                if (dt.Rows.Count > 0)
                {
                    this.txtTrueName.Text = dt.Rows[0]["stuHouseholdName"].ToString();
                    this.txtCardID.Text = dt.Rows[0]["stuIDCard"].ToString();
                    this.txtGuardian.Text = dt.Rows[0]["stuGuardian"].ToString();
                    this.txtGuardianTelPhone.Text = dt.Rows[0]["Two"].ToString();
                    this.txtHeight.Text = dt.Rows[0]["Three"].ToString();
                    this.txtBodyWeight.Text = dt.Rows[0]["Four"].ToString();
                    this.UserName = dt.Rows[0]["teaName"].ToString();
                }
            else
                {
                }
        }
        /// <summary>
        /// 绑定学生信息
        /// </summary>
        public void bandStudentInfo()
        {
            // Looks the student up in sh_Student by ticket number. A missing record only shows a
            // message, leaving StudentName, Score and the other fields null for the rest of the
            // request.
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + SqlEscape(stuTicketNum) + "'", "sh_Student");
                if (dt.Rows.Count > 0)
                {

                    this.StudentName = dt.Rows[0]["stuName"].ToString();
                    this.Score = dt.Rows[0]["StuScore"].ToString();
                    this.strstuTicketNum = stuTicketNum.ToString();
                    this.Graduated = dt.Rows[0]["Graduated"].ToString();
                    this.AdmissionNumber = dt.Rows[0]["AdmittedNumber"].ToString();
                }
                else
                {
                    MessageBox.Show(this.Page, "学生信息不存在");
                }
           
        }

        /// <summary>
        /// 注册学籍
        /// </summary>

        protected void btnAdds_Click(object sender, EventArgs e)
        {




            // Chooses update or insert by whether a StudentInfo row already exists for this ticket
            // number; Page_Load set stuTicketNum earlier in the same request.
            DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "StudentInfo");
            
            if (dt.Rows.Count > 0)
            {
              
                // Fields that have no input on this form are saved as empty strings.
                StudentInfoM.classID = "";
             StudentInfoM.Five = Score;
            StudentInfoM.Four = this.txtBodyWeight.Text.ToString().Trim();
            StudentInfoM.One = stuTicketNum.ToString();
            StudentInfoM.stuDemo = "";
            StudentInfoM.studentEnrollmentNum = "";
            StudentInfoM.stuGradeName = "";
            StudentInfoM.stuGuardian = this.txtGuardian.Text.ToString().Trim();
            StudentInfoM.stuHouseholdName = this.txtTrueName.Text.ToString().Trim();
            StudentInfoM.stuIDCard = this.txtCardID.Text.ToString().Trim();
            StudentInfoM.stuManagers = "" ;
            StudentInfoM.stuManagersPhone = "";
            StudentInfoM.stuName = StudentName;
            StudentInfoM.stuOldGrade = "" ;
            // A 住宿费 payment row whose Two equals '0.00' marks the student as not boarding. Any
            // other case, including no such payment row at all, stores 住宿 in stuPwd.
            DataTable temp2 = AspNetPagebll.GetList(" stuTicketNum='" + SqlEscape(stuTicketNum) + "'and Two = '0.00' and paymentType = '住宿费'", "VStudentPayment");
            if(temp2.Rows.Count > 0)
            {
                StudentInfoM.stuPwd = "不住宿";
            }
            else
            {
                StudentInfoM.stuPwd = "住宿";
            }
            // On update the current time goes to stuTransactionDate, which BandTime shows as
            // UpdateTime. stuTransactionType keeps the creation time from the existing row.
            StudentInfoM.stuTransactionDate = DateTime.Now.ToString();
            StudentInfoM.stuTransactionMonth = "";
            StudentInfoM.stuTransactionType = dt.Rows[0]["stuTransactionType"].ToString();
            StudentInfoM.Three = this.txtHeight.Text.ToString().Trim();
            StudentInfoM.Two = this.txtGuardianTelPhone.Text.ToString().Trim();
            // stuID picks the row to update; int.Parse throws if the column is empty.
            StudentInfoM.stuID = int.Parse(dt.Rows[0]["stuID"].ToString());
            // The operator id comes from Session["stuID"]. A missing entry throws
            // NullReferenceException and a non-numeric one throws FormatException; neither is
            // caught here.
            StudentInfoM.TeaID = int.Parse(Session["stuID"].ToString().Trim());
           
                bool B = StudentInfobll.Update(StudentInfoM);
                if (B == true)
                {
                    
                    MsgBox1("修改学籍成功", "GoRegistration.aspx");
                }
                else
                {
                    MessageBox.Show(this.Page, "修改学籍出错");
                }
            }
            else
            {

                StudentInfoM.classID = "";
                StudentInfoM.Five = Score;
                StudentInfoM.Four = this.txtBodyWeight.Text.ToString().Trim();
                StudentInfoM.One = stuTicketNum.ToString();
                StudentInfoM.stuDemo = "";
                StudentInfoM.studentEnrollmentNum = "";
                StudentInfoM.stuGradeName = "";
                StudentInfoM.stuGuardian = this.txtGuardian.Text.ToString().Trim();
                StudentInfoM.stuHouseholdName = this.txtTrueName.Text.ToString().Trim();
                StudentInfoM.stuIDCard = this.txtCardID.Text.ToString().Trim();
                StudentInfoM.stuManagers = "";
                StudentInfoM.stuManagersPhone = "";
                StudentInfoM.stuName = StudentName;
                StudentInfoM.stuOldGrade = "";
                
                DataTable temp3 = AspNetPagebll.GetList(" stuTicketNum='" + SqlEscape(stuTicketNum) + "' and Two = '0.00' and paymentType = '住宿费'", "VStudentPayment");
                if (temp3.Rows.Count > 0)
                {
                    StudentInfoM.stuPwd = "不住宿";
                }
                else
                {
                    StudentInfoM.stuPwd = "住宿";
                }
                StudentInfoM.stuTransactionMonth = "";
                // On insert the creation time is stored in stuTransactionType, which BandTime
                // later shows as Time, and stuTransactionDate is left unset.
                StudentInfoM.stuTransactionType = DateTime.Now.ToString();
                StudentInfoM.Three = this.txtHeight.Text.ToString().Trim();
                StudentInfoM.Two = this.txtGuardianTelPhone.Text.ToString().Trim();
                StudentInfoM.TeaID = int.Parse(Session["stuID"].ToString().Trim());
                bool B = StudentInfobll.Add(StudentInfoM);

                if (B == true)
                {

                    MsgBox1("学籍注册成功", "GoRegistration.aspx");
               
                }
                else
                {

                    MessageBox.Show(this.Page, "学籍注册出错");
                }

            }
        }


        /// <summary>
        ///  判断学院是否允许报道
        /// </summary>
        public void IsPayment()
        {
            // Any sh_Payment row for the ticket number allows registration. With none, Panel2's
            // notice is shown and btnAdds is disabled.
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + SqlEscape(stuTicketNum) + "'", "sh_Payment");

            if (dt.Rows.Count > 0)
            {
            }
            else
            {
                this.Panel2.Visible = true;
                this.btnAdds.Enabled = false;
            }
        }

        /// <summary>
        ///  判断财务是否允许报道
        /// </summary>
        public void Check()
        {
            // Same gate for the fee audit: with no VAuditFeeTeacher row, Panel3 is shown and
            // btnAdds is disabled, whatever IsPayment decided.
            DataTable dt = AspNetPagebll.GetList(" One='" + SqlEscape(stuTicketNum) + "'", "VAuditFeeTeacher");

            if (dt.Rows.Count > 0)
            {
            }
            else
            {
                this.Panel3.Visible = true;
                this.btnAdds.Enabled = false;
            }
        }

        /// <summary>
        /// 转院信息添加
        /// </summary>
        protected void btnUpgrade_Click(object sender, EventArgs e)
        {


            // Only reopens the client dialog by running showModalPopup after the postback; nothing
            // is saved here.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);
 

                
            
        }

        protected void Button8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the result of Button1_Click. The error text that method may leave in lblCardID18
        /// is shorter than 18 characters, so it never reaches txtCardID.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (lblCardID18.Text.ToString().Trim().Length == 18) //只填入转换出的18位身份证号，不填入出错提示
            {
                this.txtCardID.Text = lblCardID18.Text.ToString().Trim();
            }
            bandStudentInfo();

  

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Registered first so the dialog reopens after this postback whichever branch follows,
            // and lblCardID18 is shown inside it.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);
            String usersfzh = this.txtIDCards.Text.ToString();
            // Only exactly 15 ASCII digits are accepted. Anything else, an 18-digit number
            // included, gets the error text.
            if (usersfzh.Length != 15 || !System.Text.RegularExpressions.Regex.IsMatch(usersfzh, "^[0-9]+$"))
            {
                lblCardID18.Text = "您输入的身份证号有误，请重新输入！";
            }
            else
            {
                // The two-digit year starts at index 6. A leading 0 is read as 20xx and anything
                // else as 19xx. The int 20 or 19 concatenates as text, so 123456001231012 becomes
                // 12345620001231012.
                if (usersfzh.Substring(6, 1) == "0")
                {
                    sfzh18 = usersfzh.Substring(0, 6) + 20 + usersfzh.Substring(6, 9);
                }
                else
                {
                    sfzh18 = usersfzh.Substring(0, 6) + 19 + usersfzh.Substring(6, 9);
                }
                //用于记录身份证前17位每位与其相应的值相乘的和 

                //将前17位身份证号的每一位和与其相应的系数相乘然后再求和 

                int a1 = Convert.ToInt16(sfzh18.Substring(0, 1)) * 7;//7 

                int a2 = Convert.ToInt16(sfzh18.Substring(1, 1)) * 9; //9 

                int a3 = Convert.ToInt16(sfzh18.Substring(2, 1)) * 10; //10 

                int a4 = Convert.ToInt16(sfzh18.Substring(3, 1)) * 5; //5 

                int a5 = Convert.ToInt16(sfzh18.Substring(4, 1)) * 8; //8 

                int a6 = Convert.ToInt16(sfzh18.Substring(5, 1)) * 4; //4 

                int a7 = Convert.ToInt16(sfzh18.Substring(6, 1)) * 2; //2 

                int a8 = Convert.ToInt16(sfzh18.Substring(7, 1)) * 1; //1 

                int a9 = Convert.ToInt16(sfzh18.Substring(8, 1)) * 6; //6 

                int a10 = Convert.ToInt16(sfzh18.Substring(9, 1)) * 3; //3 

                int a11 = Convert.ToInt16(sfzh18.Substring(10, 1)) * 7; //7 

                int a12 = Convert.ToInt16(sfzh18.Substring(11, 1)) * 9; //9 

                int a13 = Convert.ToInt16(sfzh18.Substring(12, 1)) * 10; //10 

                int a14 = Convert.ToInt16(sfzh18.Substring(13, 1)) * 5; //5 

                int a15 = Convert.ToInt16(sfzh18.Substring(14, 1)) * 8; //8 

                int a16 = Convert.ToInt16(sfzh18.Substring(15, 1)) * 4; //4 

                int a17 = Convert.ToInt16(sfzh18.Substring(16, 1)) * 2; //2 

                // Weighted sum of the 17 digits; for 12345620001231012 it comes to 211.
                int y = a1 + a2 + a3 + a4 + a5 + a6 + a7 + a8 + a9 + a10 + a11 + a12 + a13 + a14 + a15 + a16 + a17;

                // The remainder mod 11 picks the check character. For example 211 % 11 = 2 gives
                // X, so the label shows 12345620001231012X.
                switch (y % 11)
                {
                    case 0:
                        jymm = "1";//如果余数为0则校验码为1
                        break;
                    case 1:
                        jymm = "0";
                        break;
                    case 2:
                        jymm = "X";
                        break;
                    case 3:
                        jymm = "9";
                        break;
                    case 4:
                        jymm = "8";
                        break;
                    case 5:
                        jymm = "7";
                        break;
                    case 6:
                        jymm = "6";
                        break;
                    case 7:
                        jymm = "5";
                        break;
                    case 8:
                        jymm = "4";
                        break;
                    case 9:
                        jymm = "3";
                        break;
                    case 10:
                        jymm = "2";
                        break;
                }
                lblCardID18.Text = sfzh18 + jymm;
            }
            
        }

        /// <summary>
        /// Writes an inline script that alerts _Msg and then navigates to URL. Both values are
        /// placed inside single-quoted JavaScript strings, and every caller here passes fixed text.
        /// </summary>
        public void MsgBox1(string _Msg, string URL)
        { 
            string Msg;
            Msg = " <script> alert( '" + _Msg +  " ');location.href= '" + URL + " '; </script> ";
            Response.Write(Msg);
        }
    }
}
