/*
 * Shows a browser alert, optionally followed by a redirect, by building a small startup script and
 * registering it on the page so it runs when the response loads. Text is escaped before it goes
 * inside the single-quoted JavaScript strings.
 */
using System.Web.UI;

namespace school.Common
{
    /// <summary>
    /// 显示消息提示对话框
    /// </summary>
    public class MessageBox
    {
        /// <summary>
        /// 显示消息提示对话框
        /// </summary>
        public static void Show(Page page, string msg)
        {
            Register(page, "alert('" + Encode(msg) + "');");
        }

        /// <summary>
        /// 显示消息提示对话框，并进行页面跳转
        /// </summary>
        public static void ShowAndRedirect(Page page, string msg, string url)
        {
            Register(page, "alert('" + Encode(msg) + "');window.location.href='" + Encode(url) + "';");
        }

        // 页面有ScriptManager时经由它注册（异步回发也能输出），否则经由ClientScript注册；以脚本为键，同一次请求里不同的提示都显示
        private static void Register(Page page, string script)
        {
            if (ScriptManager.GetCurrent(page) != null)
            {
                ScriptManager.RegisterStartupScript(page, page.GetType(), script, script, true);
            }
            else
            {
                page.ClientScript.RegisterStartupScript(page.GetType(), script, script, true);
            }
        }

        private static string Encode(string text)
        {
            // Backslashes are doubled first so that the ones added before quotes stay single. For
            // example, it's becomes it\'s, and a CRLF line break becomes the two characters \n.
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
