/*
 * Shows per-student payment statistics in a repeater, optionally filtered by student name.
 * BandStatisticalDataHead builds the matching HTML header row: a name column, one column per row
 * of sh_PaymentType, then a total column. It is public, returns the markup and also stores it in
 * strStatisticalDataHead. Unlike the GetList calls, the filter passed to GetLisStatisticalData
 * begins with the word where.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

namespace school.Web.Admin
{
    public partial class StatisticsPaymentInformation : System.Web.UI.Page
    {
        private BLL.AspNetPageBll AspNetPagebll = new BLL.AspNetPageBll();
       
        public string strStatisticalDataHead;
        public string[] strStatisticalDataInfo;
        public string str1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BandStatisticalData();
            }
        }
        public void BandStatisticalData()
        {
            // 1=1 matches every row, so this binds the whole result.
            string strWhere = " where (1=1)";

            DataTable StatisticalDataDt = AspNetPagebll.GetLisStatisticalData(strWhere);
            RepStatisticalData.DataSource = StatisticalDataDt;
            RepStatisticalData.DataBind();
        }
        public string BandStatisticalDataHead()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("<tr>");
            strb.Append("<td  width='10%' height='26' bgcolor='d3eaef' class='STYLE10' align='center'>姓名</td>");
          
            DataTable paymentTypeNameDt = AspNetPagebll.GetList("", "sh_PaymentType");
         
            DataRow dr;
            DataRow[] drs = paymentTypeNameDt.Select();
            // Each payment type adds one header cell, so with 3 types the row has 5 cells
            // including name and total.
            for (int i = 0; i < drs.Length; i++)
            {
                dr = drs[i];
                strb.Append("<td width='10%' height='26' bgcolor='d3eaef' class='STYLE10' align='center'>");
                strb.Append(dr["paymentType"].ToString().Trim());
                strb.Append(@"</td>");
             
            }
            strb.Append(@"<td  width='10%' height='26' bgcolor='d3eaef' class='STYLE10' align='center'>合计</td>");
            strb.Append(@"</tr>");

            strStatisticalDataHead = strb.ToString();
            return strStatisticalDataHead;
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {



            // Blank input falls back to the unfiltered list.
            if (txtSearch.Text.ToString().Trim() != null && txtSearch.Text.ToString().Trim() != "")
            {
                // Single quotes in the input are removed rather than doubled, and the pattern is
                // wrapped in doubled quotes: searching for Li gives where stuName like ''%Li%''.
                DataTable StatisticalDataDt = AspNetPagebll.GetLisStatisticalData(" where stuName like ''%" + txtSearch.Text.ToString().Trim().Replace("'", "") + "%''");
                RepStatisticalData.DataSource = StatisticalDataDt;
                RepStatisticalData.DataBind();
            }
            else
            {
                BandStatisticalData();
            }
        }

        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {

        }
    }

}
