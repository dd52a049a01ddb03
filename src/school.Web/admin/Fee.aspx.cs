/*
 * Imports payment rows from an uploaded .xls workbook into sh_Payment. Button2_Click saves the
 * upload under ../UpFile/ with a timestamp name. ImportFromExcel then passes the path to
 * FillDataSet, which asks GetExcelTables for the sheet names and reads each sheet through the Jet
 * OLE DB provider into its own DataTable. Only the first table is used: each of its rows becomes
 * one INSERT statement built from its cells and run through DbHelperSQL.ExecuteSql. Any exception
 * raised while reading or inserting is caught and its message shown.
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
using System.Security.Cryptography;
using school.Model;
using school.BLL;
using System.Data.OleDb;
using school.Common;
using System.IO;
using LTP.Accounts;
using LTP.Accounts.Construction;

namespace school.Web.Admin
{
    public partial class Fee : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the client's original file name, which is used only to find the extension.
        /// </summary>
        string filename = "";
        protected void Page_Load(object sender, EventArgs e)
        {

        }



        protected void Button2_Click(object sender, EventArgs e)
        {
            if (filExcel2.HasFile)
            {
                if (filExcel2.PostedFile.ContentLength > 0)
                {
                    filename = filExcel2.FileName;
                    // The extension is the text after the last dot, so "a.b.xls" gives "xls";
                    // lowercasing it lets "XLS" pass too.
                    string[] str = filename.Split('.');
                    string hzm = str[str.Length - 1];
                    if (hzm.ToLower() == "xls")
                    {

                        string linshi = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + hzm;//使用系统的年月日时分秒毫秒和用户上传文件扩展名为新文件
                        Response.Cookies["newfilename"].Value = linshi;//将值存入到cookies
                        string path1 = Server.MapPath("../UpFile/") + linshi;
                        string strAbsolutePath = Server.MapPath("../UpFile/");

                        // The upload folder is created on first use because SaveAs needs the
                        // target directory to exist.
                        if (!System.IO.Directory.Exists(strAbsolutePath))
                        {
                            System.IO.Directory.CreateDirectory(strAbsolutePath);
                        }
                        filExcel2.PostedFile.SaveAs(path1);//将服务器端的文件保存
                        Image1.ImageUrl = "images/Excel.jpg";

                        try
                        {
                            DataSet ds = ImportFromExcel(path1);
                            // Only the first sheet read is imported. If the workbook has no
                            // sheets, FillDataSet returns null, and the resulting
                            // NullReferenceException here is reported by the catch below.
                            DataTable dt = ds.Tables[0];
                            // Each row is sent as its own statement, so rows before a failing one
                            // have already been executed when the loop stops.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                string sql = "";
                                // The nine target columns are filled in order from the cells, so
                                // the sheet needs exactly ten columns: column 0 is skipped and
                                // columns 1 to 9 supply the values.
                                sql = "Insert INTO sh_Payment(stuID,stuTicketNum,stuEnrollmentNum,paymentTypeID,isPay,GradeName,classID,teaID,TeacherNumber)";
                                sql += " values(";

                                // Starting at 1 skips the first column. When j is 1 the value is
                                // written without a leading comma, and every later value is
                                // prefixed by one; for example, cells [x, 1001, T1, 已交] give
                                // values('1001','T1','true').
                                for (int j = 1; j < dt.Columns.Count; j++)
                                {
                                    if (j != 1)
                                    {
                                        // Cells reading 已交 or 未交 become the text 'true' or
                                        // 'false'. Any other cell is trimmed and its single quotes
                                        // are doubled, so the value stays inside its SQL string
                                        // literal.
                                        if (dt.Rows[i][j].ToString().Trim() == "已交")
                                        {
                                            string trueOrfals = "true";
                                            sql = sql + ",'" + trueOrfals + "'";
                                        }
                                        else if (dt.Rows[i][j].ToString().Trim() == "未交")
                                        {
                                            string trueOrfalss = "false";
                                            sql = sql + ",'" + trueOrfalss + "'";
                                        }
                                        else
                                            sql = sql + ",'" + dt.Rows[i][j].ToString().Trim().Replace("'", "''") + "'";

                                    }
                                    else
                                    {

                                        if (dt.Rows[i][j].ToString().Trim() == "已交")
                                        {
                                            string trueOrfals = "true";
                                            sql = sql + ",'" + trueOrfals + "'";
                                        }
                                        else if (dt.Rows[i][j].ToString().Trim() == "未交")
                                        {
                                            string trueOrfalss = "false";
                                            sql = sql + ",'" + trueOrfalss + "'";
                                        }
                                        else
                                            sql = sql + "'" + dt.Rows[i][j].ToString().Trim().Replace("'", "''") + "'";
                                    }
                                }
                                sql += ")";
                                DbHelperSQL.ExecuteSql(sql);

                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this.Page, ex.Message);
                        }

                    }
                    else
                    {
                        MessageBox.Show(this.Page, "请选择正确的图片");
                    }
                }

            }
            else
            {
                MessageBox.Show(this.Page, "请选择上传的图片");
            }
        }
        /// <summary>
        /// 在EXCEL 工作簿中取得所有表的集合
        /// </summary>
        /// <param name="FilePath">EXCEL 文件物理路径</param>
        /// <returns>所有工作簿名称的集合</returns>
        public static System.Collections.ArrayList GetExcelTables(string FilePath)
        {
            DataTable dtSheetName = new DataTable();
            ArrayList SheetList = new ArrayList();
            string strTableNames = "";
            // A missing file yields an empty list rather than an error.
            if (File.Exists(FilePath))
            {
                using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0\";Data Source=" + FilePath))
                {
                    conn.Open();
                    // The restriction array keeps only schema entries whose TABLE_TYPE is "TABLE",
                    // which is how the provider lists worksheets.
                    dtSheetName = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                    int intTableCount = dtSheetName.Rows.Count;
                    for (int i = 0; i < intTableCount; i += 2)
                    {

                        strTableNames = dtSheetName.Rows[i][2].ToString().Trim().TrimEnd('$');//GetOleDbSchemaTable返回的第[2]列才是表名
                        // Names are compared after the trailing $ is trimmed, so "Sheet1$" and
                        // "Sheet1" count as one entry and only the first is kept.
                        if (SheetList.IndexOf(strTableNames) < 0)
                        {
                            SheetList.Add(strTableNames);
                        }
                    }

                }
            }
            return SheetList;
        }
        /// <summary>
        /// 在EXCEL中取得DATASET
        /// </summary>
        /// <param name="FilePath">EXCEL 文件物理路径</param>
        /// <returns>从EXCEL取得的DATASET</returns>
        public static DataSet FillDataSet(string FilePath)
        {
            // Unlike GetExcelTables, this method raises an exception for a missing file, and
            // Button2_Click's catch shows that exception to the user.
            if (!File.Exists(FilePath))
            {
                throw (new Exception("Excel文件不存在！"));
            }
            ArrayList SheetsList = new ArrayList();
            SheetsList = GetExcelTables(FilePath);
            // A workbook with no sheets gives null rather than an empty DataSet.
            if (SheetsList.Count <= 0) return null;
            DataTable _DataTable;
            DataSet _DataSet = new DataSet();
            using (OleDbConnection ExcelConn = new OleDbConnection(
            "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=Excel 8.0"))
            {
                if (ExcelConn.State == ConnectionState.Closed)
                    ExcelConn.Open();
                for (int iSheetCount = 0; iSheetCount < SheetsList.Count; iSheetCount++)
                {
                    string strTableName = SheetsList[iSheetCount].ToString();
                    // The $ removed in GetExcelTables is added back because Jet addresses a whole
                    // worksheet as [Name$].
                    OleDbCommand myOleDbCommand = new OleDbCommand("select * from [" + strTableName + "$]", ExcelConn);

                    OleDbDataAdapter myData = new OleDbDataAdapter(myOleDbCommand);

                    // Each DataTable takes its sheet's name, and tables are added in the order
                    // GetExcelTables returned them.
                    _DataTable = new DataTable(strTableName);

                    // The connection string has no HDR setting, so Jet treats the first
                    // spreadsheet row as column headers and does not fill it as a data row.
                    myData.Fill(_DataTable);
                    _DataSet.Tables.Add(_DataTable);
                }
                if (ExcelConn.State == ConnectionState.Open)
                {
                    ExcelConn.Close();
                }
            }
            return _DataSet;
        }


        /// <summary>
        /// A thin entry point used by Button2_Click; it returns whatever FillDataSet returns,
        /// including null.
        /// </summary>
        public static DataSet ImportFromExcel(string FilePath)
        {
            return FillDataSet(FilePath);
        }
        /// <summary>
        /// 传入EXCEL文件路径
        /// 返回包含EXCEL_Table的DataSet
        /// </summary>
        /// <param name="FilePath"> EXCEL文件的物理路径</param>
        /// <returns>包含EXCEL文件Sheet的DataSet</returns>



    }

}
