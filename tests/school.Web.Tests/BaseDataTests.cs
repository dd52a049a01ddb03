/*
 * Exercises the base-data pages (teachers, political status, relations, education) with
 * WebFormsClient, and the password page with a Selenium browser. Shared helpers add a teacher,
 * search a list, and run a full add, search, edit and delete cycle on records with fresh names.
 * The password test puts the admin password back in a finally block, so it is 123456 again
 * afterwards.
 */
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using Xunit;

namespace school.Web.Tests
{
    public class BaseDataTests
    {
        /// <summary>
        /// Adds a teacher with fixed details through the list's 添加教师 link. It returns the logged-in
        /// client, whose page now holds the success alert and the redirect to TeacherList.aspx.
        /// </summary>
        private static WebFormsClient AddTeacher(string name)
        {
            var client = WebFormsClient.LoggedIn();
            client.Get("/admin/Teacher/TeacherList.aspx");
            client.ClickLink("添加教师");
            Assert.EndsWith("TeacherEdit.aspx?EditId=0", client.Url.PathAndQuery);
            Assert.Contains("添加教师信息", client.Html);
            client.Click("btnAdd", ("txtname", name), ("txtusername", "u" + name), ("raListSex", "0"), ("ddlPartical", "1"),
                ("txtBirthday", "1990/05/06"), ("txtTel", "13800000000"), ("txtaddress", "校内"));
            Assert.Contains("添加成功", client.Alerts);
            Assert.Contains("window.location.href='TeacherList.aspx'", client.Html);
            return client;
        }

        /// <summary>
        /// A fresh client logs in. Getting the no-permission alert shows that the password was
        /// accepted but the account has no role.
        /// </summary>
        private static void AssertLoginWithoutRole(string name, string password)
        {
            var other = new WebFormsClient();
            other.Login(name, password);
            Assert.Contains("您没有权限登录，请联系系统管理员", other.Alerts);
        }

        /// <summary>
        /// Loads the list, searches for text, and requires a cell holding exactly that text.
        /// </summary>
        private static void Search(WebFormsClient client, string list, string text)
        {
            client.Get(list);
            client.Click("btnSearch", ("txtSearch", text));
            Assert.Contains("<td>" + text + "</td>", client.Html);
        }

        // 添加 → 保存后跳回列表 → 查询 → 修改（载入原值）→ 保存 → 查询新名 → 删除
        private static WebFormsClient AddEditDelete(string list, string edit, string box, string name)
        {
            var client = WebFormsClient.LoggedIn();
            client.Get(list);
            // The add link text depends on which list is being tested, chosen by whether its path
            // contains Political.
            client.ClickLink(list.Contains("Political") ? "添加政治面貌" : "添加关系");
            Assert.EndsWith(edit + "?EditID=0", client.Url.PathAndQuery);
            client.Click("btnAdd", (box, name));
            Assert.Contains("添加成功", client.Alerts);
            Search(client, list, name);
            // 群众 is a seeded value, so its absence shows that the search filtered the list.
            Assert.DoesNotContain("<td>群众</td>", client.Html);
            client.ClickLink("修改", "<td>" + name + "</td>");
            Assert.Contains(edit + "?EditID=", client.Url.PathAndQuery);
            // Edit mode loads the saved value into the box before it is replaced.
            Assert.Equal(name, client.FieldValue(box));
            client.Click("btnAdd", (box, name + "改"));
            Assert.Contains("修改成功", client.Alerts);
            Search(client, list, name + "改");
            client.ClickLink("删除", "<td>" + name + "改</td>");
            Assert.Contains("删除成功", client.Alerts);
            Assert.DoesNotContain("<td>" + name + "改</td>", client.Html);
            return client;
        }

        [Fact]
        public void TeacherIsSearchedEditedWithPasswordKeptAndDeleted()
        {
            string name = WebFormsClient.Unique("教师");
            var client = AddTeacher(name);
            Search(client, "/admin/Teacher/TeacherList.aspx", name);
            Assert.DoesNotContain("<td>admin</td>", client.Html);
            // raListSex 0 shows as 女 and ddlPartical 1 as 群众, and the birthday entered as
            // 1990/05/06 is listed as 1990-05-06.
            Assert.Matches("<td>" + name + "</td>\\s*<td>u" + name + "</td>\\s*<td>女</td>\\s*<td>群众</td>\\s*<td>1990-05-06</td>", client.Html);
            client.ClickLink("修改", "<td>" + name + "</td>");
            Assert.Contains("修改教师信息", client.Html);
            Assert.Equal("u" + name, client.FieldValue("txtusername"));
            // The edit form gives back the stored values in the formats the add form took.
            Assert.Equal("0", client.FieldValue("raListSex"));
            Assert.Equal("1990/05/06", client.FieldValue("txtBirthday"));
            // Only sex and phone are posted; the other fields keep their loaded values.
            client.Click("btnAdd", ("raListSex", "1"), ("txtTel", "13900000000"));
            Assert.Contains("修改成功", client.Alerts);
            Search(client, "/admin/Teacher/TeacherList.aspx", name);
            Assert.Matches("<td>男</td>[\\s\\S]*<td>13900000000</td>", client.Html);
            // Logging in with 123456 still reaches the role refusal, so saving the edit left the
            // password unchanged.
            AssertLoginWithoutRole(name, "123456");
            client.ClickLink("删除", "<td>" + name + "</td>");
            Assert.Contains("删除成功", client.Alerts);
            Assert.DoesNotContain("<td>" + name + "</td>", client.Html);
        }

        [Fact]
        public void PoliticalIsAddedSearchedEditedAndDeletedButNotWhileInUse()
        {
            AddEditDelete("/admin/Political/PoliticalList.aspx", "PoliticalEdit.aspx", "txtparties", WebFormsClient.Unique("面貌"));
            var client = WebFormsClient.LoggedIn();
            // 群众 is linked to other data, so deleting it is refused and its row stays in the list.
            Search(client, "/admin/Political/PoliticalList.aspx", "群众");
            client.ClickLink("删除", "<td>群众</td>");
            Assert.Contains("数据已关联，无法删除", client.Alerts);
            Assert.Contains("<td>群众</td>", client.Html);
        }

        [Fact]
        public void RelationIsAddedSearchedEditedAndDeletedWithOneScriptTag()
        {
            var client = AddEditDelete("/admin/RelationList.aspx", "RelationEdit.aspx", "txtRelation", WebFormsClient.Unique("关系"));
            // After the delete, the alert is a single plain script tag. No script tag sits nested
            // inside another, with or without a CDATA wrapper.
            Assert.Contains("<script>alert('删除成功')</script>", client.Html);
            Assert.DoesNotMatch(@"<script[^>]*>\s*(//<!\[CDATA\[\s*)?<script>", client.Html);
        }

        [Fact]
        public void EducationListLinksToAddAndEdit()
        {
            string name = WebFormsClient.Unique("学历");
            var client = WebFormsClient.LoggedIn();
            client.Get("/admin/EducationList.aspx");
            // The add link is plain HTML carrying EditId=0, so it is checked as text and then
            // followed directly.
            Assert.Contains("<a href=\"EducationEdit.aspx?EditId=0\">添加学历</a>", client.Html);
            client.Get("EducationEdit.aspx?EditId=0");
            client.Click("btnAdd", ("txtEducation", name));
            Assert.Contains("添加成功", client.Alerts);
            Assert.Contains("window.location.href='EducationList.aspx'", client.Html);
            client.Get("EducationList.aspx");
            // The edit URL is taken from the 修改 link in the new row, which gives that record's
            // EditId.
            string edit = Regex.Match(client.Html, "<td>" + name + "</td>\\s*<td><a href='(EducationEdit.aspx\\?EditId=\\d+)'>修改</a>").Groups[1].Value;
            client.Get(edit);
            Assert.Equal(name, client.FieldValue("txtEducation"));
            client.Click("btnAdd", ("txtEducation", name + "改"));
            Assert.Contains("修改成功", client.Alerts);
            client.Get("EducationList.aspx");
            Assert.Contains("<td>" + name + "改</td>", client.Html);
        }

        [Fact]
        public void ChangePwdNeedsTheRightOldPasswordAndTheSameNewOneTwice()
        {
            // The browser is disposed at the end of the test, even when an assertion fails.
            using var browser = Browser.LoggedIn();
            browser.Navigate().GoToUrl(new System.Uri(WebFormsClient.Site, "admin/changePwd.aspx").ToString());
            // Retypes all three fields, submits, and returns the message that Browser.Said reads
            // back from the page.
            string Save(string old, string pwd, string confirm)
            {
                foreach (var (id, text) in new[] { ("txtOldPwd", old), ("txtNewPwd", pwd), ("txtConfrimPwd", confirm) })
                {
                    browser.FindElement(By.Id(id)).Clear();
                    browser.FindElement(By.Id(id)).SendKeys(text);
                }
                browser.FindElement(By.Id("btnAdd")).Click();
                return Browser.Said(browser);
            }
            string restored = null;
            try
            {
                // refused in the browser: the stored password stays 123456, as the next saves show
                Assert.Equal("两次输入的密码不一致", Save("123456", "654321", "654320"));
                Assert.Equal("请输入新密码", Save("123456", "", ""));
                Assert.Equal("请输入的原始密码不正确", Save("wrong", "654321", "654321"));
                Assert.Equal("密码修改成功", Save("123456", "654321", "654321"));
                var other = new WebFormsClient();
                // A separate client confirms that the new password works for login.
                other.Login("admin", "654321");
                Assert.EndsWith("admin/main.aspx", other.Url.AbsolutePath);
            }
            finally
            {
                // Runs whether or not the checks pass, putting the admin password back to 123456.
                restored = Save("654321", "123456", "123456");
            }
            // Checked after the finally block, so a failure inside the try block is reported
            // instead of being replaced by this check.
            Assert.Equal("密码修改成功", restored);

            // a session that has ended is sent to the login page
            var ended = new WebFormsClient();
            // A client that never logged in posts the form and gets a script that sends the top
            // window to the login page.
            ended.Get("admin/changePwd.aspx");
            ended.Click("btnAdd", ("txtOldPwd", "123456"), ("txtNewPwd", "654321"), ("txtConfrimPwd", "654321"));
            Assert.Contains("top.location.href='../login.aspx'", ended.Html);
        }
    }
}
