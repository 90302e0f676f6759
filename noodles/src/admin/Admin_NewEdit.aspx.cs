/*
 * Admin code-behind for editing one news article chosen by the Newid query value. Its public
 * string methods are called from the markup to prefill the form. Plain fields come back as text,
 * while the top, carousel-flag and category fields come back as <option> markup with the stored
 * value selected. Each article view method fetches the article by NewsId itself, so they share
 * nothing but the query value. A static page method saves uploaded base64 images under
 * /upfile/NewsPic, and every entry point requires a logged-in admin user.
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
    public partial class Admin_NewEdit : System.Web.UI.Page
    {
        #region 文章修改ID值传入
        private int _Newsid = 0;
        /// <summary>
        /// Read from the query key "Newid" and re-parsed on every get; missing, non-numeric or
        /// overflowing text gives 0. A negative number parses but fails the &gt; 0 checks below, so
        /// '?Newid=-3' behaves like no id.
        /// </summary>
        public int Newsid
        {
            get
            {
                try
                {
                    _Newsid = Request.QueryString["Newid"] == null ? 0 : int.Parse(Request.QueryString["Newid"]);
                }
                catch
                {
                    _Newsid = 0;
                }
                return _Newsid;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }

        }
        #region 后台图片处理
        /// <summary>
        /// With no admin user it returns an empty string. Otherwise the image is decoded, saved
        /// under a new dated path, and the site-relative path is returned.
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
            Admin_NewEdit editimg = new Admin_NewEdit();
            string imgFilePath = CreateImgFilePath();
            bmp.Save(editimg.Server.MapPath("/upfile/NewsPic/" + imgFilePath));
            bmp.Dispose(); ms.Dispose();
            return "/upfile/NewsPic/" + imgFilePath;
        }
        #endregion
        #region 文章图片保存，图片统一存放在upfile文件内
        /// <summary>
        /// Creates today's date folder when missing and returns folder/time.jpg. The time part
        /// carries four fractional-second digits, so names repeat only within the same
        /// ten-thousandth of a second.
        /// </summary>
        public static string CreateImgFilePath()
        {
            Admin_NewEdit editimg = new Admin_NewEdit();
            string path = DateTime.Now.ToString("yyyyMMdd");

            if (!Directory.Exists(editimg.Server.MapPath("/upfile/NewsPic/" + path)))
            {
                Directory.CreateDirectory(editimg.Server.MapPath("/upfile/NewsPic/" + path));
            }

            path = path + "/" + DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return path;
        }

        /// <summary>
        /// Normalises browser base64: it removes the jpeg/png/gif data-URL prefixes and every '%'
        /// and ',' character, restores '+' from spaces and pads with '='. For example, 13
        /// characters give 13 % 4 = 1, so three '=' bring the length to 16.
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
        #region//文章设置图片格式传值
        /// <summary>
        /// Concatenates WebFilefor from the config rows returned by the "1=1" query.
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
        #region 文章修改视图传值
        /// <summary>
        /// Returns the id only when the article exists, so an unknown Newid renders as an empty
        /// field.
        /// </summary>
        public string neweditid()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>() 
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsId.ToString()));
                }
            }
            return sb.ToString();
        }
        public string neweditname()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsName.ToString()));
                }
            }
            return sb.ToString();
        }
        public string neweditimg()
        {
            StringBuilder sb = new StringBuilder();
            // Runs the parameterised query even when Newsid is 0, and appends NewsImg from
            // whatever rows come back.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("NewsId=@NewsId", 1, 1, true, "NewsImg", "NewsId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });          
            foreach (Model.noodles.Newfor nf in list)
            {
                sb.Append(string.Format("{0}", nf.NewsImg));                
            }
            return sb.ToString();
        }
        /// <summary>
        /// Editor and source are appended directly by string.Format, which renders a null value as
        /// an empty string.
        /// </summary>
        public string newediteditor()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsEditor));
                }
            }
            return sb.ToString();
        }
        public string neweditsource()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsSource));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns NewsTion as text, and neweditmood below does the same for NewsMood; an unknown
        /// id gives an empty string.
        /// </summary>
        public string newedittion()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsTion.ToString()));
                }
            }
            return sb.ToString();
        }
        public string neweditmood()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid>0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsMood.ToString()));
                }   
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds the top-of-list choice: NewsMent 0 selects the first option and 1 selects the
        /// second. Any other value, or a missing article, gives no options at all.
        /// </summary>
        public string neweditment()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null && nf.NewsMent==0)
                {
                    sb.Append(string.Format("<option value=\"0\"  selected>不置顶</option>"));
                    sb.Append(string.Format("<option value=\"1\">置顶</option>"));
                }
                if (nf!=null && nf.NewsMent==1)
                {
                    sb.Append(string.Format("<option value=\"0\">不置顶</option>"));
                    sb.Append(string.Format("<option value=\"1\"  selected>置顶</option>"));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern for NewsRtionSh: 0 marks the first option selected, 1 the second, and any
        /// other value emits nothing.
        /// </summary>
        public string neweditlun()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid>0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null && nf.NewsRtionSh == 0)
                {
                    sb.Append(string.Format("<option value=\"0\"  selected>不加入</option>"));
                    sb.Append(string.Format("<option value=\"1\">加入</option>"));
                }
                if (nf!=null && nf.NewsRtionSh == 1)
                {
                    sb.Append(string.Format("<option value=\"0\">不加入</option>"));
                    sb.Append(string.Format("<option value=\"1\" selected>加入</option>"));
                }
            }
            return sb.ToString();
            
        }
        /// <summary>
        /// Returns the raw NewsRtionSh number, such as '1', instead of option tags.
        /// </summary>
        public string neweditlunkg()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid>0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsRtionSh.ToString()));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// A missing article or a null NewsRtionPic both yield an empty string; otherwise the
        /// stored value is returned unchanged.
        /// </summary>
        public string neweditlunpic()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf==null || nf.NewsRtionPic==null)
                {
                    sb.Append(string.Format(""));
                }
                else
                {
                    sb.Append(string.Format("{0}", nf.NewsRtionPic));
                }
                
            }
            return sb.ToString();
         }
        /// <summary>
        /// Returns NewsCtt through ToString when the article exists.
        /// </summary>
        public string newedittxt()
        {
            StringBuilder sb = new StringBuilder();
            if (Newsid>0)
            {
                Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (nf!=null)
                {
                    sb.Append(string.Format("{0}", nf.NewsCtt.ToString()));
                }    
            }
            return sb.ToString();
        }   
        /// <summary>
        /// Produces one &lt;option&gt; per category and marks the article's CateId as selected. The
        /// category list is fetched first, but when Newsid is 0 or less no options are written at
        /// all.
        /// </summary>
        public string newscates()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.NewCategoryfor> list = NewCategoryforDal.m_WebNewCategoryforDal.GetList("1=1", 10000, 1, false, "");
            if (Newsid > 0)
            {
                 foreach (Model.noodles.NewCategoryfor lf in list)
                 {
                    // The article is looked up again on each pass, so N categories cost N lookups
                    // of the same row. A missing article leaves every option unselected.
                    Model.noodles.Newfor nf = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId",
                        new List<com.DAL.Base.dbParam>()
                    { new com.DAL.Base.dbParam { ParamName = "@NewsId",
                                                        ParamValue = Newsid } });
                    if (nf!=null && nf.CateId==lf.CateId)
                    {
                         // The extra nf argument has no placeholder in the format string and does
                         // not appear in the output.
                         sb.Append(string.Format("<option  value=\"{0}\" selected>{1}</option>", lf.CateId, lf.CateName, nf));
                    }
                    else
                    {
                        sb.Append(string.Format("<option  value=\"{0}\">{1}</option>", lf.CateId, lf.CateName, nf));
                    }
                 }  
            }            
            return sb.ToString();
        }
        #endregion       
    }
}
