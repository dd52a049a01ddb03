/*
 * Shows a paged, searchable list of sh_Class rows in a Repeater driven by an AspNetPager. The
 * search text is kept in the hidden field hdsearch, and BindClass reads it on every bind, so
 * search, paging and deletion share one filter. Before deleting, CheckClass checks whether any
 * sh_Student row still uses the class, and Bll_sh_Class.Delete is called only when none does; the
 * Update command opens ClassEdit.aspx for the row.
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

namespace school.Web.Admin.sh_Class
{
    public partial class ClassList : System.Web.UI.Page
    {
        readonly AspNetPageBll anpBll = new AspNetPageBll();
        readonly BLL.Bll_sh_Class classBll = new Bll_sh_Class();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                hdsearch.Value = "";
                BindClass();
            }
        }
        private void BindClass()
        {
            // Blank search text means no where clause. Otherwise the text is matched anywhere in
            // className; for example, "3" becomes "%3%" and matches "Class 13".
            string strWhere = hdsearch.Value == "" ? "" : " className like @search"; //hdsearch只存查询的文字
            NpgsqlParameter search = new NpgsqlParameter("@search", "%" + hdsearch.Value + "%");
            string fileOrderBy = " classID desc ";
            string tableName = "sh_Class";
            // The count and the page query use the same filter and parameter, so the pager's page
            // total matches the rows shown.
            AspNetPager1.RecordCount = anpBll.GetCount(strWhere, tableName, search);
            int pageSize = AspNetPager1.PageSize;
            int pageIndex = AspNetPager1.CurrentPageIndex;
            this.repeaterClass.DataSource = anpBll.GetListAllPage(pageSize, pageIndex, strWhere, fileOrderBy, tableName, search).Tables[0];
            this.repeaterClass.DataBind();
        }
        /// <summary>
        ///  查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Cleared first, so a blank or whitespace-only search drops the filter.
            hdsearch.Value = "";
            if (!string.IsNullOrEmpty(txtSearch.Text.ToString().Trim()))
            {
                hdsearch.Value = txtSearch.Text.ToString().Trim();
            }
            BindClass();
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Rebinding reads hdsearch, so moving between pages keeps the last searched text.
            BindClass();
        }

        protected void repeaterClass_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            //删除
            if ("Delete" == e.CommandName)
            {
                //获取编号
                int classID = int.Parse(e.CommandArgument.ToString());
                // A class still referenced by a student is never deleted; for example, a class
                // with 30 students triggers the alert and the list is left as it is.
                if (CheckClass(classID))
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('数据已关联，无法删除')</script>", false);
                }
                else
                {
                    if (classBll.Delete(classID))
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('删除成功')</script>", false);
                        BindClass();
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "提示：", "<script>alert('发生错误，删除失败')</script>", false);
                }
            }
            //修改
            if ("Update" == e.CommandName)
            {
                Response.Redirect("ClassEdit.aspx?EditID=" + e.CommandArgument.ToString());
            }
        }
        /// <summary>
        /// 检测数据是否已关联
        /// </summary>
        /// <param name="classID"></param>
        /// <returns>
        /// 关联  true 未关联false
        /// </returns>
        private bool CheckClass(int classID)
        {
            // Returns true when the count is above zero, meaning at least one student row has this
            // classID.
            string strWhere = " classID=" + classID;
            int num = anpBll.GetCount(strWhere, "sh_Student");
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        protected void lbtnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("ClassEdit.aspx?EditID=0");
        }
    }
}
