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
            ScriptManager.RegisterStartupScript(page, page.GetType(), "message", "alert('" + Encode(msg) + "');", true);
        }

        /// <summary>
        /// 显示消息提示对话框，并进行页面跳转
        /// </summary>
        public static void ShowAndRedirect(Page page, string msg, string url)
        {
            ScriptManager.RegisterStartupScript(page, page.GetType(), "message", "alert('" + Encode(msg) + "');window.location.href='" + Encode(url) + "';", true);
        }

        private static string Encode(string text)
        {
            return text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
