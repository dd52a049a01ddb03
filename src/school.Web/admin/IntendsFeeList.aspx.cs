/*
 * Shows the VIntendsFee view in GridView1, paged by AspNetPager1, and can export the whole view as
 * a tab-separated download named .xls. BindIntendsFee sets the pager's RecordCount from GetCount,
 * then fetches the current page with GetListAllPage ordered by Four descending. Page changes call
 * it again. Button1_Click loads all rows with GetLists, and CreateExcel writes them straight into
 * the response and ends it.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using school.Common;
using school.BLL;
using school.Model;
using System.Text;
using System.Data;

namespace school.Web.Admin
{
    public partial class IntendsFeeList : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindIntendsFee();
            }
        }
        #region  绑定
        private void BindIntendsFee()
        {
            string StrWhere = "";
            string StrOrder = " Four Desc";
            string StrTable = "VIntendsFee";
            // The total count comes from the same table and filter as the page query, so the
            // pager's page total matches the rows shown.
            AspNetPager1.RecordCount = AspNetPagebll.GetCount(StrWhere, StrTable);
            DataTable dt = AspNetPagebll.GetListAllPage(this.AspNetPager1.PageSize, this.AspNetPager1.CurrentPageIndex, StrWhere, StrOrder, StrTable).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                this.GridView1.DataSource = dt;
                this.GridView1.DataBind();
            }
            else
            {
                // An empty string enumerates no items, so the grid binds zero rows instead of
                // keeping the previous page's rows.
                this.GridView1.DataSource = "";
                this.GridView1.DataBind();
            }
        }
        #endregion

        #region 分页
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            this.BindIntendsFee();
        }
        #endregion
        #region 模糊查询
        protected void btnSearch_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region  从数据库中读到的记录集生成Excel
        public static void CreateExcel(DataSet ds, string FileName)
        {
            HttpContext.Current.Response.ContentEncoding = Encoding.GetEncoding("GB2312");
            // The body is encoded as GB2312, while the filename is URL-encoded as UTF-8 so
            // non-ASCII names can travel in the header.
            HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(FileName, System.Text.Encoding.UTF8) + ".xls");
            HttpContext.Current.Response.ContentType = "application/ms-excel";
            string strContent = "";
            string strTitle = "";
            int Cols = 0;
            DataTable dt = ds.Tables[0];
            DataRow[] drs = dt.Select();
            // Stops one column short so the last caption ends with a newline instead of a tab. For
            // example, columns A, B and C give "A\tB\tC\n". A table with no columns makes
            // dt.Columns[0] throw.
            for (Cols = 0; Cols < dt.Columns.Count - 1; Cols++)
            {
                strTitle = strTitle + dt.Columns[Cols].Caption.ToString() + "\t";
            }
            strTitle = strTitle + dt.Columns[Cols].Caption.ToString() + "\n";
            HttpContext.Current.Response.Write(strTitle);
            foreach (DataRow dr in drs)
            {
                for (Cols = 0; Cols < dt.Columns.Count - 1; Cols++)
                {
                    strContent = strContent + dr[Cols].ToString() + "\t";
                }
                strContent = strContent + dr[Cols].ToString() + "\n";
                // Each row is written as soon as it is built, and strContent is cleared so rows do
                // not accumulate.
                HttpContext.Current.Response.Write(strContent);
                strContent = "";
            }

            // Ends the response so the page's own markup is not appended to the file. In ASP.NET
            // this works by raising ThreadAbortException.
            HttpContext.Current.Response.End();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The empty filter exports every row of the view, not just the page the grid shows.
            DataSet ds = AspNetPagebll.GetLists("", "VIntendsFee");
            //把数据得出来保存到Excel里面
            CreateExcel(ds, "拟注册学籍的学生");
        }
        #endregion
        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #region 跳转到新增信息
        protected void lbtnAdd_Click(object sender, EventArgs e)
        {

        }
        #endregion

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }
    }
}
