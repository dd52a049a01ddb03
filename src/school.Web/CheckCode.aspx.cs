/*
 * Builds a login check image: a random four-digit code goes into Session["CheckCode"] for later
 * requests, then is drawn on a 90 by 36 white PNG sent uncached.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace school.Web
{
    /// <summary>
    /// 登录验证码：随机四位数字，存入Session["CheckCode"]，输出为图片
    /// </summary>
    public partial class CheckCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Next(10000) yields 0 to 9999 and the 0000 format pads it, so 7 becomes 0007.
            string checkCode = new Random().Next(10000).ToString("0000");
            Session["CheckCode"] = checkCode;
            using (Bitmap image = new Bitmap(90, 36))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 18, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(checkCode, font, Brushes.DarkBlue, 6, 4);
                image.Save(ms, ImageFormat.Png);
                // Clears buffered page output so the body holds only the PNG bytes.
                Response.ClearContent();
                Response.ContentType = "image/png";
                Response.Cache.SetNoStore();
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
