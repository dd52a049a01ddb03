/*
 * Exercises fee-type maintenance, the list of students who passed audit with its pager and Excel
 * export, and the per-type payment statistics, each through a logged-in WebFormsClient. The tests
 * create their own data under unique names and reuse StudentFeeTests.NewStudent. They therefore
 * depend on that helper's fixed fields, such as a female student from 二中 with score 512.50. Rows
 * are located by name and compared as raw HTML cells, so the markup of the list pages is part of
 * what is checked.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace school.Web.Tests
{
    public class PaymentTypeReportTests
    {
        static PaymentTypeReportTests() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); // the export is GB2312

        [Fact]
        public void PaymentTypeIsAddedListedEditedAndDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            c.Get("SesEdit.aspx"); // the session list of the edit page holds only sessions in use
            string ses = WebFormsClient.Unique("届");
            // A new in-use session is added first, so the session drop-down of the fee-type page
            // offers a value known only to this run.
            c.Click("btnAdd", ("txtSes", ses), ("cbkUse", "on"));
            string name = WebFormsClient.Unique("资料费"), renamed = name + "改";

            c.Get("PaymentTypeList.aspx");
            c.ClickLink("添加缴费类型");
            Assert.EndsWith("admin/paymentTypeEdit.aspx", c.Url.AbsolutePath);
            Assert.Contains("新增缴费类型", c.Html);
            // Run before and after the add, so a postback that rebinds the lists must not list any
            // choice twice.
            void EachChoiceOnce()
            {
                foreach (string choice in new[] { ses, "第一学期", "第二学期" }) Assert.Single(Regex.Matches(c.Html, ">" + choice + "</option>"));
            }
            EachChoiceOnce();
            // The amount 123.5 is entered but read back as 123.50 in both the list and the edit
            // box, so money is shown with two decimals.
            c.Click("btnAdd", ("txtpaymentType", name), ("txtpaymoney", "123.5"), ("ddltermName", "第二学期"),
                ("ddlpayRange", ses), ("cbkIsdelivered", "on"), ("txtpayRemarks", "教材"));
            Assert.Contains("缴费类型新增成功", c.Alerts);
            EachChoiceOnce();

            c.Get("PaymentTypeList.aspx");
            string row = c.Row(name);
            foreach (string cell in new[] { "123.50", "2026-2027学年", "第二学期", ses, "教材" }) Assert.Contains("<td>" + cell + "</td>", row);
            // The delivered flag appears as a checked cbxshow box inside the row.
            Assert.Matches("cbxshow\"[^>]*checked", row);

            c.ClickLink("修改", name);
            // The edit link carries the record's numeric id in the query string.
            Assert.Matches(@"paymentTypeEdit\.aspx\?paymentTypeID=\d+$", c.Url.PathAndQuery);
            Assert.Contains("修改缴费类型", c.Html);
            Assert.Equal(name, c.FieldValue("txtpaymentType"));
            Assert.Equal("123.50", c.FieldValue("txtpaymoney"));
            Assert.Equal("on", c.FieldValue("cbkIsdelivered"));
            Assert.Equal("第二学期", c.FieldValue("ddltermName"));
            // Only the name is posted anew; the other fields keep the values loaded into the form,
            // which the term cell of the list confirms afterwards.
            c.Click("btnAdd", ("txtpaymentType", renamed));
            Assert.Contains("缴费类型修改成功", c.Alerts);

            c.Click("btnCancle");
            Assert.EndsWith("admin/PaymentTypeList.aspx", c.Url.AbsolutePath);
            Assert.Contains("<td>第二学期</td>", c.Row(renamed));
            // The renamed value is name plus 改, so a plain search for name would still match it.
            // name followed by "<" matches only a cell ending in the old name.
            Assert.DoesNotContain(name + "<", c.Html);

            c.ClickLink("删除", renamed);
            Assert.Contains("缴费类型删除成功", c.Alerts);
            Assert.DoesNotContain(renamed, c.Html);
            // Another type is still listed, so the delete removed only the chosen row.
            Assert.Contains("<td>住宿费</td>", c.Html);
        }

        [Fact]
        public void PassedStudentsArePagedAndExportedAsExcel()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("拟注册"), ticket = "";
            for (int i = 0; i <= 10; i++) // ten others before ours: more than a page
            {
                // The student made last is the test's own, so it gets the newest ticket, and
                // ticket ends up holding it.
                string student = i < 10 ? WebFormsClient.Unique("拟注册") : name;
                ticket = StudentFeeTests.NewStudent(c, student, "3000");
                c.ClickLink("通过", student);
                Assert.Contains("审核通过成功！", c.Alerts);
            }

            c.Get("IntendsFeeList.aspx");
            // All whitespace is removed from the row first, so only the cell order and texts are
            // compared; the 3000 fee shows as 3000.00.
            Assert.Contains($"<td>{ticket}</td><td>{name}</td><td>女</td><td>TZ{ticket}</td><td>二中</td><td>512.50</td><td>3000.00</td>",
                Regex.Replace(c.Row(name), @"\s+", ""));
            // The pager text must report page 1 of more than one page, with eleven passed students
            // added by this test alone.
            Assert.Matches(@"共\d+条 第1/[2-9]", c.Html);
            c.PostBack("AspNetPager1", "2"); // newest ticket first: the second page holds others
            Assert.Contains("第2/", c.Html);
            Assert.DoesNotContain(name, c.Html);

            c.Click("Button1");
            Assert.Equal("attachment", c.Response.Content.Headers.ContentDisposition.DispositionType);
            Assert.Equal("拟注册学籍的学生.xls", Uri.UnescapeDataString(c.Response.Content.Headers.ContentDisposition.FileName));
            // Decoding GB2312 needs the code-page provider registered in the static constructor;
            // the body is plain lines of tab-separated values.
            string[] lines = Encoding.GetEncoding("GB2312").GetString(c.Response.Content.ReadAsByteArrayAsync().Result).Split('\n');
            // The header is lowercased before comparing, so only the column names and their order
            // are checked, not their case.
            Assert.Equal("four\tstuname\tstusex\tadmittednumber\tgraduated\tstuscore\ttrainingfee", lines[0].ToLowerInvariant());
            // One whole line must equal this student's values, tab-separated, in the same order as
            // the HTML row.
            Assert.Contains($"{ticket}\t{name}\t女\tTZ{ticket}\t二中\t512.50\t3000.00", lines);
        }

        [Fact]
        public void StatisticsShowWhatAStudentPaidPerTypeAndSearchByName()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("统计"), ticket = StudentFeeTests.NewStudent(c, name, "1500");
            c.Get("AuditFee.aspx");
            // The first btnAdd looks the ticket up; the second, on the page it leads to, confirms
            // the fee audit.
            c.Click("btnAdd", ("txtTicketNum", ticket));
            c.Click("btnAdd");
            Assert.Contains("费用审核成功", c.Alerts);
            c.Get("Payment.aspx");
            c.Click("btnGet", ("txtTicketNum", ticket));
            // Pays with lodging chosen, which adds the 800 checked in the statistics below.
            c.Click("btnAdd", ("stay", "rbY"));
            Assert.Contains("缴费成功", c.Alerts);

            c.Get("StatisticsPaymentInformation.aspx");
            // The header row is found by its 姓名 cell, and its last cell must be the total column.
            string[] head = Cells(Regex.Match(c.Html, "<tr><td [^>]*>姓名</td>.*?</tr>").Value);
            Assert.Equal("合计", head.Last());
            string[] row = Cells(c.Row(name));
            // The row must have one cell per header, so each type column lines up with its amount.
            Assert.Equal(head.Length, row.Length);
            Assert.Equal(name, row[0]);
            Assert.Equal(800m, decimal.Parse(row[Array.IndexOf(head, "住宿费")]));
            Assert.Equal(1500m, decimal.Parse(row[Array.IndexOf(head, "培养费")]));
            // The last cell must equal the sum of all cells between the name and the total, e.g.
            // 800 + 1500 plus any other amounts. Every such cell must therefore parse as a number.
            Assert.Equal(row.Skip(1).SkipLast(1).Sum(decimal.Parse), decimal.Parse(row.Last()));

            c.Click("btnSearch", ("txtSearch", name));
            // Searching by name leaves exactly one data row that starts with this name.
            Assert.Single(Regex.Matches(c.Html, "<tr><td>[^<]*" + name));
            Assert.Contains(">培养费</td>", c.Html);
            c.Click("btnSearch", ("txtSearch", WebFormsClient.Unique("无此人")));
            // An unknown name leaves no data rows at all, while the header is matched separately
            // by its attributes.
            Assert.DoesNotContain("<tr><td>", c.Html);
            // An empty search lists every student again.
            c.Click("btnSearch", ("txtSearch", ""));
            Assert.Contains("<tr><td>" + name + "</td>", c.Html);
        }

        /// <summary>
        /// Returns the text of each cell in order. A cell containing a nested tag does not match
        /// [^&lt;]* and is left out.
        /// </summary>
        private static string[] Cells(string row) => Regex.Matches(row, @"<td[^>]*>([^<]*)</td>").Select(m => m.Groups[1].Value).ToArray();
    }
}
