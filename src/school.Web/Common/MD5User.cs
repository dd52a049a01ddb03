/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 uppercase
 * hexadecimal characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace school.common
{
    /// <summary>
    /// MD5加密
    /// </summary>
    public class MD5User
    {
        /// <summary>
        /// 返回字符串的MD5值（32位大写十六进制）
        /// </summary>
        public string MD5s(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // X2 writes each byte as two uppercase digits, e.g. 10 becomes 0A, keeping the
                    // length at 32.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
