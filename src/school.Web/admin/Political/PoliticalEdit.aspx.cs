/*
 * Adds or edits one political-affiliation name in sh_Political. GetParams reads EditId from the
 * query string and sets the mode for both the first load and the save click: 0 means add, and any
 * other number means edit that polID. The first load sets the page title and, when editing, fills
 * the text box from the stored row. Saving builds a new model from the trimmed text and calls Add
 * or Update.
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
using school.Common;
using school.Model;

namespace school.Web.Admin.Political
{
    public partial class PoliticalEdit : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly Bll_sh_Political politicalBll = new Bll_sh_Political();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing or empty EditId never reaches this test, because GetParams redirects
                // to the list first.
                if (0 == GetParams())
                {
                    lbtitle.Text = "添加政治面貌信息";
                    txtparties.Text = "";
                    txtparties.Focus();
                }
                else
                {
                    lbtitle.Text = "修改政治面貌信息";
                    BindPoliticalName();
                }
            }
        }
        protected void btnCancle_Click(object sender, EventArgs e)
        {
            Response.Redirect("PoliticalList.aspx");
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int polID = GetParams();

            string href = "PoliticalList.aspx";
            Model_sh_Political politicalM = new Model_sh_Political();
            politicalM.polName = txtparties.Text.ToString().Trim();
            if (polID == 0)
            {
                if (politicalBll.Add(politicalM) > 0)
                {
                    
                    MessageBox.ShowAndRedirect(this.Page, "添加成功", href);
                }
                
                else
                    MessageBox.Show(this.Page, "发生错误，添加失败");
            }
            else
            {
                politicalM.polID = polID;
                if (politicalBll.Update(politicalM))
                {   
                    MessageBox.ShowAndRedirect(this.Page, "修改成功",href);
                }
                
                else
                { 
                    // A failed add stays on the page, but a failed update still returns to the
                    // list after the alert.
                    MessageBox.ShowAndRedirect(this.Page, "发生错误，修改失败", href); 
                }
            }

        }

        //获得政治面貌id
        private int GetParams()
        {
            // Convert.ToInt32 throws FormatException on a non-numeric EditId;
            // Response.Redirect(url) ends the request, so the -1 below is not normally returned.
            if (Request.QueryString["EditId"]!=null&&Request.QueryString["EditId"].ToString() != "")
            { return Convert.ToInt32(Request.QueryString["EditId"]); }
            else
            {
                Response.Redirect("PoliticalList.aspx");
                return -1;
            }
        }
        //得到政治面貌名称
        private void BindPoliticalName()
        {
            // The ID is an int from GetParams, so it is appended without quotes.
            string strWhere = " polID=" + GetParams();
            string tableName = "sh_Political";
            DataTable dt = anpBll.GetList(strWhere, tableName);
            if (dt.Rows.Count > 0) //记录可能已被删除
            {
                txtparties.Text = dt.Rows[0]["polName"].ToString();
            }
        }
    }
}
