/*
 * Shows a paged, searchable list of sh_Relation rows in a Repeater with an AspNetPager. The search
 * text lives in the hidden field hdsearch, and BindRelation reads it on every bind, so page
 * changes keep the filter. BindRelation sets the pager's record count from GetCount and then binds
 * the current page from GetListAllPage, using the same where clause and NpgsqlParameter for both.
 * Row commands either delete a relation through BRelation or redirect to RelationEdit.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.BLL;
using school.Common;
using school.Model;
using LTP.Accounts.Construction;
using Npgsql;

namespace school.Web.Admin
{
    public partial class RelationList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly global::BLL.BRelation RelationBll = new global::BLL.BRelation();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                hdsearch.Value = "";
                BindRelation();
            }

        }
        private void BindRelation()
        {
            // Empty search text gives no where clause, so every row is counted and listed.
            // Otherwise the typed text is matched anywhere in RelationName; for example, "ab"
            // becomes the pattern "%ab%".
            string strWhere = hdsearch.Value == "" ? "" : " RelationName like @search"; //hdsearch只存查询的文字
            NpgsqlParameter search = new NpgsqlParameter("@search", "%" + hdsearch.Value + "%");
            string fileOrderBy = " RelationID desc ";
            string tableName = "sh_Relation";
            // The count is set before the page index is read, so the pager knows the page total
            // for this filter.
            AspNetPager1.RecordCount = anpBll.GetCount(strWhere, tableName, search);
            int pageSize = AspNetPager1.PageSize;
            int pageIndex = AspNetPager1.CurrentPageIndex;
            this.repeaterClass.DataSource = anpBll.GetListAllPage(pageSize, pageIndex, strWhere, fileOrderBy, tableName, search).Tables[0];
            this.repeaterClass.DataBind();
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("RelationEdit.aspx?EditID=0");
        }

        /// <summary>
        ///  查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Cleared first, so a blank or whitespace-only search removes the filter and shows all
            // rows.
            hdsearch.Value = "";
            if (!string.IsNullOrEmpty(txtSearch.Text.ToString().Trim()))
            {
                hdsearch.Value = txtSearch.Text.ToString().Trim();
            }
            BindRelation();
        }


        protected void repeaterClass_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            //删除
            if ("Delete" == e.CommandName)
            {
                //获取编号
                int RelationID = int.Parse(e.CommandArgument.ToString());

                // The list is rebound only after a successful delete; on failure, the rows already
                // shown stay as they are.
                if (RelationBll.Delete(RelationID))
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('删除成功')</script>", false);
                    BindRelation();
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('发生错误，删除失败')</script>", false);

            }
            //修改
            if ("Update" == e.CommandName)
            {
                Response.Redirect("RelationEdit.aspx?EditID=" + e.CommandArgument.ToString());
            }
        }
        /// <summary>
        /// 判断是否与学生表关联
        /// </summary>
        /// <param name="RelationID"></param>
        /// <returns></returns>
        private bool CheckRelation(int RelationID)
        {
            // Counts the sh_Student rows with this RelationID, and returns true for any count
            // above zero.
            string strWhere = " RelationID=" + RelationID;
            int num = anpBll.GetCount(strWhere, "sh_Student");
            if (num > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Reads the filter from hdsearch rather than txtSearch, so text typed without pressing
            // search does not change the results.
            BindRelation();
        }
    }
}
