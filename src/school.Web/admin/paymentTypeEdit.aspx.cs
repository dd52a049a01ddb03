/*
 * Adds a new sh_PaymentType row or edits the one named by the paymentTypeID request value.
 * Page_Load fills the term and session dropdowns on first load and, in edit mode, copies the
 * stored values from the VPaymentTerm view into the form; it also re-reads the ID on every
 * request. btnAdd_Click picks insert or update by the title label's text, looks up termID from the
 * chosen year and term names, and saves through Bll_sh_PaymentType.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace school.Web.Admin
{
    public partial class paymentTypeEdit : System.Web.UI.Page
    {
        private BLL.Bll_sh_PaymentType PaymentTypebll = new BLL.Bll_sh_PaymentType();
        /// <summary>
        /// One model per request, filled from the form in btnAdd_Click and passed to Add or Update.
        /// </summary>
        private Model.Model_sh_PaymentType PaymentTypeM = new Model.Model_sh_PaymentType();
        private BLL.AspNetPageBll AspNetPagebll = new BLL.AspNetPageBll();


        /// <summary>
        /// Empty until Page_Load copies the request's ID; fields don't survive between requests, so
        /// it is refilled each time.
        /// </summary>
        public string PaymentTypeID = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

                // A present but empty paymentTypeID matches neither branch, so on first load no
                // title or dropdown items are set here.
                if (Request.Params["paymentTypeID"] != null)
                {
                    if (Request.Params["paymentTypeID"].ToString() != "")
                    {
                        lbtitle.Text = "修改缴费类型";

                        PaymentTypeID =Request.Params["paymentTypeID"].ToString();
                   
                        BandtermYearName();
                        BandtermName();
                        BandpayRange();
                        BandpayRangeName();
                        BandPaymentTypeInfo();
                    }
                }
                else
                {
                    lbtitle.Text = "新增缴费类型";
                    BandtermYearName();
                    BandpayRangeName();
                    BandtermName();
                }
            }
            // Runs on postbacks too, before the button handler, so PaymentTypeID holds the ID when
            // btnAdd_Click parses it and the title still reads edit mode.
            if (Request.Params["paymentTypeID"] != null)
            {
                if (Request.Params["paymentTypeID"].ToString() != "")
                {
                    
                    lbtitle.Text = "修改缴费类型";
                    
                    PaymentTypeID = Request.Params["paymentTypeID"].ToString();
                    BandpayRange();

                }
            }
        }

        public void BandPaymentTypeInfo()
        {
            // The ID is pasted into the condition with quotes doubled; Rows[0] throws if the view
            // has no matching row.
            DataTable dt = AspNetPagebll.GetList(" paymentTypeID='" + PaymentTypeID.Replace("'", "''") + "'", "VPaymentTerm");

            txtpaymentType.Text = dt.Rows[0]["paymentType"].ToString();
            txtpaymoney.Text = dt.Rows[0]["paymoney"].ToString();
            ddlpayRange.Text = dt.Rows[0]["payRange"].ToString();
            txtpayRemarks.Text = dt.Rows[0]["payRemarks"].ToString();
            BandTerm();
            // Convert.ToBoolean accepts the True or False text a bool column prints.
            if (Convert.ToBoolean(dt.Rows[0]["Isdelivered"].ToString()) == true)
            {
                cbkIsdelivered.Checked = true;
            }
            else
            {
                cbkIsdelivered.Checked = false;
            }
        }

        public void BandpayRange()
        {
            // Shows the first sh_Ses row with IsUse true; Rows[0] throws when none is active.
            DataTable dt = AspNetPagebll.GetList(" IsUse='True'", "sh_Ses");
            ddlpayRange.Text = dt.Rows[0]["sesName"].ToString();
        }
        public void BandpayRangeName()
        {
            // Adds each active session's name as a dropdown item whose text and value are the
            // same.
            DataTable dt = AspNetPagebll.GetList(" IsUse='True'", "sh_Ses");
            DataRow dr;
            DataRow[] drs = dt.Select();
            for (int i = 0; i < drs.Length; i++)
            {
                dr = drs[i];
                ddlpayRange.Items.Add(new ListItem(dr["sesName"].ToString()));
            }
        }
        public void BandTerm()
        {
            // Queries the same view row again to select that payment type's year and term names.
            DataTable dt = AspNetPagebll.GetList(" paymentTypeID='" + PaymentTypeID.Replace("'", "''") + "'", "VPaymentTerm");
            ddltermYearName.Text = dt.Rows[0]["termYearName"].ToString();
            ddltermName.Text = dt.Rows[0]["termName"].ToString();

        }
        public void BandtermYearName()
        {
            // One item per sh_Term row, so a year shared by several terms appears more than once.
            DataTable dt = AspNetPagebll.GetList("", "sh_Term");
            DataRow dr;
            DataRow[] drs = dt.Select();
            for (int i = 0; i < drs.Length; i++)
            {
                dr = drs[i];
                ddltermYearName.Items.Add(new ListItem(dr["termYearName"].ToString()));
            }
        }

        public void BandtermName()
        {
            DataTable dt = AspNetPagebll.GetList("", "sh_Term");
            DataRow dr;
            DataRow[] drs = dt.Select();
            for (int i = 0; i < drs.Length; i++)
            {
                dr = drs[i];
                ddltermName.Items.Add(new ListItem(dr["termName"].ToString()));
            }
        }


        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The title label picks the mode: Page_Load sets the edit title whenever a non-empty
            // ID is present, so the add title means a new row.
            if (lbtitle.Text == "新增缴费类型")
            {

                PaymentTypeM.paymentType = txtpaymentType.Text.ToString().Trim();
                // decimal.Parse uses current-culture rules and throws FormatException on text such
                // as 12a; 12.50 becomes 12.50m.
                PaymentTypeM.paymoney = decimal.Parse(txtpaymoney.Text.ToString().Trim());
                PaymentTypeM.payRange = ddlpayRange.Text.ToString().Trim();
                PaymentTypeM.payRemarks = txtpayRemarks.Text.ToString().Trim();

                // Finds the termID for the chosen year and term names; with several matches the
                // last row wins, and with none termID stays 0 and is still inserted.
                DataTable TermIDdt = AspNetPagebll.GetList(" termYearName='" + ddltermYearName.Text.ToString().Trim().Replace("'", "''") + "' and termName='" + ddltermName.Text.ToString().Trim().Replace("'", "''") + "'", "sh_Term");
                DataRow dr;
                DataRow[] drs = TermIDdt.Select();
                for (int i = 0; i < drs.Length; i++)
                {
                    dr = drs[i];
                    PaymentTypeM.termID = int.Parse(dr["termID"].ToString());
                }

                if (cbkIsdelivered.Checked == true)
                {

                    PaymentTypeM.Isdelivered = true;
                }
                else
                {

                    PaymentTypeM.Isdelivered = false;
                }

                // Add returns the new paymentTypeID, so a positive value signals success.
                int newID = PaymentTypebll.Add(PaymentTypeM);


                if (newID > 0)
                {
                    Common.MessageBox.Show(this.Page, "缴费类型新增成功");
                }
                else
                {
                    Common.MessageBox.Show(this.Page, "缴费类型新增出错");
                }

            }
            else//表示修改
            {
                PaymentTypeM.paymentType = txtpaymentType.Text.ToString().Trim();
                PaymentTypeM.paymoney = decimal.Parse(txtpaymoney.Text.ToString().Trim());
                PaymentTypeM.payRange = ddlpayRange.Text.ToString().Trim();
                PaymentTypeM.payRemarks = txtpayRemarks.Text.ToString().Trim();

                DataTable TermIDdt = AspNetPagebll.GetList(" termYearName='" + ddltermYearName.Text.ToString().Trim().Replace("'", "''") + "' and termName='" + ddltermName.Text.ToString().Trim().Replace("'", "''") + "'", "sh_Term");
                DataRow dr;
                DataRow[] drs = TermIDdt.Select();
                for (int i = 0; i < drs.Length; i++)
                {
                    dr = drs[i];
                    PaymentTypeM.termID = int.Parse(dr["termID"].ToString());
                }
                if (cbkIsdelivered.Checked == true)
                {

                    PaymentTypeM.Isdelivered = true;
                }
                else
                {

                    PaymentTypeM.Isdelivered = false;
                }
                // The ID read in Page_Load picks the row TableCommand updates; int.Parse throws if
                // it is not numeric.
                PaymentTypeM.paymentTypeID = int.Parse(PaymentTypeID);
                Boolean b = PaymentTypebll.Update(PaymentTypeM);


                if (b != false)
                {
                    Common.MessageBox.Show(this.Page, "缴费类型修改成功");
                }
                else
                {
                    Common.MessageBox.Show(this.Page, "缴费类型修改出错");
                }
              
            }



        }




        protected void btnCancle_Click(object sender, EventArgs e)
        {
            // Goes back to the list without saving.
            Response.Redirect("PaymentTypeList.aspx");
        }
    }

}
