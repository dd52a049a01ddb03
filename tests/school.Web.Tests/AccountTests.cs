/*
 * Drives the admin account pages through WebFormsClient. Each test logs in, reaches pages by
 * following the admin menu or direct URLs, submits forms and links, and checks the resulting HTML
 * and alert texts. Roles and teachers get fresh names from Unique and roles are found by their id
 * cell, so tests do not rely on each other's rows. One test signs in a second client to watch how
 * a role's function changes that teacher's menu.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace school.Web.Tests
{
    public class AccountTests
    {
        // Follows the link of the admin menu (left.aspx) named text.
        private static WebFormsClient Menu(WebFormsClient c, string text)
        {
            c.Get(WebFormsClient.Site + "admin/left.aspx");
            // The href is captured from the anchor with this exact text; an absent menu entry
            // leaves the capture empty.
            c.Get(Regex.Match(c.Html, "<a href='([^']+)' target='rightFrame'>" + text + "</a>").Groups[1].Value);
            Assert.Equal(200, (int)c.Response.StatusCode);
            return c;
        }

        /// <summary>
        /// Returns the number in the cell just before a cell holding exactly name, or an empty
        /// string when no row matches.
        /// </summary>
        private static string Id(WebFormsClient c, string name) =>
            Regex.Match(c.Html, @"<td>(\d+)</td>\s*<td>" + name + "</td>").Groups[1].Value;

        /// <summary>
        /// Creates a role with a fresh name, confirms it is listed and returns its name and id. The
        /// post list stays the current page, so callers can click links in the new role's row next.
        /// </summary>
        private static (string name, string id) NewRole(WebFormsClient c)
        {
            string name = WebFormsClient.Unique("岗");
            Menu(c, "新增岗位").Click("btnAdd", ("txtDescriptions", name));
            Assert.Contains("岗位设置成功", c.Alerts);
            Menu(c, "岗位设置");
            Assert.NotEqual("", Id(c, name));
            return (name, Id(c, name));
        }

        [Fact]
        public void PostSetListsRolesWithTheirTeachersAndSearchesByName()
        {
            var c = Menu(WebFormsClient.LoggedIn(), "岗位设置");
            // The seeded administrator row has id 1, and its third cell ends in "...", the
            // shortened member list.
            Assert.Matches(@"<td>1</td>\s*<td>系统管理员</td>\s*<td>[^<]*\.\.\.</td>", c.Html);
            // Choosing 岗位名称 posts back and enables the keyword box. An unmatched keyword hides the
            // administrator row, and its exact name shows the row again.
            c.PostBack("DropUserType", "", ("DropUserType", "岗位名称"));
            Assert.DoesNotMatch("name=\"tbkey\"[^>]*disabled", c.Html);
            c.Click("btnSelect", ("tbkey", WebFormsClient.Unique("无此岗")));
            Assert.DoesNotContain("<td>系统管理员</td>", c.Html);
            c.Click("btnSelect", ("tbkey", "系统管理员"));
            Assert.Contains("<td>系统管理员</td>", c.Html);
            // Back on 全部用户, the box is disabled again and searching lists every role.
            c.PostBack("DropUserType", "", ("DropUserType", "全部用户"));
            Assert.Matches("name=\"tbkey\"[^>]*disabled", c.Html);
            c.Click("btnSelect");
            Assert.Contains("<td>系统管理员</td>", c.Html);
        }

        [Fact]
        public void PostSetAndUserInfoWithoutParametersListAndRefuseAMissingPermission()
        {
            var c = WebFormsClient.LoggedIn();
            c.Get("Accounts/PostSet.aspx");
            Assert.Contains("<td>系统管理员</td>", c.Html);
            // Without a permission in the URL, 设置 and 取消 each raise exactly one alert, the same
            // text for both.
            c.ClickLink("设置", "<td>系统管理员</td>");
            Assert.Equal(new[] { "很遗憾！没有找到该权限" }, c.Alerts);
            c.ClickLink("取消", "<td>系统管理员</td>");
            Assert.Equal(new[] { "很遗憾！没有找到该权限" }, c.Alerts);
            // Resolved against the current page, so this loads the UserInfo page beside PostSet
            // with no query string.
            c.Get("UserInfo.aspx");
            Assert.Equal(200, (int)c.Response.StatusCode);
        }

        [Fact]
        public void RoleIsAddedRenamedAndDeleted()
        {
            var c = WebFormsClient.LoggedIn();
            var (name, id) = NewRole(c);
            // The edit link carries the role id as RolePostID, and the form comes prefilled with
            // the current name.
            c.ClickLink("修改", name);
            Assert.EndsWith("AddPost.aspx?RolePostID=" + id, c.Url.PathAndQuery);
            Assert.Equal(name, c.FieldValue("txtDescriptions"));
            string renamed = name + "改";
            c.Click("btnAdd", ("txtDescriptions", renamed));
            Assert.Contains("岗位修改成功", c.Alerts);
            // Deleting succeeds here because the role has no teachers or functions yet.
            Menu(c, "岗位设置").ClickLink("删除", renamed);
            Assert.Contains("岗位删除成功", c.Alerts);
            Assert.DoesNotContain(renamed, c.Html);
        }

        [Fact]
        public void TeacherOfARoleSeesTheFunctionGivenToTheRole()
        {
            var c = WebFormsClient.LoggedIn();
            var (role, id) = NewRole(c);
            string teacher = WebFormsClient.Unique("师");
            c.Get(WebFormsClient.Site + "admin/Teacher/TeacherEdit.aspx?EditId=0");
            c.Click("btnAdd", ("txtname", teacher), ("txtusername", teacher), ("txtBirthday", "1990/01/01"), ("ddlPartical", "1"));
            Assert.Contains("添加成功", c.Alerts);

            // teachers without a role, addable to this one
            Menu(c, "岗位设置").ClickLink("添加用户", role);
            // From 添加用户 the page gets RoleID. In the new teacher's row, 取消 is rendered disabled
            // because the teacher is not in the role.
            Assert.EndsWith("UserInfo.aspx?RoleID=" + id, c.Url.PathAndQuery);
            Assert.Matches(teacher + @"</td>(?:(?!</tr>)[\s\S])*LbtnCanel_\d+"" class=""aspNetDisabled"">取消</a>", c.Html);
            c.ClickLink("添加", teacher);
            Assert.Contains("添加成功", c.Alerts);
            Menu(c, "岗位设置");
            // The post list now shows the teacher's name followed by "..." in the role's member
            // cell.
            Assert.Matches("<td>" + role + @"</td>\s*<td>" + teacher + @"\.\.\.</td>", c.Html);

            // the role gets this page's function under the permission 系统管理
            c.ClickLink("设置", role);
            // The first 设置 grants the function, and the second is refused as a duplicate. While
            // the role holds the function, deleting it is refused.
            Assert.Contains("设置成功", c.Alerts);
            c.ClickLink("设置", role);
            Assert.Contains("你已经添加了该岗位", c.Alerts);
            c.ClickLink("删除", role);
            Assert.Contains("很遗憾！数据有关联未能删除", c.Alerts);
            var t = new WebFormsClient();
            // The teacher signs in with 123456. Their menu shows the function the role grants but
            // not 教师管理.
            t.Login(teacher, "123456");
            Assert.EndsWith("admin/main.aspx", t.Url.AbsolutePath);
            t.Get("left.aspx");
            Assert.Contains("target='rightFrame'>岗位设置</a>", t.Html);
            Assert.DoesNotContain(">教师管理</a>", t.Html);
            // Removing the function twice refuses the second attempt, and the teacher's menu loses
            // the entry on the next load.
            c.ClickLink("取消", role);
            Assert.Contains("取消成功", c.Alerts);
            c.ClickLink("取消", role);
            Assert.Contains("您要取消的岗位未设置", c.Alerts);
            t.Get("left.aspx");
            Assert.DoesNotContain(">岗位设置</a>", t.Html);

            // the role's teachers, removable
            c.ClickLink("查看用户", role);
            // 查看用户 passes the id as RolePostID. There, 添加 is disabled for members and 取消 removes
            // the teacher from the role.
            Assert.EndsWith("UserInfo.aspx?RolePostID=" + id, c.Url.PathAndQuery);
            Assert.Matches(teacher + @"</td>(?:(?!</tr>)[\s\S])*LinkButton2_\d+"" class=""aspNetDisabled"">添加</a>", c.Html);
            c.ClickLink("取消", teacher);
            Assert.Contains("权限取消成功", c.Alerts);
            Assert.DoesNotContain(teacher, c.Html);
            // Only now, with neither function nor teacher attached, does the deletion succeed.
            Menu(c, "岗位设置").ClickLink("删除", role);
            Assert.Contains("岗位删除成功", c.Alerts);
        }

        [Fact]
        public void PermissionNameListsThePermissions()
        {
            var c = Menu(WebFormsClient.LoggedIn(), "权限名称");
            // Ids 1 and 2 are the seeded permissions, matched as adjacent cells with no whitespace
            // between them.
            Assert.Contains("<td>1</td><td>系统管理</td>", c.Html);
            Assert.Contains("<td>2</td><td>招生缴费</td>", c.Html);
        }

        [Fact]
        public void FunctionIsLoadedAndSavedAndAMissingOneIsNotDeleted()
        {
            var c = Menu(WebFormsClient.LoggedIn(), "功能设置");
            // The menu links to this page with CategoryID=21, so the form loads that function's
            // own name and URL.
            Assert.Equal("功能设置", c.FieldValue("txtCategoriesName"));
            Assert.Equal("Accounts/SetCategoriesName.aspx?CategoryID=21", c.FieldValue("txtURL"));
            c.Click("btnUpdate"); // the same name and URL: the menu stays
            Assert.Contains("功能名称修改成功", c.Alerts);
            Assert.Equal("功能设置", c.FieldValue("txtCategoriesName"));
            // An unknown CategoryID leaves the form empty, and deleting it reports a failure
            // rather than success.
            c.Get("SetCategoriesName.aspx?CategoryID=999999");
            Assert.Equal("", c.FieldValue("txtCategoriesName"));
            c.Click("btnDelete");
            Assert.Contains("功能名称删除出现问题", c.Alerts);
        }

        [Fact]
        public void FunctionGroupIsAddedAndRenamed()
        {
            var c = Menu(WebFormsClient.LoggedIn(), "新增功能组");
            string name = WebFormsClient.Unique("组");
            c.Click("btnAdd", ("txtRoleGroupName", name));
            Assert.Contains("新增成功", c.Alerts);
            for (int id = 5; ; id++) // no page lists the groups: look for ours after the seeded ones
            {
                c.Get("SetRoleGroupName.aspx?RoleGroupID=" + id);
                if (c.FieldValue("txtRoleGroupName") == name) break;
                // Each id passed over must still have a name, so a gap or the end of the groups
                // fails the test instead of looping forever.
                Assert.NotEqual("", c.FieldValue("txtRoleGroupName"));
            }
            c.Click("btnAdd", ("txtRoleGroupName", name + "改"));
            Assert.Contains("功能组名称修改成功", c.Alerts);
            // Reloading the same URL shows the stored name rather than the value just posted.
            c.Get(c.Url.PathAndQuery);
            Assert.Equal(name + "改", c.FieldValue("txtRoleGroupName"));
        }

        [Fact]
        public void NewAccountFormListsTheRoles()
        {
            var c = Menu(WebFormsClient.LoggedIn(), "新增账户");
            // The role drop-down on the new-account form lists the roles, including the seeded
            // administrator.
            Assert.Matches("<select name=\"DropDownList2\"[\\s\\S]*<option[^>]*>系统管理员</option>", c.Html);
        }
    }
}
