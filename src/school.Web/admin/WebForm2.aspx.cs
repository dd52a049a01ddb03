using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;
using System.Data.OleDb;

namespace school.Web.Admin
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        BLL.Bll_sh_Student Studentbll = new BLL.Bll_sh_Student();


        BLL.AspNetPageBll AspNetPagebll = new BLL.AspNetPageBll();
        protected void Page_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Saves an uploaded .xls under FreshmenInformation with a time-based name. Each row of the
        /// first sheet is inserted into sh_Student, and the file is removed afterwards.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            if (filExcel2.HasFile == true)
            {
                if (filExcel2.PostedFile.ContentLength > 0)
                {
                    filename = filExcel2.FileName;
                    String[] filenames = filename.Split('.');
                    // The type is the text after the last dot, so "a.b.XLS" gives "XLS", which
                    // matches once lowered. A name without a dot yields the whole name.
                    String type = filenames[filenames.Length - 1];
                    if (type.ToLower() == "xls")
                    {
                        // The format gives a 17-digit name down to the millisecond.
                        string newfilename = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + type;

                        Response.Cookies["newfilename"].Value = newfilename;
                        string fileurl = Server.MapPath("../FreshmenInformation/") + newfilename;
                        string DIRurl = Server.MapPath("../FreshmenInformation/");
                        if (System.IO.Directory.Exists(DIRurl) == false)//如果不存在就创建file文件夹
                        {
                            System.IO.Directory.CreateDirectory(DIRurl);
                        }
                        filExcel2.PostedFile.SaveAs(fileurl);
                        Image2.ImageUrl = "images/Excel.jpg";


                        #region 导入Excel数据到数据库

                        try
                        {
                            DataSet da = ImportFromExcel(fileurl);

                            // Only the first sheet is imported. A workbook without sheets makes
                            // FillDataSet return null, and the resulting exception is shown by the
                            // catch below.
                            DataTable datatable = da.Tables[0];
                            for (int j = 0; j < datatable.Rows.Count; j++)
                            {
                                string insertsql = "";
                                insertsql = "Insert INTO sh_Student(stuName,strPwd,stuSex,polID,stuAddress,stuBirth,stuIDCard,stuTicketNum,stuEnrollmentNum,stuGuardian,stuGuardianNum,sourceID,classID,RolePostID,Graduated,StuScore,AdmittedNumber,TrainingFee,Ranking,Grade,SpecializedStudents,SpecializedStudentsScore,SpecializedStudentsProfessional)";
                                insertsql += " values(";

                                // Column 0 is skipped. Columns 1 to 23 fill the 23 listed fields
                                // in order, so the sheet must have at least 24 columns laid out
                                // that way.
                                for (int i = 1; i < datatable.Columns.Count; i++)
                                {
                                    // Only the first value (column 1) is written without a leading
                                    // comma, and column 2 is hashed as the password.
                                    if (i > 2)
                                    {
                                        // "男" and "女" in any column are stored as 'true' and
                                        // 'false'.
                                        if (datatable.Rows[j][i].ToString().Trim() == "男")
                                        {
                                            String nan = "true";
                                            insertsql = insertsql + ",'" + nan + "'";
                                        }
                                        else if (datatable.Rows[j][i].ToString().Trim() == "女")
                                        {
                                            String nv = "false";
                                            insertsql = insertsql + ",'" + nv + "'";
                                        }
                                        else
                                        {
                                            // Single quotes are doubled to keep the value inside
                                            // its SQL literal.
                                            insertsql = insertsql + ",'" + datatable.Rows[j][i].ToString().Trim().Replace("'", "''") + "'";
                                        }
                            
                                    }
                                    else
                                    {
                                        if (i == 2)
                                        {
                                            common.MD5User users = new common.MD5User();
                                            // The plain password from the sheet is passed through
                                            // MD5s and only the result is stored.
                                            string pwd = users.MD5s(datatable.Rows[j][i].ToString().Trim());
                                            insertsql = insertsql + ",'" + pwd + "'";
                                        }
                                        else if (datatable.Rows[j][i].ToString().Trim() == "男")
                                        {
                                            String nan = "true";
                                            insertsql = insertsql + ",'" + nan + "'";
                                        }
                                        else if (datatable.Rows[j][i].ToString().Trim() == "女")
                                        {
                                            String nv = "false";
                                            insertsql = insertsql + ",'" + nv + "'";
                                        }
                                        else
                                        {
                                            // The first value opens the list, so it gets no comma.
                                            insertsql = insertsql + "'" + datatable.Rows[j][i].ToString().Trim().Replace("'", "''") + "'";
                                        }
                             
                                    }
                                }
                                insertsql += ")";
                                // Each row is executed separately. A failing row stops the loop,
                                // and rows already inserted stay.
                                LTP.Accounts.DbHelperSQL.ExecuteSql(insertsql);  
                                
                            }

                        }
                        catch (Exception ex)
                        {

                            Common.MessageBox.Show(this.Page, ex.Message);
                           
                        }
                        finally
                        {
                            File.Delete(fileurl); //含学生密码的表格导入后不留在网站目录下
                        }


                        #endregion


                    }
                    else
                    {
                         Common.MessageBox.Show(this.Page,"请选择正确的图片");
                    }
                }
            }
            else
            {
                 Common.MessageBox.Show(this.Page,"请选择上传的图片");
            }
        }




        private string filename = "";
        /// <summary>
        /// Returns the sheet names without their trailing '$', each once, e.g. "Sheet1$" becomes
        /// "Sheet1". A missing file gives an empty list.
        /// </summary>
        public static ArrayList GetExcelTables(string FilePath)
        {
            DataTable dt ;
            ArrayList list = new ArrayList();
            if (System.IO.File.Exists(FilePath))
            {
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0\";Data Source=" + FilePath))
                {
                    conn.Open();
                    dt = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    // Add the sheet name to the string array.
                    int count = dt.Rows.Count;
                    // Only every second schema row is read.
                    for (int i = 0; i < count; i += 2)
                    {
                        string tableName = dt.Rows[i][2].ToString().Trim().TrimEnd('$');
                        if (list.IndexOf(tableName) < 0)
                            list.Add(tableName);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 填充数据集
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        /// <returns></returns>
        public static DataSet FillDataSet(string FilePath)
        {
            // A missing file is an error here, whereas GetExcelTables just returns an empty list.
            if (!System.IO.File.Exists(FilePath))
            {
                throw new Exception("Excel文件不存在！");
            }
            ArrayList tableList = new ArrayList();
            tableList = GetExcelTables(FilePath);
            // No sheets gives null rather than an empty DataSet.
            if (tableList.Count <= 0)
                return null;

            DataSet ds = new DataSet();
            System.Data.OleDb.OleDbConnection olecon = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=Excel 8.0");
            try
            {
                if (olecon.State == ConnectionState.Closed)
                {
                    olecon.Open();
                }
                for (int i = 0; i < tableList.Count; i++)
                {
                    string tableName = tableList[i].ToString();
                    // The '$' is added back because Jet addresses a worksheet as [Name$].
                    System.Data.OleDb.OleDbCommand da = new System.Data.OleDb.OleDbCommand("select * from [" + tableName + "$]", olecon);
                    System.Data.OleDb.OleDbDataAdapter adpter = new System.Data.OleDb.OleDbDataAdapter(da);
                    DataTable dt = new DataTable(tableName);
                    adpter.Fill(dt);
                    ds.Tables.Add(dt);
                }
            }
            finally
            {
                // Closing in finally releases the file, so the caller's File.Delete can remove it.
                if (olecon.State == ConnectionState.Open)
                {
                    olecon.Close();
                }
            }
            return ds;
        }
        /// <summary>
        /// 导入Excel数据到数据集
        /// </summary>
        /// <param name="FilePath">Excel文件路径</param>
        /// <returns></returns>
        public static DataSet ImportFromExcel(string FilePath)
        {
            return FillDataSet(FilePath);
        }
    }

}
