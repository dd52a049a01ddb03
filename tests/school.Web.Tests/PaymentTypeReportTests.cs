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
            c.Click("btnAdd", ("txtSes", ses), ("cbkUse", "on"));
            string name = WebFormsClient.Unique("资料费"), renamed = name + "改";

            c.Get("PaymentTypeList.aspx");
            c.ClickLink("添加缴费类型");
            Assert.EndsWith("admin/paymentTypeEdit.aspx", c.Url.AbsolutePath);
            Assert.Contains("新增缴费类型", c.Html);
            Assert.Contains(">" + ses + "</option>", c.Html);
            c.Click("btnAdd", ("txtpaymentType", name), ("txtpaymoney", "123.5"), ("ddltermName", "第二学期"),
                ("ddlpayRange", ses), ("cbkIsdelivered", "on"), ("txtpayRemarks", "教材"));
            Assert.Contains("缴费类型新增成功", c.Alerts);

            c.Get("PaymentTypeList.aspx");
            string row = Row(c.Html, name);
            foreach (string cell in new[] { "123.50", "2026-2027学年", "第二学期", ses, "教材" }) Assert.Contains("<td>" + cell + "</td>", row);
            Assert.Matches("cbxshow\"[^>]*checked", row);

            c.ClickLink("修改", name);
            Assert.Matches(@"paymentTypeEdit\.aspx\?paymentTypeID=\d+$", c.Url.PathAndQuery);
            Assert.Contains("修改缴费类型", c.Html);
            Assert.Equal(name, c.FieldValue("txtpaymentType"));
            Assert.Equal("123.50", c.FieldValue("txtpaymoney"));
            Assert.Equal("on", c.FieldValue("cbkIsdelivered"));
            c.Click("btnAdd", ("txtpaymentType", renamed), ("txtpaymoney", "99"));
            Assert.Contains("缴费类型修改成功", c.Alerts);

            c.Click("btnCancle");
            Assert.EndsWith("admin/PaymentTypeList.aspx", c.Url.AbsolutePath);
            Assert.Contains("<td>99.00</td>", Row(c.Html, renamed));
            Assert.DoesNotContain(name + "<", c.Html);

            c.ClickLink("删除", renamed);
            Assert.Contains("缴费类型删除成功", c.Alerts);
            Assert.DoesNotContain(renamed, c.Html);
            Assert.Contains("<td>住宿费</td>", c.Html);
        }

        [Fact]
        public void PassedStudentsArePagedAndExportedAsExcel()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("拟注册"), ticket = NewStudent(c, name, "3000");
            c.Get("CheckStudentInfo1.aspx");
            c.ClickLink("通过", name);
            Assert.Contains("审核通过成功！", c.Alerts);

            c.Get("IntendsFeeList.aspx");
            Assert.Contains($"<td>{ticket}</td><td>{name}</td><td>男</td><td>A{ticket}</td><td>一中</td><td>88.50</td><td>3000.00</td>",
                Regex.Replace(Row(c.Html, name), @"\s+", ""));
            Match pager = Regex.Match(c.Html, @"共(\d+)条 第1/(\d+)页");
            Assert.True(pager.Success);
            if (pager.Groups[2].Value != "1") // newest ticket first: the second page holds others
            {
                c.PostBack("AspNetPager1", "2");
                Assert.Contains("第2/", c.Html);
                Assert.DoesNotContain(name, c.Html);
            }

            c.Click("Button1");
            Assert.Equal("attachment", c.Response.Content.Headers.ContentDisposition.DispositionType);
            Assert.Equal("拟注册学籍的学生.xls", Uri.UnescapeDataString(c.Response.Content.Headers.ContentDisposition.FileName));
            string[] lines = Encoding.GetEncoding("GB2312").GetString(c.Response.Content.ReadAsByteArrayAsync().Result).Split('\n');
            Assert.Equal("four\tstuname\tstusex\tadmittednumber\tgraduated\tstuscore\ttrainingfee", lines[0].ToLowerInvariant());
            Assert.Contains($"{ticket}\t{name}\t男\tA{ticket}\t一中\t88.50\t3000.00", lines);
        }

        [Fact]
        public void StatisticsShowWhatAStudentPaidPerTypeAndSearchByName()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("统计"), ticket = NewStudent(c, name, "1500");
            c.Get("AuditFee.aspx");
            c.Click("btnAdd", ("txtTicketNum", ticket));
            c.Click("btnAdd");
            Assert.Contains("费用审核成功", c.Alerts);
            c.Get("Payment.aspx");
            c.Click("btnGet", ("txtTicketNum", ticket));
            c.Click("btnAdd", ("stay", "rbY"));
            Assert.Contains("缴费成功", c.Alerts);

            c.Get("StatisticsPaymentInformation.aspx");
            string[] head = Cells(Regex.Match(c.Html, "<tr><td [^>]*>姓名</td>.*?</tr>").Value);
            Assert.Equal("合计", head.Last());
            string[] row = Cells(Row(c.Html, name));
            Assert.Equal(head.Length, row.Length);
            Assert.Equal(name, row[0]);
            Assert.Equal(800m, decimal.Parse(row[Array.IndexOf(head, "住宿费")]));
            Assert.Equal(1500m, decimal.Parse(row[Array.IndexOf(head, "培养费")]));
            Assert.Equal(row.Skip(1).SkipLast(1).Sum(decimal.Parse), decimal.Parse(row.Last()));

            c.Click("btnSearch", ("txtSearch", name));
            Assert.Single(Regex.Matches(c.Html, "<tr><td>[^<]*" + name));
            Assert.Contains(">培养费</td>", c.Html);
            c.Click("btnSearch", ("txtSearch", WebFormsClient.Unique("无此人")));
            Assert.DoesNotContain("<tr><td>", c.Html);
            c.Click("btnSearch", ("txtSearch", ""));
            Assert.Contains("<tr><td>" + name + "</td>", c.Html);
        }

        /// <summary>Enters a new student (a boy from 一中) and returns the ticket number the audit list shows for him.</summary>
        private static string NewStudent(WebFormsClient c, string name, string fee)
        {
            c.Get("StudentInfoEdit.aspx");
            string ticket = Regex.Match(c.Html, @"准考证号：</td><td>([^<]*)<").Groups[1].Value;
            Assert.True(ticket != "", "no ticket number is offered (the page numbers only when a student exists)");
            c.Click("btnAdds", ("txtStuName", name), ("ddlStuSex", "男"), ("txtAdmission", "A" + ticket), ("txtZhongScore", "88.5"),
                ("txtGraduateSchool", "一中"), ("txtPeiYangFee", fee));
            Assert.Contains("学生信息录入成功", c.Alerts);
            c.Get("CheckStudentInfo1.aspx");
            Assert.Contains($"<td>{ticket}</td><td>{name}</td>", c.Html);
            return ticket;
        }

        private static string Row(string html, string text)
        {
            int at = html.IndexOf(text, StringComparison.Ordinal);
            Assert.True(at >= 0, text + " not listed");
            int start = html.LastIndexOf("<tr", at, StringComparison.Ordinal);
            return html.Substring(start, html.IndexOf("</tr>", at, StringComparison.Ordinal) + 5 - start);
        }

        private static string[] Cells(string row) => Regex.Matches(row, @"<td[^>]*>([^<]*)</td>").Select(m => m.Groups[1].Value).ToArray();
    }
}
