/*
 * Shows sh_Teacher rows a page at a time, optionally filtered by name, and handles delete and edit
 * commands. The search term lives in the hdsearch hidden field so that paging postbacks keep the
 * same filter. BindTeacher reads that term, sets the pager's record count and binds the current
 * page. Deletion is refused while sh_Payment has rows for that teacher.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using school.BLL;
using school.Common;

namespace school.Web.Admin.Teacher
{
    public partial class TeacherList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly Bll_sh_Teacher teacherBll = new Bll_sh_Teacher();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                hdsearch.Value = "";
                BindTeacher();
            }
        }
        private void BindTeacher()
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(hdsearch.Value))
            { strWhere = " teaName like'%" + hdsearch.Value.Replace("'", "''") + "%'"; }
            string filedOrder = "teaID DESC";
            string tableName = "sh_Teacher";
            // The count uses the same filter as the page query, so the pager's page total matches
            // the rows being paged.
            AspNetPager1.RecordCount = anpBll.GetCount(strWhere, tableName);
            int pageSize = AspNetPager1.PageSize;
            int pageIndex = AspNetPager1.CurrentPageIndex;
            // Rows come ordered by teaID descending, so the highest IDs appear on the first page.
            repeaterTeacher.DataSource = anpBll.GetListAllPage(pageSize, pageIndex, strWhere, filedOrder, tableName).Tables[0];
            repeaterTeacher.DataBind();
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindTeacher();
        }
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("TeacherEdit.aspx?EditId=0");
        }
        protected void repeaterTeacher_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if ("Delete" == e.CommandName)
            {
                int teaID=int.Parse(e.CommandArgument.ToString());
                string strWhere=" teaID="+teaID;
                if (anpBll.GetList(strWhere, "sh_Payment").Rows.Count > 0)
                {
                    // addScriptTags is false because each script string already carries its own
                    // script tags.
                    ScriptManager.RegisterStartupScript(Page, GetType(), "提示", "<script>alert('数据已关联，无法删除')</script>", false);
                }
                else
                {
                    if (teacherBll.Delete(teaID))
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "提示", "<script>alert('删除成功')</script>", false);
                        BindTeacher();
                    }
                    else
                        ScriptManager.RegisterStartupScript(Page, GetType(), "提示", "<script>alert('发生错误，删除失败')</script>", false);
                }
            }
            if ("Update" == e.CommandName)
            {
                // The EditID key here and EditId in lbtnAdd_Click are equivalent, since
                // Request.QueryString lookups ignore the case of keys.
                Response.Redirect("TeacherEdit.aspx?EditID=" + e.CommandArgument.ToString());
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Clearing first means a blank search box removes the filter; the pager's current page
            // index is left as it was.
            hdsearch.Value = "";
            if (!string.IsNullOrEmpty(txtSearch.Text.ToString().Trim()))
            { hdsearch.Value = txtSearch.Text.ToString().Trim(); }
            BindTeacher();
        }
        public string BindPoliticalName(int polID)
        {
            string strWhere = " polID=" + polID;
            string tableName = "sh_Political";
            DataTable dt = anpBll.GetList(strWhere, tableName);

            // Expects a sh_Political row for polID; Rows[0] throws when none exists.
            return dt.Rows[0]["polName"].ToString();
        }
    }
}
