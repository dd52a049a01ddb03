/*
 * Drives three upload pages through a logged-in client, each step starting from a fresh GET: a
 * submit with no file, then a non-Excel file, then a four-byte file named .xls. The first two must
 * raise exactly the expected alert. The third must fail inside the OLE DB call. A four-byte .xls
 * written since that step began must remain in the page's folder only when kept is true.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace school.Web.Tests
{
    /// <summary>The Excel imports need Jet OLE DB (Windows): here their own checks and the upload run, and the failed Jet call is reported.</summary>
    public class ExcelImportTests
    {
        /// <summary>
        /// Climbs five directories from the test output folder to the web project, where the
        /// uploaded workbooks are looked for.
        /// </summary>
        private static readonly string WebRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../src/school.Web"));

        [Theory]
        [InlineData("TeacherExcelImportSQL.aspx", "请选择正确Excel上传格式", "请选择正确Excel上传格式", "FreshmenInformation", false)]
        [InlineData("WebForm2.aspx", "请选择上传的图片", "请选择正确的图片", "FreshmenInformation", false)]
        [InlineData("Fee.aspx", "请选择上传的图片", "请选择正确的图片", "UpFile", true)]
        public void ImportChecksTheFileAndReportsTheFailedJetCall(string page, string noFile, string wrongType, string folder, bool kept)
        {
            var client = WebFormsClient.LoggedIn();
            client.Get(page);
            Assert.Contains("multipart/form-data", client.Html);
            client.Click("Button2");
            Assert.Equal(new[] { noFile }, client.Alerts);

            client.Get(page);
            client.Upload("Button2", "filExcel2", "students.txt", new byte[] { 1, 2, 3 });
            Assert.Equal(new[] { wrongType }, client.Alerts);

            // One second back, so a file saved in the same second as this step still passes the
            // LastWriteTime filter.
            DateTime before = DateTime.Now.AddSeconds(-1);
            client.Get(page);
            client.Upload("Button2", "filExcel2", "students.xls", new byte[] { 0xD0, 0xCF, 0x11, 0xE0 });
            Assert.Contains(client.Alerts, a => a.Contains("OleDb"));
            // the workbooks with passwords (teachers, students) do not stay under the web root
            Assert.Equal(kept, new DirectoryInfo(Path.Combine(WebRoot, folder)).GetFiles("*.xls").Any(f => f.LastWriteTime >= before && f.Length == 4));
        }

        [Fact]
        public void SqlServerImportPageOpens()
        {
            var client = WebFormsClient.LoggedIn();
            client.Get("excel/WebForm1.aspx");
            Assert.Contains("name=\"filExcel\"", client.Html);
        }
    }
}
