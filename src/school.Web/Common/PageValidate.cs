/*
 * Trims text, cuts it to maxLength, then doubles single quotes; escaping comes last, so it's with
 * maxLength 4 returns it''s, five characters.
 */
namespace school.Common
{
    /// <summary>
    /// 页面数据校验类
    /// </summary>
    public class PageValidate
    {
        /// <summary>
        /// 检查输入的字符串：去掉首尾空格，截取到最大长度，转义单引号以便放入SQL的引号中
        /// </summary>
        public static string InputText(string text, int maxLength)
        {
            text = (text ?? "").Trim();
            if (text.Length > maxLength)
            {
                text = text.Substring(0, maxLength);
            }
            return text.Replace("'", "''");
        }
    }
}
