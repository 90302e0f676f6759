/*
 * Admin code-behind for adding a news article. Two static page methods accept base64 images from
 * the browser, normalise and decode them, and save each as a new .jpg in a per-day folder under
 * /upfile/NewsPic. They return the site-relative path. PicFormat and newscates feed the markup the
 * configured WebFilefor value and the category <option> list. Page_Load and both save methods
 * require a logged-in admin user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Generic;
using com.Utility;
using com.DAL.Base;
using com.Model.Base;
using dal.noodles;
using Model.noodles;
namespace noodles.admin
{
    public partial class Admin_NewAdd : System.Web.UI.Page
    {      
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }
            
        }
        #region 后台添加单个图片处理
        /// <summary>
        /// Returns an empty string to a caller with no admin user. Otherwise it decodes, saves and
        /// returns a path of the form /upfile/NewsPic/day-folder/time.jpg with no domain prefix.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string SaveImg(string ImgCoding)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCoding = DisposeCode(ImgCoding);
            byte[] bt = Convert.FromBase64String(ImgCoding);
            MemoryStream ms = new MemoryStream(bt);
            Bitmap bmp = new Bitmap(ms);
            Admin_NewAdd page = new Admin_NewAdd();
            // The path is computed once before saving and reused for the return value, so the
            // returned path names the file that was written.
            string imgFilePath = CreateImgFilePath();
            bmp.Save(page.Server.MapPath("/upfile/NewsPic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            return "/upfile/NewsPic/" + imgFilePath;
        }
        #endregion
        #region 文章图片保存，图片统一存放在upfile文件内
        /// <summary>
        /// Creates the day folder when needed, then names the file from the hour, minute, second
        /// and four fractional-second digits. Two uploads in the same ten-thousandth of a second on
        /// one day get the same name, and the later one replaces the earlier.
        /// </summary>
        public static string CreateImgFilePath()
        {
            Admin_NewAdd page = new Admin_NewAdd();
            string path = DateTime.Now.ToString("yyyyMMdd");

            if (!Directory.Exists(page.Server.MapPath("/upfile/NewsPic/" + path)))
            {
                Directory.CreateDirectory(page.Server.MapPath("/upfile/NewsPic/" + path));
            }

            path = path + "/" + DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return path;
        }

        /// <summary>
        /// Strips the jpeg, png and gif data-URL prefixes and every ',' and '%' character, turns
        /// spaces back to '+', and pads with '=' to a length divisible by four. A 7-character
        /// string gets one '=' (7 + 4 - 3 = 8).
        /// </summary>
        public static string DisposeCode(string ImgCoding)//处理图片编码
        {
            ImgCoding = ImgCoding.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCoding = ImgCoding.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCoding.Length % 4 > 0)
            {
                ImgCoding = ImgCoding.PadRight(ImgCoding.Length + 4 - ImgCoding.Length % 4, '=');
            }
            return ImgCoding;
        }
        #endregion
        #region 后台添加多个图片处理
        /// <summary>
        /// Same steps as SaveImg through its own helper copies; files land in the same folder with
        /// the same naming.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string SaveImgs(string ImgCodings)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodings = DisposeCodes(ImgCodings);
            byte[] bt = Convert.FromBase64String(ImgCodings);
            MemoryStream ms = new MemoryStream(bt);
            Bitmap bmp = new Bitmap(ms);
            Admin_NewAdd page = new Admin_NewAdd();
            string imgFilePath = CreateImgFilePaths();
            bmp.Save(page.Server.MapPath("/upfile/NewsPic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            return "/upfile/NewsPic/" + imgFilePath;
        }
        #endregion
        #region 文章编辑的广告图文图片保存，图片统一存放在upfile文件内
        public static string CreateImgFilePaths()
        {
            Admin_NewAdd page = new Admin_NewAdd();
            string path = DateTime.Now.ToString("yyyyMMdd");

            if (!Directory.Exists(page.Server.MapPath("/upfile/NewsPic/" + path)))
            {
                Directory.CreateDirectory(page.Server.MapPath("/upfile/NewsPic/" + path));
            }

            path = path + "/" + DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return path;
        }

        public static string DisposeCodes(string ImgCodings)//处理图片编码
        {
            ImgCodings = ImgCodings.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodings = ImgCodings.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodings.Length % 4 > 0)
            {
                ImgCodings = ImgCodings.PadRight(ImgCodings.Length + 4 - ImgCodings.Length % 4, '=');
            }
            return ImgCodings;
        }
        #endregion
        #region//文章设置图片格式传值
        public string PicFormat()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Model.noodles.Configfor cf in list)
            {
                sb.Append(string.Format("{0}", cf.WebFilefor));
            }
            return sb.ToString();
        }
        #endregion
        #region 文章分类视图传值
        public string newscates()
        {
            StringBuilder sb = new StringBuilder();
            // Requests every category with the "1=1" filter. A null list yields an empty string;
            // otherwise there is one <option> per category, with CateId as its value and CateName
            // as its text.
            List<Model.noodles.NewCategoryfor> list = NewCategoryforDal.m_WebNewCategoryforDal.GetList("1=1", 10000, 1, false, "CateId,CateName");
            if (list!=null)
            {
            foreach (Model.noodles.NewCategoryfor category in list)
                {
                    sb.Append(string.Format("<option  value=\"{0}\">{1}</option>", category.CateId, category.CateName));
                }
            }
           
            return sb.ToString();
        }
        #endregion
    }
}
