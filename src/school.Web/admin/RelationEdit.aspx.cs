/*
 * Adds or edits one sh_Relation row, selected by the EditId query value: 0 means add, any other
 * number is the RelationID to edit, and a missing value sends the user back to RelationList.aspx.
 * Page_Load fills the text box with the stored name in edit mode. btnAdd_Click reads EditId again
 * to choose between RelationBll.Add and Update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using BLL;
namespace school.Web.Admin
{
    public partial class RelationEdit :System.Web.UI.Page
    {
        school.BLL.AspNetPageBll anpBll = new school.BLL.AspNetPageBll();
         private readonly BRelation RelationBll = new BRelation();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (0 == this.GetParams())
                {
                    this.lbtitle.Text = "添加关系信息";
                    this.txtRelation.Text ="";
                    this.txtRelation.Focus();
                }
                else
                {
                    lbtitle.Text = "修改关系信息";
                    BindRelationName();
                }
            }
        }

        // 从QueryString参数序列中获取编辑标志
        private int GetParams()
        {
            // A non-numeric EditId makes Convert.ToInt32 throw. The -1 after Redirect is normally
            // not reached, because Redirect(url) ends the request.
            if (Request.QueryString["EditId"] != null && Request.QueryString["EditId"].ToString() != "")
            {
                return Convert.ToInt32(this.Request.QueryString["EditId"]);
            }
            else
            {
                this.Response.Redirect("RelationList.aspx");
                return -1;
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // EditId is read again on postback because nothing from Page_Load is kept between
            // requests.
            int ids = GetParams();
            string url = "RelationList.aspx";
            MReation q = new MReation();
          
            q.RelationName = this.txtRelation.Text.ToString().Trim();

            if (0==ids) //添加
            {
                // Add signals success with a value above 0. A failed update redirects to the list
                // just like a successful one, only with a different message.
                if (RelationBll.Add(q) > 0)
                {
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "添加成功", url);
                }
                else
                    school.Common.MessageBox.Show(this.Page, "发生错误，添加失败");

            }
            else  //修改
            {
           
                q.RelationID = ids;
                if (RelationBll.Update(q))
                {
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "修改成功",url);
                }
                else
                {
                    school.Common.MessageBox.ShowAndRedirect(this.Page, "发生错误，修改失败",url);
                }
                
            }
        }

        private void BindRelationName()
        {
            // The id is an int from GetParams, so it is appended without quotes. Rows[0] throws
            // IndexOutOfRangeException if no row has that id.
            string where = " RelationID=" + GetParams();
            string table = "sh_Relation";
            DataTable ds = anpBll.GetList(where, table);
            txtRelation.Text = ds.Rows[0]["Relationname"].ToString();
        }

        protected void btnCancle_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("RelationList.aspx");
        }
    }
}
