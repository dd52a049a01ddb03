/*
 * Shows students awaiting approval and approved students in two separately paged grids, and
 * approves a student by copying their sh_Student row into StudentInfo. A student counts as pending
 * while no StudentInfo row has their stuID in the One column, so each successful insert moves that
 * student from GridView1 to GridView2. Approval can come from one row's "pass" command or from the
 * checked rows via Button2. Both paths reuse the single StudentInfoM instance and rebind both
 * grids after each successful add.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using school.Common;
using school.Model;
using school.BLL;
namespace school.Web.Admin
{
    public partial class CheckStudentInfo1 : System.Web.UI.Page
    {
        AspNetPageBll AspNetPagebll = new AspNetPageBll();
        BStudentInfo StudentInfobll = new BStudentInfo();
        /// <summary>
        /// One model object serves every insert; each approval overwrites its fields before calling
        /// Add.
        /// </summary>
        MStudentInfo StudentInfoM = new MStudentInfo();
        Model_sh_Student StudentM = new Model_sh_Student();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindGV();
                BindPass();
            }
        }
        /// <summary>
        /// 未审核学生
        /// </summary>
      
        private void BindGV()
        {
            // The subquery makes "pending" mean that StudentInfo holds no row whose One equals
            // this stuID.
            string strWhere = " stuID not in(select One from dbo.StudentInfo)";
            string tableName = "sh_Student";
            string orderby = " stuID DESC";
            // RecordCount is set before fetching, so the pager can work out the page count. The
            // fetch then uses the pager's current page size and index.
            AspNetPager1.RecordCount = AspNetPagebll.GetCount(strWhere, tableName);
            DataTable dt = AspNetPagebll.GetListAllPage(AspNetPager1.PageSize, AspNetPager1.CurrentPageIndex, strWhere, orderby, tableName).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                GridView1.DataSource = dt;
                GridView1.DataBind();
            }
            else
            {
                // An empty string binds as a sequence with no items, so the grid shows no data
                // rows instead of keeping stale ones.
                GridView1.DataSource = "";
                GridView1.DataBind();
            }
        }
        //审核通过的学生信息
        private void BindPass()
        {
            // Only rows whose Two equals the value the approval handlers write appear in this
            // grid.
            string strWhere = " Two='通过'";
            string tableName = "StudentInfo";
            string orderby = " stuID DESC";
            AspNetPager2.RecordCount = AspNetPagebll.GetCount(strWhere, tableName);
            DataTable dt = AspNetPagebll.GetListAllPage(AspNetPager2.PageSize, AspNetPager2.CurrentPageIndex, strWhere, orderby, tableName).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                GridView2.DataSource = dt;
                GridView2.DataBind();
            }
            else
            {
                GridView2.DataSource = ""; 
                GridView2.DataBind();
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Collects the DataKeys of checked rows as a comma-joined list. For example, checking
            // rows with keys 12 and 15 gives "12,15".
            string ID = "";//获取GV1控件的CheckBox选中项中key值即ID
            for (int K = 0; K < GridView1.Rows.Count; K++)
            {
                string key = GridView1.DataKeys[K].Value.ToString();
                CheckBox ckb = GridView1.Rows[K].FindControl("CheckBox1") as CheckBox;
                if (ckb.Checked == true)
                {
                    ID += ID == "" ? key : "," + key;
                }

            }
            if (ID == "")
            {
                MessageBox.Show(this.Page, "请选择要审核通过的学生信息!");
            }
            else
            {
                string[] arry = ID.Split(',');
                // Each selected key is looked up again in sh_Student. Exactly one row is expected;
                // if none is found, Rows[0] throws.
                for (int i = 0; i < ID.Split(',').Length; i++)
                {
                    DataTable dt = AspNetPagebll.GetList(" stuID='" + arry[i].Replace("'", "''") + "'", "sh_Student");
                    StudentInfoM.stuAddress = dt.Rows[0]["stuAddress"].ToString();
                    StudentInfoM.stuName = dt.Rows[0]["stuName"].ToString();
                    StudentInfoM.stuPwd = dt.Rows[0]["strPwd"].ToString();
                    StudentInfoM.stuSex = dt.Rows[0]["stuSex"].ToString();
                    StudentInfoM.stuIDCard = dt.Rows[0]["stuIDCard"].ToString();
                    StudentInfoM.stuGuardian = dt.Rows[0]["stuGuardian"].ToString();
                    StudentInfoM.stuGradeName = dt.Rows[0]["sourceID"].ToString();
                    // One stores the source stuID as text. This is the value BindGV's subquery
                    // tests, so this assignment is what removes the student from the pending list.
                    StudentInfoM.One = arry[i];
                    StudentInfoM.stuID = Int32.Parse(arry[i]);
                    StudentInfoM.Two = "通过";
                    StudentInfoM.Three = "审核";
                    StudentInfoM.Four = dt.Rows[0]["stuTicketNum"].ToString();
                    bool Flag = StudentInfobll.Add(StudentInfoM);
                    if (Flag)
                    {
                        // The message and both rebinds run inside the loop, once per approved
                        // student. Selecting three students shows three messages. The loop keeps
                        // going because it walks arry, not the grid rows that the rebind replaces.
                        MessageBox.Show(this.Page, "审核通过成功！");
                        BindGV();
                        BindPass();
                    }
                    else
                    {
                        MessageBox.Show(this.Page, "审核通过失败！");
                    }
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {

        }

     


        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the row's stuID, which is used both for the lookup and as
            // the One value.
            string ID = e.CommandArgument.ToString();
          
            // Copies the same columns as the bulk path, with the same requirement that the stuID
            // exists in sh_Student.
            if (e.CommandName == "pass")
            {
                DataTable dt = AspNetPagebll.GetList(" stuID='" + ID.Replace("'", "''") + "'", "sh_Student");
                StudentInfoM.stuAddress = dt.Rows[0]["stuAddress"].ToString();
                StudentInfoM.stuName = dt.Rows[0]["stuName"].ToString();
                StudentInfoM.stuPwd = dt.Rows[0]["strPwd"].ToString();
                StudentInfoM.stuSex = dt.Rows[0]["stuSex"].ToString();
                StudentInfoM.stuIDCard = dt.Rows[0]["stuIDCard"].ToString();
                StudentInfoM.stuGuardian = dt.Rows[0]["stuGuardian"].ToString();
                StudentInfoM.stuGradeName = dt.Rows[0]["sourceID"].ToString();
                StudentInfoM.One = e.CommandArgument.ToString();
                StudentInfoM.Two = "通过";
                StudentInfoM.Three = "审核";
                StudentInfoM.Four = dt.Rows[0]["stuTicketNum"].ToString();
               bool Flag= StudentInfobll.Add(StudentInfoM); 
               if (Flag)
               {
                   MessageBox.Show(this.Page, "审核通过成功！");
                   BindGV();
                   BindPass();
               }
               else
               {
                   MessageBox.Show(this.Page,"审核通过失败！");            
               }
            }
            // Writes nothing to the database. It only shows the message and rebinds the pending
            // grid, so the student stays pending.
            if (e.CommandName == "nopass")
            {
                MessageBox.Show(this.Page, "禁止成功!");
                BindGV();
            }
        }
        /// <summary>
        /// Each pager rebinds only its own grid, using the page index the pager has just changed
        /// to.
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            BindGV();
        }

        /// <summary>
        /// Re-queries approved students for the page AspNetPager2 now points at.
        /// </summary>
        protected void AspNetPager2_PageChanged(object sender, EventArgs e)
        {
            BindPass();
        }

    }
}
