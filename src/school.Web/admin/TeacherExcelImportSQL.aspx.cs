/*
 * Imports teachers from an uploaded Excel workbook into sh_Teacher. Button2_Click checks the
 * extension, saves the upload under ../FreshmenInformation/ with a timestamp name and reads it
 * through ImportFromExcel and FillDataSet. Those open the file with OLE DB and load every sheet
 * found by GetExcelTables into a DataSet. Button2_Click then builds and runs one INSERT statement
 * per row of the first table. The saved file is deleted in a finally block whether the import
 * finishes, stops on a failed lookup or throws.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using school.Web.Admin;


using school.Common;
using school.BLL;
using school.Model;
using System.IO;
using LTP.Accounts;
using System.Data.OleDb;
namespace school.Web.Admin
{
    public partial class TeacherInfoExcelImportSQL : System.Web.UI.Page
    {
        private AspNetPageBll AspNetPagebll = new AspNetPageBll();
        private Bll_sh_Teacher Teacherbll = new Bll_sh_Teacher();
        /// <summary>
        /// Upload name set per click; only its last dot-separated part is used, as the extension.
        /// </summary>
        private String filename = "";
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            if (this.filExcel2.HasFile)//如果有选择导入的文件的话
            {
                if (this.filExcel2.PostedFile.ContentLength > 0)
                {
                    this.filename = this.filExcel2.FileName;
                    string[] inputFileName = filename.Split(new Char[] { '.' });
                    // For a.b.XLSX the extension is XLSX, which passes the lower-cased check. A
                    // name with no dot yields the whole name and fails it.
                    string extension = inputFileName[inputFileName.Length - 1];//获得扩展名

                    if ((extension.ToLower() == "xls") || (extension.ToLower() == "xlsx"))
                    {
                        // Millisecond timestamp name, so uploads in the same second still get
                        // different files. The extension keeps its case, which Provider
                        // lower-cases before testing.
                        string newfilename = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + extension;
                        //保存用于存储生成Excel的文件名
                        Response.Cookies["newfilename"].Value = newfilename;
                        //把用户选择的文件保存到服务器上，最好用个新文件名
                        string physicalPath = Server.MapPath("../FreshmenInformation/") + newfilename;
                        string directoryPath = Server.MapPath("../FreshmenInformation/");

                        if (!System.IO.Directory.Exists(directoryPath)) //如果文件夹不存在
                        {
                            System.IO.Directory.CreateDirectory(directoryPath); //则新建文件夹
                        }
                        filExcel2.PostedFile.SaveAs(physicalPath);
                        //上传成功显示导入图片
                        this.Image2.ImageUrl = "images/Excel.jpg";
                        try
                        {
                            DataSet ds = ImportFromExcel(physicalPath);
                            // Only the first sheet returned by GetExcelTables is imported. A
                            // workbook with no sheets makes FillDataSet return null, so this line
                            // throws and the catch shows the message.
                            DataTable table = ds.Tables[0];
                            // Each data row becomes one INSERT. Under the provider's default
                            // header setting, the first sheet row names the columns and is not
                            // imported.
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                string str = "";
                                str = "Insert INTO sh_Teacher(teaName,teaPwd,teaSex,polID,teaAddress,teaTel,teaBirth,RolePostID)";
                                str += " values(";
                                // Cells map by position onto the eight insert columns: 0 name, 1
                                // password, 2 sex, 3 political status, 4 address, 5 phone, 6 birth
                                // date, 7 role. A sheet with a different column count yields a
                                // value list that does not match them.
                                for (int ii = 0; ii < table.Columns.Count; ii++)
                                {
                                    // Handles plain columns 2, 4, 5 and 6. Any cell reading 男 or 女
                                    // becomes 'true' or 'false', whichever column it is in.
                                    if (ii > 0 && ii != 1 && ii != 3 && ii != 7)
                                    {
                                        if (table.Rows[i][ii].ToString().Trim() == "男")
                                        {
                                            string strNan = "true";
                                            str += ",'" + strNan + "'";
                                        }
                                        else if (table.Rows[i][ii].ToString().Trim() == "女")
                                        {
                                            string strNv = "false";
                                            str += ",'" + strNv + "'";
                                        }
                                        else
                                        {
                                            str += ",'" + SqlEscape(table.Rows[i][ii].ToString().Trim()) + "'";
                                        }
                                    }
                                    else if (ii == 1)
                                    {
                                        // Column 1 is stored as the MD5s hash of the cell text,
                                        // never the text itself.
                                        school.common.MD5User secretpwd = new school.common.MD5User();
                                        //对密码进行MD5加密
                                        string strpwd = secretpwd.MD5s(table.Rows[i][ii].ToString().Trim());
                                        str += ",'" + strpwd + "'";
                                    }
                                    else if (ii == 3)
                                    {
                                        // Column 3 holds a political-status name, which is
                                        // replaced by its polID. An unknown name stops the import
                                        // at this row, but rows already inserted stay.
                                        DataTable dt = AspNetPagebll.GetList(" polName='" + SqlEscape(table.Rows[i][ii].ToString().Trim()) + "'", "sh_Political");
                                        if (dt.Rows.Count > 0)
                                        {
                                            str += ",'" + dt.Rows[0]["polID"].ToString().Trim() + "'";
                                        }
                                        else
                                        {
                                            MessageBox.Show(this.Page, "第" + (i + 1) + "条数据的政治面貌不存在，此条及以后的数据未导入");
                                            return;
                                        }
                                    }
                                    else if (ii == 7)
                                    {
                                        // Column 7 holds a role description that is looked up in
                                        // Lz_Roles for its RolePostID, with the same stop-on-miss
                                        // rule.
                                        DataTable dt = AspNetPagebll.GetList(" Description='" + SqlEscape(table.Rows[i][ii].ToString().Trim()) + "'", "Lz_Roles");
                                        if (dt.Rows.Count > 0)
                                        {
                                            str += ",'" + dt.Rows[0]["RolePostID"].ToString().Trim() + "'";
                                        }
                                        else
                                        {
                                            MessageBox.Show(this.Page, "第" + (i + 1) + "条数据的岗位不存在，此条及以后的数据未导入");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Reached only for column 0, the first value, which is why
                                        // it is appended without a leading comma.
                                        if (table.Rows[i][ii].ToString().Trim() == "男")
                                        {
                                            string strNan = "true";
                                            str += ",'" + strNan + "'";
                                        }
                                        else if (table.Rows[i][ii].ToString().Trim() == "女")
                                        {
                                            string strNv = "false";
                                            str += ",'" + strNv + "'";
                                        }
                                        else
                                        {
                                            str += "'" + SqlEscape(table.Rows[i][ii].ToString().Trim()) + "'";
                                        }
                                    }
                                }
                                str += ")";
                                // Each statement runs on its own with no transaction here, e.g. a
                                // failure on row 5 leaves rows 1 to 4 in sh_Teacher.
                                DbHelperSQL.ExecuteSql(str);
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.Page, ex.Message);
                        }
                        finally
                        {
                            // Also runs after the early returns on a failed lookup and after a
                            // caught exception.
                            File.Delete(physicalPath); //含教师密码的表格导入后不留在网站目录下
                        }
                    }
                    else
                    {
                        MessageBox.Show(this.Page, "请选择正确Excel上传格式");
                    }
                }

            }
            else
            {
                MessageBox.Show(this.Page, "请选择正确Excel上传格式");
            }
        }

        // 转义SQL字符串中的单引号
        private static string SqlEscape(string value)
        {
            // Doubles single quotes so a cell such as O'Neil stays inside its quoted literal; null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        // xls用Jet 4.0读取，xlsx（Excel 2007起的格式）用ACE 12.0读取
        private static string Provider(string FilePath)
        {
            // The choice depends only on the path ending in .xlsx, compared case-insensitively.
            return FilePath.ToLower().EndsWith(".xlsx") ? "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=\"Excel 12.0 Xml\";"
                : "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0\";";
        }

        public static ArrayList GetExcelTables(string FilePath)
        {

            // A missing file gives an empty list rather than an error.
            if (!File.Exists(FilePath))
            {
                return new ArrayList();
            }
            DataTable dtSheetName;
            ArrayList strList = new ArrayList();
            using (OleDbConnection conn = new OleDbConnection(Provider(FilePath) +
            "Data Source=" + FilePath))
            {
                conn.Open();
                //得到整个excel的sheet表，此处sheet对应于每个excel中的每一个分页名
                dtSheetName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                int maxCount = dtSheetName.Rows.Count;
                // Steps through the schema rows two at a time, reading the table name from column
                // 2 and dropping the trailing $ of sheet names. The IndexOf check keeps each name
                // once.
                for (int i = 0; i < maxCount; i = i + 2)
                {
                    string strSheet = dtSheetName.Rows[i][2].ToString().Trim().TrimEnd('$');
                    if (strList.IndexOf(strSheet) < 0)
                    {
                        strList.Add(strSheet);
                    }
                }
            } return strList;
        }
        public static DataSet FillDataSet(string FilePath)
        {
            if (!File.Exists(FilePath))
            {
                // Unlike GetExcelTables, a missing file throws here. A workbook with no sheets
                // returns null instead of an empty DataSet.
                throw new Exception("Excel文件不存在！");
            }
            ArrayList strList = new ArrayList();
            strList = GetExcelTables(FilePath);
            if (strList.Count <= 0)
            {
                return null;
            }
            DataSet dChartSet = new DataSet();
            // Closed in finally rather than by a using block. Each sheet fills a DataTable named
            // after it, in the order GetExcelTables found them.
            OleDbConnection objConn = new OleDbConnection(Provider(FilePath) + "Data Source=" + FilePath);
            try
            {
                if (objConn.State == ConnectionState.Closed)
                {
                    objConn.Open();
                }
                for (int i = 0; i < strList.Count; i++)
                {
                    string sheetName = strList[i].ToString();
                    // Sheet names come from the workbook's own schema and are wrapped in brackets
                    // with the $ suffix restored.
                    OleDbCommand objCmdSelect = new OleDbCommand("select * from [" + sheetName + "$]", objConn);
                    OleDbDataAdapter objAdapter1 = new OleDbDataAdapter(objCmdSelect);
                    //为当前分页创建一个表格
                    DataTable dt = new DataTable(sheetName);
                    //把sheet内容装入此表格中
                    objAdapter1.Fill(dt);
                    //把表格置入dataset中
                    dChartSet.Tables.Add(dt);
                }
                //返回数据集

            }
            finally
            {
                if (objConn.State == ConnectionState.Open)
                {
                    objConn.Close();
                }
            }
            return dChartSet;
        } //利用oleDB连接进行导入，此函数在应用程序服务器端不会引起排他性导致无法释放进程的问题  

        //put all data from xls file to a dataset
        public static DataSet ImportFromExcel(string FilePath)
        {
            //此函数在应用程序服务器端不会引起排他性导致无法释放进程的问题，故使用此函数
            return FillDataSet(FilePath);
        }


    }
}
