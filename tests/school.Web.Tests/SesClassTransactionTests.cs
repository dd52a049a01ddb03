/*
 * Covers the admin lists for sessions (届次), classes and transaction types, as well as the student
 * transaction records that point at a type. Each test adds rows under unique names through the
 * list's add link, then edits, searches and deletes them. Along the way it checks the alert texts
 * and the redirect script each save writes. Class and type rows are made through Add, which also
 * returns the new id by searching the list. Those ids then feed later steps: a student's class and
 * a transaction's type. Deleting a class or type that such a row points at must be refused with
 * 数据已关联，无法删除 and leave the row listed.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace school.Web.Tests
{
    public class SesClassTransactionTests
    {
        private static string Value(WebFormsClient c, string id) => c.FieldValue(c.Field(id));

        [Fact]
        public void SessionsAreAddedEditedShownInUseAndDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            c.Get("SesList.aspx");
            c.ClickLink("新增届次");
            // A new session opens the edit page with no id in the query, showing the add heading.
            Assert.EndsWith("/admin/SesEdit.aspx", c.Url.AbsolutePath);
            Assert.Contains("新增届次", c.Html);
            string name = WebFormsClient.Unique("届"), renamed = WebFormsClient.Unique("届改");
            c.Click("btnAdd", ("txtSes", name));
            Assert.Contains("届次添加成功", c.Alerts);

            c.Get("SesList.aspx");
            Assert.DoesNotMatch(@"共\d+条", c.Html); // one page: no pager
            // The session was added without cbkUse, so its in-use box is not checked.
            Assert.DoesNotContain("checked", c.Row(name));
            c.ClickLink("修改", name);
            Assert.Matches(@"SesEdit\.aspx\?sesID=\d+$", c.Url.PathAndQuery);
            Assert.Contains("修改届次", c.Html);
            Assert.Equal(name, Value(c, "txtSes"));
            // The rename and the in-use mark are saved together; the list then shows only the new
            // name, checked.
            c.Click("btnAdd", ("txtSes", renamed), ("cbkUse", "on"));
            Assert.Contains("届次修改成功", c.Alerts);

            c.Get("SesList.aspx");
            Assert.Contains("checked", c.Row(renamed));
            Assert.DoesNotContain("<td>" + name + "</td>", c.Html);
            c.ClickLink("删除", renamed);
            Assert.Contains("届次删除成功", c.Alerts);
            Assert.DoesNotContain("<td>" + renamed + "</td>", c.Html);
        }

        [Fact]
        public void ClassesAreAddedSearchedEditedAndDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("班"), renamed = WebFormsClient.Unique("班改");
            for (int i = 0; i < 10; i++) AddClass(c, WebFormsClient.Unique("班")); // more than a page of older classes
            AddClass(c, name);
            c.Get("ClassList.aspx");
            // The test expects the newest class on page 1, so page 2 must not hold it.
            c.PostBack("AspNetPager1", "2");
            Assert.Contains("第2/", c.Html);
            Assert.DoesNotContain("<td>" + name + "</td>", c.Html);
            c.Click("btnSearch", ("txtSearch", name)); // from page 2: the one class found, on the only page
            Assert.Contains("<td>" + name + "</td>", c.Html);
            // With a single result the pager text disappears.
            Assert.DoesNotMatch(@"共\d+条", c.Html);

            c.ClickLink("修改", name);
            Assert.Matches(@"ClassEdit\.aspx\?EditID=\d+$", c.Url.PathAndQuery);
            Assert.Contains("修改班级信息", c.Html);
            Assert.Equal(name, Value(c, "txtClassName"));
            c.Click("btnAdd", ("txtClassName", renamed));
            // Exactly one alert, so the save raised no second message.
            Assert.Equal(new[] { "修改成功" }, c.Alerts);

            c.Get("ClassList.aspx");
            c.Click("btnSearch", ("txtSearch", renamed));
            c.ClickLink("删除", renamed);
            Assert.Equal(new[] { "删除成功" }, c.Alerts);
            Assert.DoesNotContain("<td>" + renamed + "</td>", c.Html);
        }

        [Fact]
        public void ClassWithAStudentCannotBeDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("班");
            // The new class's id is posted below as txtDemo, which ties the student to this class.
            int classID = AddClass(c, name);

            // Resolves against the class list Add left open, reaching admin/StudentInfoEdit.aspx;
            // the status check shows the path exists.
            c.Get("../StudentInfoEdit.aspx");
            Assert.Equal(200, (int)c.Response.StatusCode);
            c.Click("btnAdds", ("txtStuName", WebFormsClient.Unique("生")), ("txtAdmission", "1"), ("txtBaoKaoShool", "一中"),
                ("txtZhongScore", "500"), ("txtEnrollmentNumber", "1"), ("txtGraduateSchool", "二中"), ("txtTelephone", "1"),
                ("txtPeiYangFee", "0"), ("txtDemo", classID.ToString()));
            Assert.Contains("学生信息录入成功", c.Alerts);

            // Back from admin/StudentInfoEdit.aspx to the class list, searched so the class row is
            // on the page.
            c.Get("sh_Class/ClassList.aspx");
            c.Click("btnSearch", ("txtSearch", name));
            c.ClickLink("删除", name);
            Assert.Equal(new[] { "数据已关联，无法删除" }, c.Alerts);
            // The refused delete leaves the class row in the list.
            Assert.Contains("<td>" + name + "</td>", c.Html);
        }

        [Fact]
        public void TransactionTypesAreAddedOnceSearchedEditedAndDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            string name = WebFormsClient.Unique("异动"), renamed = WebFormsClient.Unique("异动改");
            AddType(c, name);
            // EditID=0 opens the page for a new type; posting the name just added must be refused.
            c.Get("TransactionEdit.aspx?EditID=0");
            c.Click("btnAdd", ("txtTransaction", name));
            Assert.Equal(new[] { "该类型已经存在,亲重新输入" }, c.Alerts);
            // After the refusal the text box is emptied rather than keeping the duplicate.
            Assert.Equal("", Value(c, "txtTransaction"));

            c.Get("TransactionList.aspx");
            c.Click("btnSearch", ("txtSearch", name));
            c.ClickLink("修改", name);
            Assert.Matches(@"TransactionEdit\.aspx\?EditID=\d+$", c.Url.PathAndQuery);
            Assert.Contains("修改异动类型", c.Html);
            Assert.Equal(name, Value(c, "txtTransaction"));
            c.Click("btnAdd", ("txtTransaction", renamed));
            Assert.Contains("修改成功", c.Alerts);
            // The save answers with a script that returns to the list; the test then loads the
            // list itself.
            Assert.Contains("window.location.href='TransactionList.aspx'", c.Html);

            c.Get("TransactionList.aspx");
            c.Click("btnSearch", ("txtSearch", renamed));
            // The search for the new name must not bring back the old one, so the rename changed
            // the row instead of adding a second one.
            Assert.DoesNotContain("<td>" + name + "</td>", c.Html);
            c.ClickLink("删除", renamed);
            Assert.Equal(new[] { "删除成功" }, c.Alerts);
            Assert.DoesNotContain("<td>" + renamed + "</td>", c.Html);
        }

        [Fact]
        public void StudentTransactionsAreAddedOnceAndEditedAndKeepTheirTypeFromDeletion()
        {
            var c = WebFormsClient.LoggedIn();
            string type = WebFormsClient.Unique("异动"), other = WebFormsClient.Unique("异动");
            int typeID = AddType(c, type), otherID = AddType(c, other);
            // A random nine- or ten-digit number is typed as the student field; the test creates
            // no student for it.
            string stuID = System.Random.Shared.Next(100000000, int.MaxValue).ToString();

            c.Get("StudentTransactionList.aspx");
            // Follows the add link read from the list's markup, which must point at EditId=0.
            c.Get(Regex.Match(c.Html, @"href=""(StudentTransactionEdit\.aspx\?EditId=0)""").Groups[1].Value);
            Assert.Contains("添加关系信息", c.Html);
            // txtTrasactionName takes the type's id, not its name; the same set of fields is
            // posted twice.
            var fields = new[] { ("txtstuName", stuID), ("txtTrasactionName", typeID.ToString()), ("txtTrasactionTime", "2024-09-01"),
                ("txtTeacherName", "1"), ("txtMessageers", "张老师"), ("txtTel", "13800000000"), ("txtRemarks", "转学") };
            c.Click("btnAdd", fields);
            Assert.Equal(new[] { "添加成功" }, c.Alerts);
            Assert.Contains("window.location.href='StudentTransactionList.aspx'", c.Html);
            c.Get("StudentTransactionEdit.aspx?EditId=0");
            c.Click("btnAdd", fields);
            // A second add with identical fields is refused with the same duplicate message the
            // type page uses.
            Assert.Equal(new[] { "该类型已经存在,亲重新输入" }, c.Alerts);

            c.Get("StudentTransactionList.aspx");
            string row = c.Row(stuID);
            // The list shows the type id in the cell right after the student number.
            Assert.Contains("<td>" + stuID + "</td><td>" + typeID + "</td>", row);
            Assert.Contains("2024-09-01", row);
            Assert.Contains("张老师", row);
            // The edit link is taken from this row, so it carries this record's id.
            string edit = Regex.Match(row, @"href='(StudentTransactionEdit\.aspx\?EditId=\d+)'").Groups[1].Value;
            c.Get(edit);
            Assert.Contains("修改关系信息", c.Html);
            Assert.Equal(stuID, Value(c, "txtstuName"));
            Assert.Equal(typeID.ToString(), Value(c, "txtTrasactionName"));
            // Only the type and the contact name change; the date posted at creation must survive
            // the save.
            c.Click("btnAdd", ("txtTrasactionName", otherID.ToString()), ("txtMessageers", "李老师"));
            Assert.Equal(new[] { "修改成功" }, c.Alerts);
            Assert.Contains("window.location.href='StudentTransactionList.aspx'", c.Html);

            c.Get("StudentTransactionList.aspx");
            row = c.Row(stuID);
            Assert.Contains("<td>" + stuID + "</td><td>" + otherID + "</td>", row);
            Assert.Contains("2024-09-01", row);
            Assert.Contains("李老师", row);

            c.Get("TransactionList.aspx");
            c.Click("btnSearch", ("txtSearch", other));
            // The edited record now points at other, so deleting that type is refused and its row
            // stays.
            c.ClickLink("删除", other);
            Assert.Equal(new[] { "数据已关联，无法删除" }, c.Alerts);
            Assert.Contains("<td>" + other + "</td>", c.Html);
        }

        /// <summary>
        /// Adds a class through the class list and returns its id.
        /// </summary>
        private static int AddClass(WebFormsClient c, string name) => Add(c, "sh_Class/ClassList.aspx", "添加班级", "添加班级信息", "txtClassName", name);

        /// <summary>
        /// Adds a transaction type through the type list and returns its id.
        /// </summary>
        private static int AddType(WebFormsClient c, string name) => Add(c, "Transaction/TransactionList.aspx", "添加异动类型", "添加新的异动类型", "txtTransaction", name);

        /// <summary>Adds a row through the add link of the admin page <paramref name="list"/> and returns its id, read off the list.</summary>
        private static int Add(WebFormsClient c, string list, string link, string heading, string box, string name)
        {
            // An absolute URL, so Add works from whatever page the client is on; list is relative
            // to admin/.
            string url = new System.Uri(WebFormsClient.Site, "admin/" + list).ToString();
            c.Get(url);
            c.ClickLink(link);
            // The add link must open the edit page with EditID=0.
            Assert.EndsWith("Edit.aspx?EditID=0", c.Url.PathAndQuery);
            Assert.Contains(heading, c.Html);
            c.Click("btnAdd", (box, name));
            Assert.Equal(new[] { "添加成功" }, c.Alerts);
            // list.Split('/')[1] takes the file name, e.g. sh_Class/ClassList.aspx gives
            // ClassList.aspx, so list must hold exactly one folder.
            Assert.Contains("window.location.href='" + list.Split('/')[1] + "'", c.Html);
            c.Get(url);
            // Searching narrows the list so the row for this name is found even when older rows
            // fill several pages.
            c.Click("btnSearch", ("txtSearch", name));
            // Takes the first cell holding only digits, e.g. <td>57</td> gives 57; no match makes
            // int.Parse throw.
            return int.Parse(Regex.Match(c.Row(name), @"<td>(\d+)</td>").Groups[1].Value);
        }
    }
}
