/*
 * Accepts an image from the rotation add page as a base64 string through a static page method.
 * SaveImg cleans the string with DisposeCode, decodes it into a bitmap, and writes it under a
 * folder chosen and created by CreateImgFilePath inside /upfile/LunboPic. It then returns the
 * site-relative path. PicFormat reads the WebFilefor config value for the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Model.noodles;
using dal.noodles;
namespace noodles.admin
{
    public class Admin_RotationAdd : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        [System.Web.Services.WebMethod]
        public static string SaveImg(string ImgCoding)
        {
            // The static method does not pass through Page_Load, so it repeats the admin check and
            // returns an empty string instead of redirecting.
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //进行图片的处理
            ImgCoding = DisposeCode(ImgCoding);
            byte[] arr = Convert.FromBase64String(ImgCoding);
            System.IO.MemoryStream ms = new System.IO.MemoryStream(arr);
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(ms);
            // A page instance is created here only to reach Server.MapPath from static code.
            Admin_RotationAdd page = new Admin_RotationAdd();
            string ImgPath = CreateImgFilePath();
            bmp.Save(page.Server.MapPath("/upfile/LunboPic/" + ImgPath));
            bmp.Dispose(); ms.Dispose();
            return "/upfile/LunboPic/" + ImgPath;
        }
        public static string CreateImgFilePath()
        {
            Admin_RotationAdd page = new Admin_RotationAdd();
            string ImgPath = DateTime.Now.ToString("yyyyMMdd");
            if (!System.IO.Directory.Exists(page.Server.MapPath("/upfile/LunboPic/" + ImgPath)))
            {
                System.IO.Directory.CreateDirectory(page.Server.MapPath("/upfile/LunboPic/" + ImgPath));
            }
            // The folder is named from year, month and day, and the file from the time down to
            // ten-thousandths of a second, plus .jpg.
            ImgPath = ImgPath + "/" + DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return ImgPath;
        }
        public static string DisposeCode(string ImgCoding)
        {
            ImgCoding = ImgCoding.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            // After the data-URI prefix is removed, its trailing comma is dropped here. Spaces are
            // mapped back to + because form transport can turn + into a space.
            ImgCoding = ImgCoding.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCoding.Length % 4 > 0)
            {
                // Pads with = up to a multiple of 4 so that Convert.FromBase64String accepts the
                // text. For example, length 10 has remainder 2 and is padded to 10 + 4 - 2 = 12.
                ImgCoding = ImgCoding.PadRight(ImgCoding.Length + 4 - ImgCoding.Length % 4, '=');
            }
            return ImgCoding;
        }       
        public string PicFormat()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebFilefor));
            }
            return strHtml.ToString();
        }
    }
}
