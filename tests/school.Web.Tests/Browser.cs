// Headless Chromium (Debian's chromium and chromium-driver) for what only a browser does: run the pages'
// scripts (client-side validators, frames, top.location) and show images. It logs in as a person does.
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace school.Web.Tests
{
    public static class Browser
    {
        public static ChromeDriver LoggedIn()
        {
            // Ignore leaves alerts open, so Said can read and accept them.
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium", UnhandledPromptBehavior = UnhandledPromptBehavior.Ignore };
            // A fresh temporary profile keeps cookies and sessions from passing between browsers.
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run", "--disable-background-networking",
                "--disable-component-update", "--disable-sync", "--user-data-dir=" + System.IO.Directory.CreateTempSubdirectory().FullName);
            var driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options);
            // There are up to four tries, because the recognised code can be wrong. Each try loads
            // a new image.
            for (int i = 0; i < 4 && !driver.Url.EndsWith("admin/main.aspx"); i++)
            {
                driver.Navigate().GoToUrl(new Uri(WebFormsClient.Site, "login.aspx").ToString());
                var captcha = driver.FindElement(By.CssSelector("img[src='CheckCode.aspx']"));
                // The code is read from the image shown with this form.
                string code = WebFormsClient.Ocr(((ITakesScreenshot)captcha).GetScreenshot().AsByteArray);
                driver.FindElement(By.Id("txtUsername")).SendKeys("admin");
                driver.FindElement(By.Id("txtPass")).SendKeys("123456");
                driver.FindElement(By.Id("CheckCode")).SendKeys(code);
                var submit = driver.FindElement(By.Id("Submit"));
                submit.Click();
                // The wait lasts until the old button is hidden or stale.
                Until(() => { try { return !submit.Displayed; } catch (StaleElementReferenceException) { return true; } }); // the answer has replaced the form
            }
            string url = driver.Url;
            if (!url.EndsWith("admin/main.aspx"))
            {
                driver.Quit(); // no browser is left behind by a failed login
                Assert.Fail("the browser did not log in: " + url);
            }
            return driver;
        }

        /// <summary>What the page says after a click: the text of its alert (accepted), or the message of a validator that shows.</summary>
        public static string Said(ChromeDriver driver)
        {
            string said = null;
            Until(() =>
            {
                try
                {
                    var alert = driver.SwitchTo().Alert();
                    said = alert.Text;
                    alert.Accept();
                    return true;
                }
                catch (NoAlertPresentException) { }
                // Only visible validators whose id ends in Validator1 count. Null keeps the wait
                // going.
                try { said = driver.FindElements(By.CssSelector("span[id$=Validator1]")).Where(v => v.Displayed).Select(v => v.Text).FirstOrDefault(); }
                catch (WebDriverException) { } // the page is being replaced by the postback's answer
                // Without an alert or a shown validator, Until fails after ten seconds.
                return said != null;
            });
            return said;
        }

        /// <summary>Waits up to ten seconds for <paramref name="done"/>.</summary>
        public static void Until(Func<bool> done)
        {
            // A stale element counts as not done, and the check is retried every 100 ms.
            bool Done() { try { return done(); } catch (StaleElementReferenceException) { return false; } } // a partial postback replaced the element
            for (var end = DateTime.Now.AddSeconds(10); !Done(); System.Threading.Thread.Sleep(100))
                Assert.True(DateTime.Now < end, "waited in vain");
        }
    }
}
