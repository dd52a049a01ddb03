/*
 * Adds or edits a sh_Ses record made of a name and an IsUse flag. The mode comes from the sesID
 * request parameter and is recorded in lbtitle's text. SesInfo and btnAdd_Click later compare that
 * text with the add-mode title to choose between loading, Add and Update. Page_Load refills
 * strSecID on every request because the field starts null each time, and the click handler, which
 * runs after Page_Load, needs it for the update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.BLL;
using school.Model;
using school.Common;

namespace school.Web
{
    public partial class SesEdit : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        Bll_sh_Ses sesbll = new Bll_sh_Ses();
        Model_sh_Ses SesM = new Model_sh_Ses();
        public string strSecID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A sesID that is present but empty matches neither branch here or below, so
                // lbtitle keeps its markup text and SesInfo is not called.
                if (Request.Params["sesID"] != null)
                {
                    if (Request.Params["sesID"].ToString() != "")
                    {
                        strSecID = Request.Params["sesID"].ToString();
                        lbtitle.Text = "修改届次";
                        SesInfo();
                    }
                }
                else
                {
                    lbtitle.Text = "新增届次";
                    // In add mode SesInfo sees the add title and returns without loading anything.
                    SesInfo();
                }
            }
            if (Request.Params["sesID"] != null)
            {
                if (Request.Params["sesID"].ToString() != "")
                {
                    strSecID = Request.Params["sesID"].ToString();
                    lbtitle.Text = "修改届次";
                }
            }
            else
            {
                lbtitle.Text = "新增届次";
            }
        }
        public void SesInfo()
        {
            if (lbtitle.Text != "新增届次")
            {
                // Expects a row for that sesID; Rows[0] throws when none is returned.
                DataTable dt = AspNetPagebll.GetList(" sesID='" + (int.Parse(strSecID)) + "'", "sh_Ses");
                txtSes.Text = dt.Rows[0]["sesName"].ToString();
                // IsUse is read through its string form; Convert.ToBoolean accepts True or False
                // in any letter case.
                if (Convert.ToBoolean(dt.Rows[0]["IsUse"].ToString()) == true)
                {
                    cbkUse.Checked = true;
                }
                else
                {
                    cbkUse.Checked = false;
                }
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The add branch leaves the title unchanged, so clicking again adds another record
            // instead of editing the one just saved.
            if (lbtitle.Text == "新增届次")
            {
                SesM.sesName = txtSes.Text.ToString();
                if (cbkUse.Checked == true)
                {
                    SesM.IsUse = true;
                }
                else
                {
                    SesM.IsUse = false;
                }

                int ibok = sesbll.Add(SesM);
                if (ibok > 0)
                {
                    school.Common.MessageBox.Show(this.Page, "届次添加成功");
                }
                else
                {
                    school.Common.MessageBox.Show(this.Page, "届次添加出错");
                }
            }
            else
            {
                SesM.sesName = txtSes.Text.ToString();
                if (cbkUse.Checked == true)
                {
                    SesM.IsUse = true;
                }
                else
                {
                    SesM.IsUse = false;
                }
                // strSecID here was restored from the request by Page_Load during this same
                // postback.
                SesM.sesID = int.Parse(strSecID);
                bool ibok = sesbll.Update(SesM);
                if (ibok == true)
                {
                    school.Common.MessageBox.Show(this.Page, "届次修改成功");
                }
                else
                {
                    school.Common.MessageBox.Show(this.Page, "届次修改出错");
                }
            }
        }
        protected void btnCancle_Click(object sender, EventArgs e)
        {

        }
    }
}
