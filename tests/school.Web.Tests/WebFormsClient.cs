// A small browser for the tests: keeps the session cookie, follows redirects, and posts Web Forms
// postbacks with the page's hidden fields and the current values of its form fields.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace school.Web.Tests
{
    public class WebFormsClient
    {
        public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("SCHOOL_URL") ?? "http://127.0.0.1:8080/");
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };

        public Uri Url { get; private set; }
        public string Html { get; private set; }
        public HttpResponseMessage Response { get; private set; }

        public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Url ?? Site, path)));

        /// <summary>
        /// Html and Url are not changed here. The shared cookies keep the captcha tied to this
        /// session.
        /// </summary>
        public byte[] GetBytes(string path) => http.GetByteArrayAsync(new Uri(Url ?? Site, path)).GetAwaiter().GetResult();

        /// <summary>Clicks a submit button (name as posted, e.g. "btnAdd" or "rep$ctl01$btn"; "img.x" for an image button).</summary>
        public string Click(string button, params (string, string)[] fields) => Post(fields, (button, "1"));

        /// <summary>Raises __doPostBack(target, argument): a LinkButton, pager link or AutoPostBack control.</summary>
        public string PostBack(string target, string argument = "", params (string, string)[] fields) =>
            Post(fields, ("__EVENTTARGET", target), ("__EVENTARGUMENT", argument));

        /// <summary>Clicks the postback link whose text is <paramref name="text"/> (the first, or the one inside the row that contains <paramref name="row"/>).</summary>
        public string ClickLink(string text, string row = null, params (string, string)[] fields)
        {
            // With a row, the search starts at the first occurrence of that text and runs to the
            // end of the page. The text must be present, or Substring throws.
            string scope = row == null ? Html : Html.Substring(Html.IndexOf(row, StringComparison.Ordinal));
            // The page may write the postback quotes as &#39; or as plain quotes, so both forms
            // are tried. Group 1 is the event target and group 2 is the argument.
            Match m = Regex.Match(scope, @"<a[^>]*href=""javascript:__doPostBack\(&#39;([^&]+)&#39;,&#39;([^&]*)&#39;\)""[^>]*>\s*" + Regex.Escape(text) + @"\s*</a>");
            if (!m.Success) m = Regex.Match(scope, @"<a[^>]*href=""javascript:__doPostBack\('([^']+)','([^']*)'\)""[^>]*>\s*" + Regex.Escape(text) + @"\s*</a>");
            Assert.True(m.Success, "no postback link " + text + " in " + Url);
            return PostBack(m.Groups[1].Value, m.Groups[2].Value, fields);
        }

        /// <summary>The messages the page shows with alert('…').</summary>
        public List<string> Alerts => Regex.Matches(Html, @"alert\(\s*'([^']*)'").Select(m => m.Groups[1].Value.Trim()).ToList();

        /// <summary>The table row (tr) of the page with a cell holding <paramref name="text"/>.</summary>
        public string Row(string text)
        {
            // The tempered part stops the match from starting at an earlier tr and running past
            // its end. The cell must hold only the text, apart from surrounding whitespace.
            Match m = Regex.Match(Html, @"<tr\b(?:(?!<tr\b).)*?<td[^>]*>\s*" + Regex.Escape(text) + @"\s*</td>.*?</tr>", RegexOptions.Singleline);
            Assert.True(m.Success, text + " not listed in " + Url);
            return m.Value;
        }

        /// <summary>The name of the first form field whose name ends with <paramref name="id"/>.</summary>
        public string Field(string id) => FormFields().Keys.Concat(Regex.Matches(Html, @"<input[^>]*name=""([^""]+)""").Select(m => m.Groups[1].Value))
            .FirstOrDefault(n => n == id || n.EndsWith("$" + id)) ?? id;

        public string FieldValue(string name) => FormFields().TryGetValue(name, out string v) ? v : null;

        /// <summary>Chooses a file in the upload box <paramref name="fileField"/> and clicks <paramref name="button"/> (a multipart post).</summary>
        public string Upload(string button, string fileField, string fileName, byte[] content)
        {
            var multipart = new MultipartFormDataContent();
            foreach (var (name, value) in FormFields().Append(new KeyValuePair<string, string>(button, "1")))
                multipart.Add(new StringContent(value), name);
            multipart.Add(new ByteArrayContent(content), fileField, fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, Action()) { Content = multipart });
        }

        private string Post((string, string)[] fields, params (string, string)[] extra)
        {
            Dictionary<string, string> form = FormFields();
            // The caller's fields go in first and the extras last, so the button or event target
            // always wins over a field with the same name.
            foreach (var (name, value) in fields.Concat(extra)) form[name] = value;
            return Send(new HttpRequestMessage(HttpMethod.Post, Action()) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>
        /// The action is resolved against the current page. It is HTML-decoded because &amp;amp;
        /// may appear in its query string.
        /// </summary>
        private Uri Action() => new Uri(Url, WebUtility.HtmlDecode(Regex.Match(Html, @"<form[^>]*action=""([^""]*)""").Groups[1].Value));

        private string Send(HttpRequestMessage request)
        {
            Response = http.Send(request);
            // The request message is the final one after redirects, so later relative paths
            // resolve against the page actually shown.
            Url = Response.RequestMessage.RequestUri;
            Html = Response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            return Html;
        }

        /// <summary>What a browser would post: hidden and text fields, checked boxes, selected options, text areas.</summary>
        private Dictionary<string, string> FormFields()
        {
            var form = new Dictionary<string, string>();
            if (Html == null) return form;
            foreach (Match m in Regex.Matches(Html, @"<input\b([^>]*)>"))
            {
                string a = m.Groups[1].Value, name = Attr(a, "name"), type = (Attr(a, "type") ?? "text").ToLower();
                // Buttons are left out because only the clicked one is posted.
                if (name == null || Regex.IsMatch(a, @"\bdisabled\b") || type is "submit" or "image" or "button" or "file") continue;
                if ((type is "checkbox" or "radio") && !Regex.IsMatch(a, @"\bchecked\b")) continue;
                // A checked box without a value posts "on".
                form[name] = Attr(a, "value") ?? (type is "checkbox" or "radio" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, @"<select\b([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                var options = Regex.Matches(m.Groups[2].Value, @"<option\b([^>]*)>([^<]*)");
                // Like a browser, this falls back to the first option when none is selected, and
                // to the option's text when it has no value.
                var chosen = options.FirstOrDefault(o => Regex.IsMatch(o.Groups[1].Value, @"\bselected\b")) ?? options.FirstOrDefault();
                if (name != null && chosen != null) form[name] = Attr(chosen.Groups[1].Value, "value") ?? WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(Html, @"<textarea\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                // A browser ignores a newline directly after the opening textarea tag.
                if (name != null) form[name] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return form;
        }

        private static string Attr(string attributes, string name)
        {
            Match m = Regex.Match(attributes, @"\b" + name + @"=""([^""]*)""");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Reads the captcha image as a person would, with tesseract.</summary>
        public string ReadCaptcha() => Ocr(GetBytes("CheckCode.aspx"));

        public static string Ocr(byte[] png)
        {
            string file = Path.GetTempFileName() + ".png";
            File.WriteAllBytes(file, png);
            var tesseract = Process.Start(new ProcessStartInfo("tesseract", $"{file} - --psm 7 -c tessedit_char_whitelist=0123456789") { RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output is read to the end before waiting, so the process cannot stall on a
            // full pipe.
            string code = tesseract.StandardOutput.ReadToEnd().Trim();
            tesseract.WaitForExit();
            File.Delete(file);
            return code;
        }

        /// <summary>Fills the login form, reading the captcha; tries again when the code was misread.</summary>
        public string Login(string user = "admin", string password = "123456")
        {
            for (int i = 0; ; i++)
            {
                Get(new Uri(Site, "login.aspx").ToString());
                string code = ReadCaptcha();
                Click("Submit", ("txtUsername", user), ("txtPass", password), ("CheckCode", code));
                // Four attempts at most (i = 0 to 3). After the last one, the page is returned
                // even if it still shows the captcha-mismatch text, so callers must check where
                // they landed, as LoggedIn does.
                if (i == 3 || !Html.Contains("所填写的验证码与图片不符")) return Html;
            }
        }

        public static WebFormsClient LoggedIn()
        {
            var client = new WebFormsClient();
            client.Login();
            Assert.EndsWith("admin/main.aspx", client.Url.AbsolutePath);
            return client;
        }

        /// <summary>A name no other test run has used.</summary>
        public static string Unique(string prefix) => prefix + DateTime.Now.ToString("HHmmssfff") + Random.Shared.Next(100);
    }
}
