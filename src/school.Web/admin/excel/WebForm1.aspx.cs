/*
 * Imports an uploaded Excel sheet into StudentInfo. Button1_Click saves the upload under ~/UpFile/
 * with a GUID name, has SQL Server read sheet xsgl$ through OPENROWSET with the Jet OLE DB
 * provider, and deletes the temporary file afterwards.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Data.SqlClient;     //使用SQLserver数据库的命名空间

namespace school.Web.Admin
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        public SqlConnection con()
        {
            return new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["SqlServerConnection"].ConnectionString);       //数据库地址
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The GUID name keeps concurrent uploads from overwriting each other. CreateDirectory
            // does nothing when the folder already exists.
            string path = Server.MapPath("~/UpFile/") + Guid.NewGuid() + ".xls";   //上传的文件先存到服务器，由数据库读取
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            filExcel.PostedFile.SaveAs(path);
            SqlConnection scon = con();
            // SQL Server itself opens the file, so the path must be reachable from the database
            // server. Single quotes are doubled to keep the path inside the string literal.
            // HDR=YES treats the first row as headers, and select * requires the sheet's columns
            // to line up with StudentInfo.
            string strsql = "insert into StudentInfo select * from OPENROWSET('MICROSOFT.JET.OLEDB.4.0','Excel 5.0;HDR=YES;DATABASE=" + path.Replace("'", "''") + "',xsgl$)";
            SqlCommand scmd = new SqlCommand(strsql, scon);        //定义插入数据库SQL语句
            try
            {
                scon.Open();            //执行插入语句
                scmd.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when the insert throws, closing the connection and removing the
                // uploaded file. Close on a connection that never opened does nothing.
                scon.Close();
                File.Delete(path);
            }
        }
    }
}
