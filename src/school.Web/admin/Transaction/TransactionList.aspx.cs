/*
 * Lists sh_Transaction rows newest first, paged by AspNetPager1 and optionally filtered by a
 * substring of transactionType. The search text lives in the hidden field hdsearch, so paging
 * postbacks reuse the filter, and btnSearch_Click stores it and rebinds. A delete is refused while
 * sh_StudentTransaction still has rows with that transactionID. Edit and add redirect to
 * TransactionEdit.aspx, with EditID 0 meaning a new record.
 */
using school.BLL;
using school.Common;
using school.Model;
using Npgsql;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

namespace school.Web.Admin.Transaction
{
    public partial class TransactionList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly Bll_sh_Transaction transactionBll = new Bll_sh_Transaction();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindTransaction();
            }
        }
        #region 绑定列表
        private void BindTransaction()
        {
            // With an empty search the filter is empty and @search goes unused.
            string StrWhere = hdsearch.Value == "" ? "" : " transactionType like @search"; //hdsearch只存查询的文字
            // Wraps the text for LIKE, so a search of "fee" matches "%fee%".
            NpgsqlParameter search = new NpgsqlParameter("@search", "%" + hdsearch.Value + "%");
            string StrOrder = "transactionID DESC";
            string StrTable = "sh_Transaction";

            // The count and the page query use the same filter and parameter, so the pager's page
            // total matches the listed rows.
            AspNetPager1.RecordCount = anpBll.GetCount(StrWhere, StrTable, search);
            repeaterTransation.DataSource = anpBll.GetListAllPage(this.AspNetPager1.PageSize, this.AspNetPager1.CurrentPageIndex, StrWhere, StrOrder, StrTable, search).Tables[0];
            repeaterTransation.DataBind();
        }
        #endregion
        #region 分页
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            this.BindTransaction();
        }
        #endregion
        #region 模糊查询
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Cleared first so an empty search box removes the previous filter. Text made only of
            // spaces also ends up as "" after Trim.
            hdsearch.Value = "";
            if (!string.IsNullOrEmpty(txtSearch.Text.ToString()))
            {
                hdsearch.Value = txtSearch.Text.ToString().Trim();
            }
            this.BindTransaction();
        }
        #endregion
        #region 修改、删除
        protected void repeaterTransation_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int selID = int.Parse(e.CommandArgument.ToString());
                // selID is an int, so the concatenated filter contains only digits.
                string strwhere = " transactionID=" + selID;
                string strTable = "sh_StudentTransaction";
                if (anpBll.GetList(strwhere, strTable).Rows.Count > 0)
                {
                    // Rows in sh_StudentTransaction referencing this transaction block the delete
                    // before Delete is called.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示:", "<script>alert('数据已关联，无法删除')</script>", false);
                }
                else
                {
                    if (transactionBll.Delete(selID))
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示:", "<script>alert('删除成功')</script>", false);
                        BindTransaction();
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示:", "<script>alert('操作失误，删除失败')</script>", false);
                    }

                }

            }
            // A separate if rather than else; the command names differ, so at most one branch
            // runs.
            if (e.CommandName == "Update")
            {
                Response.Redirect("TransactionEdit.aspx?EditID=" + e.CommandArgument.ToString());
            }
        }
        #endregion
        #region 跳转到新增页面
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("TransactionEdit.aspx?EditID=0");
        }
        #endregion
    }
}
