/*
 * Lists records from sh_Political in pages, newest ID first, with a name search, add, edit and
 * delete. The search term is kept in the hidden field hdsearch, so paging and post-delete rebinds
 * reuse the filter without reading the text box again. Edit sends the row's ID to
 * PoliticalEdit.aspx, and add sends EditID 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace school.Web.Admin.Political
{
    public partial class PoliticalList : System.Web.UI.Page
    {

        private readonly BLL.AspNetPageBll anpBll = new BLL.AspNetPageBll();
        private readonly BLL.Bll_sh_Political politicalBll = new BLL.Bll_sh_Political();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // Starts unfiltered on first load.
                this.hdsearch.Value = "";
                BindPolitical();
            }
        }

        private void BindPolitical()
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(this.hdsearch.Value))
            {
                // For input ab'c this becomes polName like '%ab''c%', a substring match with the
                // quote doubled.
                strWhere = " polName like '%" + this.hdsearch.Value.Replace("'", "''") + "%'";
            }
            string Order = " polID desc ";
            string tableName = "sh_Political";
            // The total is set before the page size and index are read, so the pager's count
            // matches the same filter as the fetched page.
            this.AspNetPager1.RecordCount = anpBll.GetCount(strWhere, tableName);
            int pageSize = this.AspNetPager1.PageSize;
            int CurrentpageIndex = this.AspNetPager1.CurrentPageIndex;

            this.repeaterPolitical.DataSource = anpBll.GetListAllPage(pageSize, CurrentpageIndex, strWhere, Order, tableName).Tables[0];

            this.repeaterPolitical.DataBind();



        }

        protected void AspNetPager1_PageChanged(object sender, System.EventArgs e)
        {
            BindPolitical();
        }

        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Cleared first so an empty box removes a previous filter rather than keeping it.
            hdsearch.Value = "";
            if (!string.IsNullOrEmpty(txtSearch.Text.ToString().Trim()))
            {
                hdsearch.Value = txtSearch.Text.ToString().Trim();

            }
            BindPolitical();
        }

        protected void repeaterPolitical_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                int polID = int.Parse(e.CommandArgument.ToString());
                // A record still referenced by any student or teacher is not deleted, and the list
                // is only rebound after a successful delete.
                if (CheckPolitical(polID))
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, GetType(), "提示：", "<script>alert('数据已关联，无法删除')</script>", false);
                }
                else
                {
                    if (politicalBll.Delete(polID))
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('删除成功')</script>", false);
                        BindPolitical();
                    }
                    else
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('发生错误，删除失败')</script>", false);
                }
            }
            if (e.CommandName == "Update")
            {
                Response.Redirect("PoliticalEdit.aspx?EditID=" + e.CommandArgument.ToString());
            }
        }

        private bool CheckPolitical(int polID)
        {
            // True when the sum of matching rows in both tables is above zero; for example, 2
            // students and 0 teachers gives 2, which blocks the delete.
            string strWhere = " polID=" + polID;
            int n = anpBll.GetCount(strWhere, "sh_Student");
            int m = anpBll.GetCount(strWhere, "sh_Teacher");
            if (n + m > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected void lbtnAdd_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("PoliticalEdit.aspx?EditID=0");
        }
    }

}
