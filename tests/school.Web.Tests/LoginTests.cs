/*
 * Checks the login page and the admin frame set it leads to. Most checks run over HTTP through
 * WebFormsClient. The ticking clock and the exit button are checked in a real browser through
 * Selenium. The HTTP tests cover the captcha kept in session, the failure count that locks the
 * form and the menu built for the logged-in role. The browser test also checks that exiting clears
 * the session, so top.aspx no longer shows the account.
 */
using OpenQA.Selenium;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace school.Web.Tests
{
    public class LoginTests
    {
        [Fact]
        public void SeededTeacherLogsInToTheAdminFrame()
        {
            var client = WebFormsClient.LoggedIn();
            // After login the client sits on the frame set, whose three frames are checked here
            // before top.aspx is loaded on its own.
            Assert.Contains("src=\"top.aspx\"", client.Html);
            Assert.Contains("src=\"left.aspx\"", client.Html);
            Assert.Contains("name=\"rightFrame\"", client.Html);
            client.Get("top.aspx");
            Assert.Contains("账号：admin", client.Html);
            Assert.Contains("岗位：系统管理员", client.Html);
        }

        [Fact]
        public void WrongCaptchaIsRefused()
        {
            var client = new WebFormsClient();
            client.Get("login.aspx");
            string code = client.ReadCaptcha();
            // Shifts the shown code by one and keeps four digits, e.g. "0427" gives "0428" and
            // "9999" wraps to "0000", so the guess is always wrong.
            string wrong = ((int.Parse(code) + 1) % 10000).ToString("0000");
            client.Click("Submit", ("txtUsername", "admin"), ("txtPass", "123456"), ("CheckCode", wrong));
            Assert.Contains("所填写的验证码与图片不符 !", client.Html);
            Assert.EndsWith("login.aspx", client.Url.AbsolutePath);
        }

        [Fact]
        public void WrongPasswordFailsAndSixFailuresLockTheFormEvenInANewSession()
        {
            string name = WebFormsClient.Unique("无此人");
            for (int i = 0; i < 6; i++)
            {
                var client = new WebFormsClient(); // each attempt without the last one's session cookie
                client.Login(name, "wrong");
                Assert.Contains("登陆失败： " + name + "您没有权限登录或者密码错误", client.Html);
            }
            // The seventh attempt, again from a new session, must find the form locked, so the
            // failure count outlives any one session.
            var locked = new WebFormsClient();
            locked.Login(name, "wrong");
            Assert.Contains("对不起，你错误登录了6次，系统登录锁定！", locked.Html);
            // The disabled attribute must sit in the same tag as the Submit button's name.
            Assert.Matches("name=\"Submit\"[^>]*disabled", locked.Html);
        }

        [Fact]
        public void PostWithoutCaptchaInSessionGoesBackToLogin()
        {
            var client = new WebFormsClient();
            client.Get("login.aspx");
            // No captcha image was read, so the session holds no code to compare the posted 1234
            // with.
            client.Click("Submit", ("txtUsername", "admin"), ("txtPass", "123456"), ("CheckCode", "1234"));
            // The redirect was followed, so the last request is a GET back to login.aspx rather
            // than the POST, and no failure message is shown.
            Assert.Equal(HttpMethod.Get, client.Response.RequestMessage.Method);
            Assert.EndsWith("/login.aspx", client.Url.AbsolutePath);
            Assert.DoesNotContain("登陆失败", client.Html);
        }

        [Fact]
        public void LeftMenuListsTheRolesPagesInGroups()
        {
            var client = WebFormsClient.LoggedIn();
            client.Get("left.aspx");
            Assert.Contains("<a class='head'>基础数据</a>", client.Html);
            Assert.Contains("<a href='Teacher/TeacherList.aspx' target='rightFrame'>教师管理</a>", client.Html);
            Assert.Contains("<a href='Payment.aspx' target='rightFrame'>学生缴费</a>", client.Html);
            // The group heading must appear exactly once, however many of the role's pages fall
            // under it.
            Assert.Single(Regex.Matches(client.Html, "<a class='head'>权限管理</a>"));
        }

        [Fact]
        public void TopTicksTheTimeAndItsVisibleExitButtonClearsTheSession()
        {
            // The browser is disposed when the test ends, whether it passes or fails.
            using var browser = Browser.LoggedIn();
            browser.SwitchTo().Frame("topFrame");
            string time = browser.FindElement(By.Id("lbtime")).Text;
            // Waits for the clock label to change without a reload, which shows the page updates
            // it by itself.
            Browser.Until(() => browser.FindElement(By.Id("lbtime")).Text != time);
            var exit = browser.FindElement(By.Id("imgBtnExit"));
            Assert.Equal("退出系统", exit.GetAttribute("alt"));
            // A minimum size of 40 by 16 makes sure the button is really visible and not collapsed
            // to nothing.
            Assert.True(exit.Size.Width >= 40 && exit.Size.Height >= 16, "exit button " + exit.Size);
            long alpha = (long)browser.ExecuteAsyncScript( // of its image: opaque
                "var done = arguments[1], i = new Image(); i.onload = function () { var c = document.createElement('canvas').getContext('2d');" +
                "c.drawImage(i, 0, 0); done(c.getImageData(0, 0, 1, 1).data[3]); }; i.src = arguments[0].src;", exit);
            // The script redraws the button's image on a canvas and returns the alpha of its
            // top-left pixel; 255 means that pixel is fully opaque.
            Assert.Equal(255L, alpha);
            exit.Click();
            Browser.Until(() => browser.Url.EndsWith("/login.aspx"));
            // Requesting the admin top frame directly after exit must not show the account, so the
            // logout really ended the login.
            browser.Navigate().GoToUrl(new System.Uri(WebFormsClient.Site, "admin/top.aspx").ToString());
            Assert.DoesNotContain("账号：admin", browser.PageSource);
        }
    }
}
