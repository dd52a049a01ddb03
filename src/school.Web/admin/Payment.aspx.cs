/*
 * Records the fees for the student identified by the admission-ticket number typed into
 * txtTicketNum. Every request reads the ticket again and reloads student, audit and teacher
 * details into the public fields. Page_Load resets the panels and then lets bandStudentInfo and
 * CheckPayment decide which panels show and whether btnAdd is enabled. Totals are built from
 * sh_PaymentType: the ordinary fee types, the optional stay fee chosen with rbY or rbN, and the
 * PeiYang fee typed into txtPeiYangFee. Payments writes one sh_Payment row per fee. Most handlers
 * register showModalPopup again so the dialog reopens after their postback.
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
using System.Text;
using school.Common;
using school.Model;
using school.BLL;
namespace school.Web.Admin
{
    public partial class Payment : System.Web.UI.Page
    {
        /// <summary>
        /// The ticket number every query uses. Page_Load copies it from txtTicketNum on every
        /// request, so handlers always see the box's current content.
        /// </summary>
        public string stuTicketNum;
        public string StudentName;
        public string strstuTicketNum;
        public string sex;
        public string Graduated;
        public string strstate;
        public string StudentID;
        public string Time;
        public string UserName;
        public string Money;
        public string AdmissionNumber;
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        string strPaymentType = "";
        Bll_sh_Payment Paymentbll = new Bll_sh_Payment();
        Model_sh_Payment PaymentM = new Model_sh_Payment();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Panels are hidden and Add is enabled by default on each request. bandStudentInfo and
            // CheckPayment, which run after this, can only show panels or disable the button, so
            // any disabling reason wins.
            Panel2.Visible = false;
            Panel1.Visible = false;
            btnAdd.Enabled = true;
            if (!IsPostBack)
            {
                 stuTicketNum = txtTicketNum.Text.ToString().Trim();
            bandStudentInfo();
            btnAdd.Enabled = true;
            }
            // Losing focus in the PeiYang fee box posts back as if btnUpdatePeiYangFee were
            // clicked, so leaving the box recalculates the total.
            txtPeiYangFee.Attributes["onblur"] = Page.ClientScript.GetPostBackEventReference(btnUpdatePeiYangFee, null);
            stuTicketNum = txtTicketNum.Text.ToString().Trim();
            bandStudentInfo();
            CheckPayment();
        
        }
        public void BandAdmissionNumber()
        { }
        public void CheckPayment()
        {
            // Any existing sh_Payment row for this ticket counts as already paid. It shows Panel1
            // and disables Add, so the button cannot record a second set of rows.
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Payment");
            if(dt.Rows.Count>0)
            {
            Panel1.Visible = true;
            btnAdd.Enabled = false;
            }
        }
        public void bandStudentInfo()
        {
           
            // Time comes from the view's One column, together with the teacher name. Both stay
            // null when the view has no row for the ticket.
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "VPaymentTeacher");
            if (dt.Rows.Count > 0)
            {
                Time = dt.Rows[0]["One"].ToString();
                UserName = dt.Rows[0]["teaName"].ToString();
            }
            DataTable dt2 = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Student");
          
            // Looks for an sh_AuditFee row whose One is the ticket. Without one, Panel2 shows and
            // Add is disabled, so a payment cannot be taken before an audit record exists.
            DataTable dt3 = AspNetPagebll.GetList(" One='" + stuTicketNum.Replace("'", "''") + "'", "sh_AuditFee"); 
            if (dt3.Rows.Count > 0)
            {
                strstate = dt3.Rows[0]["AuditContent"].ToString();
            }
            else
            {
                Panel2.Visible = true;
                btnAdd.Enabled = false;
 
            }
            if (dt2.Rows.Count > 0)
            {
                StudentName = dt2.Rows[0]["stuName"].ToString();
                StudentID = dt2.Rows[0]["stuID"].ToString();
                strstuTicketNum = stuTicketNum.ToString();
                // stuSex is compared against a boolean's text form. "True" gives the first value;
                // any other text, including a null column (which gives ""), gives the second.
                if (dt2.Rows[0]["stuSex"].ToString() == "True")
                {
                    sex = "男";
                }
                else
                {
                    sex = "女";
                }
                Graduated = dt2.Rows[0]["Graduated"].ToString();
                AdmissionNumber = dt2.Rows[0]["AdmittedNumber"].ToString();
            }
        }
        /// <summary>
        /// Prefills the PeiYang box from the student's TrainingFee and sums paymoney over the
        /// ordinary fee types, with the stay fee shown as 0. For example, ordinary fees of 100 and
        /// 200 with a TrainingFee of 3000 give a total of 3300. Rows[0] and decimal.Parse both
        /// throw if the student or the TrainingFee value is missing.
        /// </summary>
        public void BandPeiYangFee()
        {

            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Student");
            txtPeiYangFee.Text = dt.Rows[0]["TrainingFee"].ToString();
            decimal Total = 0;
            DataTable dt2 = AspNetPagebll.GetList(" paymentType != '住宿费' and paymentType != '培养费'", "sh_PaymentType");
            foreach (DataRow dr in dt2.Select())
            {
                // decimal.Parse uses the current culture and throws FormatException on an empty or
                // non-numeric paymoney.
                Total += decimal.Parse(dr["paymoney"].ToString());
            }
            lblStayFee.Text = "0";
            lblAllTotal.Text =( Total+decimal.Parse(txtPeiYangFee.Text.ToString())).ToString();
        }
        /// <summary>
        /// 费用类型
        /// </summary>
        /// <returns></returns>
        public string PaymentType()
        {
            // Emits one table row of HTML per ordinary fee type, with the type name and amount
            // inserted as they are. The result is also kept in strPaymentType.
            DataTable dt = AspNetPagebll.GetList(" paymentType != '培养费' and paymentType != '住宿费'", "sh_PaymentType");
            StringBuilder sb = new StringBuilder();
            foreach (DataRow dr in dt.Select())
            {


                sb.Append("<tr>");
                sb.Append("<td align='left'></td>");
                sb.Append("<td align='left'><span style='color:Red; font-weight:bold;font-size:14px; line-height:25px'>");
                sb.Append(dr["paymentType"].ToString());
                sb.Append("：");
                sb.Append(dr["paymoney"].ToString());
                sb.Append("元</span></td> ");
                sb.Append("<td align='right'></td>");
                sb.Append("<td align='left'></td>");
                sb.Append("</tr>");
                
            }
            strPaymentType = sb.ToString();
            return strPaymentType;
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Payments();

        }
        public void Payments()
        {


            // The popup is registered before validation, so the dialog stays open even when the
            // method returns early.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);
            // Stops before any row is written if the PeiYang box does not hold a number.
            if (!CheckPeiYangFee()) return;
            bool Paid = true; //每项费用都记入后才提示缴费成功
            DataTable dt = AspNetPagebll.GetList(" paymentType != '培养费' and paymentType != '住宿费'", "sh_PaymentType");
            // Writes one row per ordinary fee type, with that type's paymoney in Two and the
            // current time in One. teaID comes from Session["stuID"], which login sets to the
            // teacher's ID; if the session entry is missing, ToString throws.
            foreach (DataRow dr in dt.Select())
            {
                PaymentM.classID = "";
                PaymentM.GradeName = "";
                PaymentM.isPay = true;
                PaymentM.paymentTypeID = dr["paymentTypeID"].ToString();
                PaymentM.stuEnrollmentNum = "";
                PaymentM.stuID =StudentID;
                PaymentM.stuTicketNum =stuTicketNum;
                PaymentM.TeacherNumber = "";
                PaymentM.teaID = Session["stuID"].ToString();
                PaymentM.One = System.DateTime.Now;
                PaymentM.Two = dr["paymoney"].ToString();
                PaymentM.Three = "";
                PaymentM.PaymentRemark = txtPaymentRemark.Text.ToString();
                int aa = Paymentbll.Add(PaymentM);
                if (aa > 0)
                {
                    // Shown for each ordinary fee row that is added, so several success messages
                    // can queue up before the final alert.
                    MessageBox.Show(this.Page, "缴费成功");
                }
                else
                {
                    Paid = false;
                    MessageBox.Show(this.Page, "缴费出错");
                }

            }
            // A stay-fee row is always written: the full stay paymoney when rbY is checked, "0.00"
            // otherwise. Rows[0] requires the stay fee type to exist in sh_PaymentType.
            if (rbY.Checked == true)
            {
                DataTable dt3 = AspNetPagebll.GetList(" paymentType = '住宿费'", "sh_PaymentType");
                PaymentM.classID = "";
                PaymentM.GradeName = "";
                PaymentM.isPay = true;
                PaymentM.paymentTypeID = dt3.Rows[0]["paymentTypeID"].ToString();
                PaymentM.stuEnrollmentNum = "";
                PaymentM.stuID =StudentID;
                PaymentM.stuTicketNum =stuTicketNum;
                PaymentM.TeacherNumber = "";
                PaymentM.teaID = Session["stuID"].ToString();
                PaymentM.One = System.DateTime.Now;
                PaymentM.Two = dt3.Rows[0]["paymoney"].ToString();
                PaymentM.Three = "";
                PaymentM.PaymentRemark = txtPaymentRemark.Text.ToString();
                int bb = Paymentbll.Add(PaymentM);
                if (bb > 0)
                {
                    
                }
                else
                {
                    Paid = false;
                    MessageBox.Show(this.Page, "缴费出错");
                }
            }
            else
            {
                DataTable dt3 = AspNetPagebll.GetList(" paymentType = '住宿费'", "sh_PaymentType");
                PaymentM.classID = "";
                PaymentM.GradeName = "";
                PaymentM.isPay = true;
                PaymentM.paymentTypeID = dt3.Rows[0]["paymentTypeID"].ToString();
                PaymentM.stuEnrollmentNum = "";
                PaymentM.stuID =StudentID;
                PaymentM.stuTicketNum =stuTicketNum;
                PaymentM.TeacherNumber = "";
                PaymentM.teaID = Session["stuID"].ToString();
                PaymentM.One = System.DateTime.Now;
                PaymentM.Two = "0.00";
                PaymentM.Three = "";
                PaymentM.PaymentRemark = txtPaymentRemark.Text.ToString();
                int bb = Paymentbll.Add(PaymentM);
                if (bb > 0)
                {
                    
                }
                else
                {
                    Paid = false;
                    MessageBox.Show(this.Page, "缴费出错");
                }
            }
            // The PeiYang row records the amount typed in the box, which CheckPeiYangFee validated
            // above, not the stored TrainingFee.
            DataTable dt2 = AspNetPagebll.GetList(" paymentType = '培养费'", "sh_PaymentType");
            PaymentM.classID = "";
            PaymentM.GradeName = "";
            PaymentM.isPay = true;
            PaymentM.paymentTypeID = dt2.Rows[0]["paymentTypeID"].ToString();
            PaymentM.stuEnrollmentNum = "";
            PaymentM.stuID =StudentID;
            PaymentM.stuTicketNum =stuTicketNum;
            PaymentM.TeacherNumber = "";
            PaymentM.teaID = Session["stuID"].ToString();
            PaymentM.One = System.DateTime.Now;
            PaymentM.Two = txtPeiYangFee.Text.ToString();
            PaymentM.Three = "";
            PaymentM.PaymentRemark = txtPaymentRemark.Text.ToString();
            // Add returns an int, and a result above zero is treated as success, the same rule as
            // for the other rows.
            int cc = Paymentbll.Add(PaymentM);
            if (cc > 0)
            {
                
            }
            else
            {
                Paid = false;
                MessageBox.Show(this.Page, "缴费出错");
            }

            // The alert and reload happen only when every row succeeded. Rows already written
            // before a failure are left as they are.
            if (Paid)
            {
                MsgBox1("缴费成功", "Payment.aspx");
            }

        }

        /// <summary>
        /// Sums every type except PeiYang, so the stay fee is included, then adds the box value.
        /// For example, ordinary 100 + 200, stay 500 and box 3000 give 3800. The stay label is set
        /// before validation, so it updates even when the box is invalid.
        /// </summary>
        protected void rbY_CheckedChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);

            decimal Total = 0;
            DataTable dt = AspNetPagebll.GetList(" paymentType != '培养费'", "sh_PaymentType");
            DataTable dt3 = AspNetPagebll.GetList(" paymentType = '住宿费'", "sh_PaymentType");
            foreach (DataRow dr in dt.Select())
            {
                Total += decimal.Parse(dr["paymoney"].ToString());
            }
            lblStayFee.Text = dt3.Rows[0]["paymoney"].ToString();
            if (!CheckPeiYangFee()) return;
            lblAllTotal.Text = (Total + decimal.Parse(txtPeiYangFee.Text.ToString())).ToString();
        }

        /// <summary>
        /// Leaves out both the stay and PeiYang types and shows the stay fee as 0. With the same
        /// numbers as above, the total becomes 3300.
        /// </summary>
        protected void rbN_CheckedChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);


            decimal Total = 0;
            DataTable dt = AspNetPagebll.GetList(" paymentType != '住宿费' and paymentType != '培养费'", "sh_PaymentType");
            foreach (DataRow dr in dt.Select())
            {
                Total += decimal.Parse(dr["paymoney"].ToString());
            }
            lblStayFee.Text = "0";
            if (!CheckPeiYangFee()) return;
            lblAllTotal.Text =(Total+decimal.Parse(txtPeiYangFee.Text.ToString())).ToString();

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the current lblStayFee text instead of querying the stay type, so the result
        /// follows whichever radio button last set that label: for example, 300 + 3000 + 500 =
        /// 3800.
        /// </summary>
        protected void btnUpdatePeiYangFee_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);
            decimal Total = 0;
            decimal AllTotal = 0;
            DataTable dt = AspNetPagebll.GetList(" paymentType != '住宿费' and paymentType != '培养费'", "sh_PaymentType");
            foreach (DataRow dr in dt.Select())
            {
                Total += decimal.Parse(dr["paymoney"].ToString());
            }
            if (!CheckPeiYangFee()) return;
            AllTotal = Total + decimal.Parse(txtPeiYangFee.Text.ToString()) + decimal.Parse(lblStayFee.Text.ToString());
            lblAllTotal.Text = AllTotal.ToString();

        }

        /// <summary>
        /// 培养费须为数字，否则提示
        /// </summary>
        private bool CheckPeiYangFee()
        {
            // TryParse uses the current culture. Empty or non-numeric text returns false after
            // showing the message, and callers then stop.
            decimal Fee;
            if (decimal.TryParse(txtPeiYangFee.Text.ToString(), out Fee))
            {
                return true;
            }
            MessageBox.Show(this.Page, "请输入正确的培养费");
            return false;
        }

        protected void ddlpayRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);

        }

        /// <summary>
        /// stuTicketNum was already refreshed from the box in Page_Load. The popup opens and fees
        /// are filled only when a student with that ticket exists.
        /// </summary>
        protected void btnGet_Click(object sender, EventArgs e)
        {
            DataTable dt = AspNetPagebll.GetList(" stuTicketNum='" + stuTicketNum.Replace("'", "''") + "'", "sh_Student");
            if (dt.Rows.Count > 0)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "open", "showModalPopup();", true);
                BandPeiYangFee();
            }
            else
            {
                MessageBox.Show(this.Page, "根据准考证信息，查询不到学生，请核对后再次输入！");            
            }
        }
        //弹出提示框并跳转
        public void MsgBox1(string _Msg, string URL)
        {
            string strScript;
            strScript = " <script> alert( '"; //创建弹出窗口内容
            strScript = strScript + _Msg; //添加变量内容
            strScript = strScript + " ');location.href= '"; //弹出窗口及返回
            strScript = strScript + URL; //返回路径
            strScript = strScript + " '; </script> "; //创建跳出窗口
            Response.Write(strScript); //执行该段程序


        }

    }
}
