/*
 * Walks a new student through entry, student audit, fee audit, payment and registration, and
 * checks that each page refuses steps taken out of order. NewStudent is the shared entry point and
 * the report tests use it too. It reads the next ticket shown on the entry form, saves a female
 * student with fixed school, score and a given fee, and returns the ticket found on the audit
 * list. The payment test works out the expected total from the fee lines the page prints, so it
 * does not depend on which fee types exist. Each page path is resolved against the page the client
 * loaded last.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace school.Web.Tests
{
    public class StudentFeeTests
    {
        [Fact]
        public void NewStudentGetsTheNextTicketNumber()
        {
            var c = WebFormsClient.LoggedIn();
            c.Get("StudentInfoEdit.aspx");
            // The entry form shows the next ticket as t followed by at least three digits; an
            // empty match would mean the label is missing.
            string shown = Regex.Match(c.Html, @"准考证号：</td><td>(t\d{3,})</td>").Groups[1].Value;
            Assert.NotEqual("", shown);

            string name = WebFormsClient.Unique("新生");
            // Saving must use exactly the ticket the form showed, and a reload must then offer a
            // different one.
            Assert.Equal(shown, NewStudent(c, name));
            c.Get("StudentInfoEdit.aspx");
            Assert.DoesNotContain("<td>" + shown + "</td>", c.Html);
        }

        [Fact]
        public void AuditPassesOneOrTheTickedStudentsAndRefusesTheRest()
        {
            var c = WebFormsClient.LoggedIn();
            string one = WebFormsClient.Unique("审甲"), two = WebFormsClient.Unique("审乙");
            // Two students: one is passed on its own and the other through the ticked-box batch.
            string t1 = NewStudent(c, one), t2 = NewStudent(c, two);

            c.Get("CheckStudentInfo1.aspx");
            c.ClickLink("不通过", one);
            Assert.Equal(new[] { "禁止成功!" }, c.Alerts);
            // Refusing a student keeps it on the unaudited list.
            Assert.Contains(one, Unaudited(c));

            c.Click("Button2");
            // Button2 with no box ticked only raises the selection alert.
            Assert.Equal(new[] { "请选择要审核通过的学生信息!" }, c.Alerts);

            c.ClickLink("通过", one);
            Assert.Equal(new[] { "审核通过成功！" }, c.Alerts);
            Assert.DoesNotContain(one, Unaudited(c));
            // A passed student moves to the other list with its ticket, name and 通过.
            Assert.Contains($"<td>{t1}</td><td>{one}</td><td>通过</td>", c.Html);

            // Finds the checkbox name in the second student's row. The tempered pattern stops at
            // the next <tr>, so a box from an earlier row cannot pair with the name.
            string box = Regex.Match(Unaudited(c), @"name=""([^""]+CheckBox1)""(?:(?!<tr).)*" + two, RegexOptions.Singleline).Groups[1].Value;
            c.Click("Button2", (box, "on"));
            Assert.Contains("审核通过成功！", c.Alerts);
            Assert.DoesNotContain(two, Unaudited(c));
            // Returns the passed list to its first page, where the newly passed student is
            // expected.
            c.PostBack("AspNetPager2", "1");
            Assert.Contains($"<td>{t2}</td><td>{two}</td><td>通过</td>", c.Html);
        }

        [Fact]
        public void UnknownTicketNumbersAreRefused()
        {
            var c = WebFormsClient.LoggedIn();
            const string refused = "根据准考证信息，查询不到学生，请核对后再次输入！";
            // Each page has its own lookup button; an unknown ticket must raise the same alert and
            // stay on that page.
            foreach (var (page, button) in new[] { ("AuditFee.aspx", "btnAdd"), ("GoRegistration.aspx", "btnAdd"), ("Payment.aspx", "btnGet") })
            {
                c.Get(page);
                c.Click(button, ("txtTicketNum", "无此号"));
                Assert.Equal(new[] { refused }, c.Alerts);
                Assert.EndsWith(page, c.Url.AbsolutePath);
            }
        }

        [Fact]
        public void StudentWithoutFeeAuditCanNeitherPayNorRegister()
        {
            var c = WebFormsClient.LoggedIn();
            string ticket = NewStudent(c, WebFormsClient.Unique("未审"));
            c.Get("Payment.aspx");
            c.Click("btnGet", ("txtTicketNum", ticket));
            // The popup still opens when payment is refused, showing the reason with the pay
            // button disabled.
            Assert.Contains("showModalPopup();", c.Html);
            Assert.Contains("该生未通过费用审核，不能缴费", c.Html);
            Assert.Matches("name=\"btnAdd\"[^>]*disabled", c.Html);

            // Registration lists both missing conditions. Only the save button btnAdds is
            // disabled, while btnAdd stays usable.
            c.Get("Registration.aspx?stuTicketNum=" + ticket);
            Assert.Contains("该生未缴费，不能注册学籍", c.Html);
            Assert.Contains("该生未通过费用审核，不能注册学籍", c.Html);
            Assert.Matches("name=\"btnAdds\"[^>]*disabled", c.Html);
            Assert.DoesNotMatch("name=\"btnAdd\"[^>]*disabled", c.Html);
        }

        [Fact]
        public void AuditedStudentPaysOnceAndIsRegistered()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("流程");
            string ticket = NewStudent(c, name);

            // 学生审核、费用审核
            c.Get("CheckStudentInfo1.aspx");
            c.ClickLink("通过", name);
            c.Get("AuditFee.aspx");
            c.Click("btnAdd", ("txtTicketNum", ticket));
            // The lookup moves to the verification page for this ticket, with the audit text
            // already set to 审核通过.
            Assert.EndsWith("Verification.aspx?stuTicketNum=" + ticket, c.Url.PathAndQuery);
            Assert.Contains(name, c.Html);
            Assert.Equal("审核通过", c.FieldValue("txtAuditContent"));
            c.Click("btnAdd");
            Assert.Equal(new[] { "费用审核成功" }, c.Alerts);
            Assert.Contains("window.location.href='AuditFee.aspx'", c.Html);

            // 已审核、未缴费：不能注册
            c.Get("Registration.aspx?stuTicketNum=" + ticket);
            Assert.Contains("该生未缴费，不能注册学籍", c.Html);
            // After the fee audit only the unpaid message remains.
            Assert.DoesNotContain("该生未通过费用审核", c.Html);

            // 缴费：各项费用、住宿与否、改培养费都重算合计
            c.Get("Payment.aspx");
            c.Click("btnGet", ("txtTicketNum", ticket));
            Assert.Contains("showModalPopup();", c.Html);
            // The popup lists the student's own fields, including the TZ admission number
            // NewStudent built.
            foreach (string shown in new[] { name, ticket, "女", "二中", "TZ" + ticket, "审核通过" }) Assert.Contains("<td>" + shown + "</td>", c.Html);
            Assert.DoesNotContain("该生未通过费用审核", c.Html);
            // Sums every other fee line printed as name：amount元, e.g. lines of 100 and 50 give
            // 150.
            decimal others = Regex.Matches(c.Html, @"line-height:25px'>[^<：]+：([\d.]+)元").Sum(m => decimal.Parse(m.Groups[1].Value));
            Assert.Equal("1200.00", c.FieldValue("txtPeiYangFee"));
            // Without lodging, the total is the other fees plus the 1200 training fee.
            Assert.Equal(others + 1200m, Total(c, "lblAllTotal"));

            // Each radio posts back with its own value for the stay group; yes adds 800 lodging
            // and no removes it again.
            c.PostBack("rbY", "", ("stay", "rbY"));
            Assert.Equal(800m, Total(c, "lblStayFee"));
            Assert.Equal(others + 800m + 1200m, Total(c, "lblAllTotal"));
            c.PostBack("rbN", "", ("stay", "rbN"));
            Assert.Equal(others + 1200m, Total(c, "lblAllTotal"));

            c.PostBack("rbY", "", ("stay", "rbY"));
            // A non-numeric training fee is refused both by the update button and by the pay
            // button.
            c.PostBack("btnUpdatePeiYangFee", "", ("txtPeiYangFee", "一千"));
            Assert.Equal(new[] { "请输入正确的培养费" }, c.Alerts);
            c.Click("btnAdd", ("txtPeiYangFee", "一千"));
            Assert.Equal(new[] { "请输入正确的培养费" }, c.Alerts);
            // 1000.00 is accepted, so the total becomes the other fees plus 800 lodging plus 1000
            // instead of 1200.
            c.PostBack("btnUpdatePeiYangFee", "", ("txtPeiYangFee", "1000.00"));
            Assert.Contains("showModalPopup();", c.Html);
            Assert.Equal(others + 800m + 1000m, Total(c, "lblAllTotal"));

            c.Click("btnAdd", ("txtPaymentRemark", "现金"));
            Assert.Contains("缴费成功", c.Alerts);
            c.Get("Payment.aspx");
            c.Click("btnGet", ("txtTicketNum", ticket));
            // A second lookup reports the payment, disables paying, and shows admin as the
            // handler.
            Assert.Contains("该生已缴费", c.Html);
            Assert.Matches("name=\"btnAdd\"[^>]*disabled", c.Html);
            Assert.Contains("<td>admin</td>", c.Html);

            // 经办过缴费的教师不能删除
            c.Get("Teacher/TeacherList.aspx");
            c.Click("btnSearch", ("txtSearch", "admin"));
            // Deletes from the row containing <td>admin</td>; admin handled the payment above, so
            // the delete is refused.
            c.ClickLink("删除", "<td>admin</td>");
            Assert.Contains("数据已关联，无法删除", c.Alerts);

            // 学籍注册：身份证15位升18位，注册，再次进入为修改
            c.Get("../GoRegistration.aspx");
            c.Click("btnAdd", ("txtTicketNum", ticket));
            // The lookup opens registration for this ticket with no refusal message, and the save
            // reads 确定 for a first registration.
            Assert.EndsWith("Registration.aspx?stuTicketNum=" + ticket, c.Url.PathAndQuery);
            foreach (string shown in new[] { name, ticket, "512.50", "二中", "TZ" + ticket }) Assert.Contains("<td>" + shown + "</td>", c.Html);
            Assert.DoesNotContain("不能注册学籍", c.Html);
            Assert.Contains("name=\"btnAdds\" value=\"确定\"", c.Html);
            c.Click("btnUpgrade");
            Assert.Contains("showModalPopup();", c.Html);
            // Fourteen digits are refused, and so are fifteen characters ending in X; only a
            // fifteen-digit number is converted.
            c.Click("Button1", ("txtIDCards", "11010549123100"));
            Assert.Contains("您输入的身份证号有误，请重新输入！", c.Html);
            c.Click("Button1", ("txtIDCards", "11010549123100X"));
            Assert.Contains("您输入的身份证号有误，请重新输入！", c.Html);
            // The fifteen digits gain 19 after their first six and a final check character, here
            // X, giving eighteen characters.
            c.Click("Button1", ("txtIDCards", "110105491231002"));
            Assert.Contains(">11010519491231002X</span>", c.Html);
            // btnAdd copies the converted number into the card box of the form.
            c.Click("btnAdd");
            Assert.Equal("11010519491231002X", c.FieldValue("txtCardID"));

            // Saves the registration with the person fields filled in.
            c.Click("btnAdds", ("txtTrueName", name), ("txtGuardian", "张父"), ("txtGuardianTelPhone", "13900000000"), ("txtHeight", "170"), ("txtBodyWeight", "60"));
            Assert.Equal(new[] { "学籍注册成功" }, c.Alerts);

            // Reopening shows the student as registered, turns the save into 修改 and keeps the
            // saved values.
            c.Get("Registration.aspx?stuTicketNum=" + ticket);
            Assert.Contains("该生已注册学籍", c.Html);
            Assert.Contains("name=\"btnAdds\" value=\"修改\"", c.Html);
            Assert.Equal("11010519491231002X", c.FieldValue("txtCardID"));
            Assert.Equal("张父", c.FieldValue("txtGuardian"));
            // A second save changes only the guardian, which a reload then confirms.
            c.Click("btnAdds", ("txtGuardian", "张母"));
            Assert.Equal(new[] { "修改学籍成功" }, c.Alerts);
            c.Get("Registration.aspx?stuTicketNum=" + ticket);
            Assert.Equal("张母", c.FieldValue("txtGuardian"));
            Assert.Contains("<td>admin</td>", c.Html);
        }

        /// <summary>Enters a new student (female, training fee 1200.00 unless given) and returns the ticket number the audit list shows for it.</summary>
        internal static string NewStudent(WebFormsClient c, string name, string fee = "1200")
        {
            c.Get("StudentInfoEdit.aspx");
            // The admission number is TZ plus the ticket the form shows, which the other tests
            // look for as TZ followed by the ticket.
            string admitted = "TZ" + Regex.Match(c.Html, @"准考证号：</td><td>(t\d+)</td>").Groups[1].Value;
            // Fixed fields: score 512.5 later shows as 512.50, and txtDemo is left empty, unlike
            // the class test that posts a class id.
            c.Click("btnAdds", ("txtStuName", name), ("ddlStuSex", "女"), ("txtAdmission", admitted), ("txtBaoKaoShool", "一中"),
                ("txtZhongScore", "512.5"), ("txtEnrollmentNumber", "R1"), ("txtGraduateSchool", "二中"), ("txtTelephone", "13800000000"),
                ("txtPeiYangFee", fee), ("txtDemo", ""));
            Assert.Equal(new[] { "学生信息录入成功" }, c.Alerts);
            c.Get("CheckStudentInfo1.aspx");
            // Reads the ticket from the audit-list row with this name; if no row matches, the
            // result is an empty string.
            return Regex.Match(c.Html, @"<td>(t\d+)</td><td>" + name + "</td>").Groups[1].Value;
        }

        /// <summary>The list of students not yet audited (GridView1).</summary>
        private static string Unaudited(WebFormsClient c) =>
            Regex.Match(c.Html, "<table[^>]*id=\"GridView1\".*?</table>", RegexOptions.Singleline).Value;

        /// <summary>
        /// Reads the label's inner text as a decimal; a missing label gives an empty string and
        /// decimal.Parse throws.
        /// </summary>
        private static decimal Total(WebFormsClient c, string label) =>
            decimal.Parse(Regex.Match(c.Html, "id=\"" + label + "\"[^>]*>([^<]*)<").Groups[1].Value);
    }
}
