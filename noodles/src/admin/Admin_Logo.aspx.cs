/*
 * Admin code-behind for replacing the site's images and showing the current settings. Three static
 * page methods take a base64 image from the browser, normalise it, decode it into a Bitmap and
 * write it to a fixed file under /upfile/BasePic. Each then returns that file's path prefixed with
 * WebRealm from the config row with WebId 1. The other instance methods read single columns of the
 * config table for the markup. Page_Load and every save method first require a logged-in admin
 * user.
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
    public partial class Admin_Logo : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }
        }

        #region 后台LOGO修改单个图片保存
        /// <summary>
        /// Page method called from the browser with the logo image as a base64 string, possibly
        /// carrying a data-URL prefix. With no admin user it returns an empty string instead of
        /// redirecting. Otherwise the decoded bytes must form an image the Bitmap constructor
        /// accepts, or it throws before anything is written.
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
            // A fresh page object supplies Server.MapPath here, since a static method has no page
            // instance of its own.
            Admin_Logo page = new Admin_Logo();
            string imgFilePath = CreateImgFilePath();
            // The file name is fixed, so each upload replaces the previous logo.png on disk.
            bmp.Save(page.Server.MapPath("/upfile/BasePic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            // Assumes the config row with WebId 1 exists; if it does not, cf is null and building
            // the URL throws after the image has already been saved.
            Model.noodles.Configfor cf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@WebId", ParamValue = 1 } });
            return cf.WebRealm+ "/upfile/BasePic/" + imgFilePath;
        }
        #endregion

        #region logo图片保存，图片统一存放在upfile文件内
        /// <summary>
        /// Ensures /upfile/BasePic exists and returns the fixed name logo.png; path starts empty,
        /// so the directory checked is BasePic itself.
        /// </summary>
        public static string CreateImgFilePath()
        {
            Admin_Logo page = new Admin_Logo();
            string path = "";

            if (!Directory.Exists(page.Server.MapPath("/upfile/BasePic/" + path)))
            {
                Directory.CreateDirectory(page.Server.MapPath("/upfile/BasePic/" + path));
            }

            path = path + "logo.png";
            return path;
        }

        /// <summary>
        /// Turns browser base64 into text Convert.FromBase64String accepts. It removes the jpeg,
        /// png and gif data-URL prefixes and drops every '%' and ',' character, including the comma
        /// after the prefix. It also turns spaces back into '+', which form encoding turns into
        /// spaces. It then pads with '=' to a multiple of four: length 10 gives 10 % 4 = 2, so it
        /// pads to 10 + 4 - 2 = 12 with '=='. A null argument throws on the first Replace.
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
        #region 后台Ico修改单个图片处理
        /// <summary>
        /// Same flow as SaveImg but for the favicon, written to the fixed name favicon.ico and
        /// returned with the WebRealm prefix.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string SaveImgico(string ImgCodingico)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodingico = DisposeCodeico(ImgCodingico);
            byte[] bt = Convert.FromBase64String(ImgCodingico);
            MemoryStream ms = new MemoryStream(bt);
            Bitmap bmp = new Bitmap(ms);
            Admin_Logo page = new Admin_Logo();
            string imgFilePath = CreateImgFilePathico();
            bmp.Save(page.Server.MapPath("/upfile/BasePic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            Model.noodles.Configfor cf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@WebId", ParamValue = 1 } });
            return cf.WebRealm + "/upfile/BasePic/" + imgFilePath;
        }
        #endregion
        #region logoico图片保存，图片统一存放在upfile文件内
        /// <summary>
        /// Like CreateImgFilePath but returns favicon.ico, so each ico upload overwrites that file.
        /// </summary>
        public static string CreateImgFilePathico()
        {
            Admin_Logo page = new Admin_Logo();
            string path = "";

            if (!Directory.Exists(page.Server.MapPath("/upfile/BasePic/" + path)))
            {
                Directory.CreateDirectory(page.Server.MapPath("/upfile/BasePic/" + path));
            }

            path = path + "favicon.ico";
            return path;
        }

        /// <summary>
        /// Same normalisation steps as DisposeCode.
        /// </summary>
        public static string DisposeCodeico(string ImgCodingico)//处理图片编码
        {
            ImgCodingico = ImgCodingico.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingico = ImgCodingico.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingico.Length % 4 > 0)
            {
                ImgCodingico = ImgCodingico.PadRight(ImgCodingico.Length + 4 - ImgCodingico.Length % 4, '=');
            }
            return ImgCodingico;
        }
        #endregion
        #region 后台Mlogo修改单个图片处理
        /// <summary>
        /// Same flow for the mobile logo, saved as mlogo.png and returned with the WebRealm prefix.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static string SaveImgm(string ImgCodingm)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodingm = DisposeCodem(ImgCodingm);
            byte[] bt = Convert.FromBase64String(ImgCodingm);
            MemoryStream ms = new MemoryStream(bt);
            Bitmap bmp = new Bitmap(ms);
            Admin_Logo page = new Admin_Logo();
            string imgFilePath = CreateImgFilePathm();
            bmp.Save(page.Server.MapPath("/upfile/BasePic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            Model.noodles.Configfor cf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@WebId", ParamValue = 1 } });
            return cf.WebRealm + "/upfile/BasePic/" + imgFilePath;
        }
        #endregion
        #region mlogoimg图片保存，图片统一存放在upfile文件内
        public static string CreateImgFilePathm()
        {
            Admin_Logo page = new Admin_Logo();
            string path = "";

            if (!Directory.Exists(page.Server.MapPath("/upfile/BasePic/" + path)))
            {
                Directory.CreateDirectory(page.Server.MapPath("/upfile/BasePic/" + path));
            }

            path = path + "mlogo.png";
            return path;
        }

        public static string DisposeCodem(string ImgCodingm)//处理图片编码
        {
            ImgCodingm = ImgCodingm.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingm = ImgCodingm.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingm.Length % 4 > 0)
            {
                ImgCodingm = ImgCodingm.PadRight(ImgCodingm.Length + 4 - ImgCodingm.Length % 4, '=');
            }
            return ImgCodingm;
        }
        #endregion
        #region 系统设置视图传值Id
        /// <summary>
        /// Appends WebId from whatever config rows the "1=1" query returns; an empty table gives an
        /// empty string.
        /// </summary>
        public string Id()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");

            foreach (Model.noodles.Configfor cf in list)
            {
                sb.Append(string.Format("{0}", cf.WebId));
              
            }
            return sb.ToString();
        }
        #endregion
        #region 系统设置视图传值logo转化
        /// <summary>
        /// Only reads WebLogo; the save methods in this class write the image file and return its
        /// path but do not update this column.
        /// </summary>
        public string Logo()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebLogo");

            foreach (Model.noodles.Configfor cf in list)
            {
                sb.Append(string.Format("{0}", cf.WebLogo));
                               
            }
            return sb.ToString();
        }
        #endregion
        #region 系统设置视图传值icologo转化
        public string Ico()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");

            foreach (Model.noodles.Configfor cf in list)
            {
                sb.Append(string.Format("{0}", cf.WebIco));

            }
            return sb.ToString();
        }
        #endregion
        #region 系统设置视图传值移动端logoML转化
        public string MLogo()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebMLogo");

            foreach (Model.noodles.Configfor cf in list)
            {
                sb.Append(string.Format("{0}", cf.WebMLogo));

            }
            return sb.ToString();
        }
        #endregion
        #region//系统设置图片格式传值
        /// <summary>
        /// Returns the WebFilefor column of the config rows returned, concatenated without
        /// separators.
        /// </summary>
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
    }
}
