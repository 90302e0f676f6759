/*
 * Runs an admin data-entry page and four static web methods that turn a base64 image string into a
 * file under /upfile/DataPic and return its full address. Page requests, and each web method call,
 * check for a signed-in admin first. Each web method runs the same steps in order. A cleanup
 * helper strips a data-URL prefix and repairs the base64 text, the bytes are decoded into a
 * Bitmap, and a path helper makes a per-day folder and a time-stamped file name. The image is then
 * saved there, and the site address from the config row with WebId 1 is put in front of the
 * relative path. PicFormat, datacates and datalang build text for the page from the config,
 * category and language lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;
using System.Web.Services;
using System.Drawing;
using System.IO;
using System.Text;

namespace noodles.admin
{
    public class Admin_DataAdd : System.Web.UI.Page
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// Backing field for Datasid; it is overwritten from the query string on every read, so it
        /// carries nothing between reads.
        /// </summary>
        private int _Datasid = default(int);

        /// <summary>
        /// Parses Datasid from the query string on each access. A missing key gives 0, and so does
        /// any value int.Parse rejects, such as "abc" or a number beyond int range, because the
        /// exception is caught.
        /// </summary>
        public int Datasid
        {
            get
            {
                try
                {
                    _Datasid = Request.QueryString["Datasid"] == null ? 0 : int.Parse(Request.QueryString["Datasid"]);
                }
                catch
                {
                    _Datasid = 0;
                }
                return _Datasid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with only a URL ends the response, so the rest of the page
            // lifecycle does not run for a visitor without an admin sign-in.
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        /// <summary>
        /// 上传图层1
        /// </summary>
        [WebMethod]//返回参数必须是 string
        public static string SaveImg(string ImgCoding)
        {
            // A static web method does not go through the page lifecycle, so Page_Load's check
            // does not cover it and is repeated here; an empty string tells the caller nothing was
            // saved.
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            // Cleanup has to come before decoding, since Convert.FromBase64String throws
            // FormatException on a data-URL prefix, a comma or a length that is not a multiple of
            // 4.
            ImgCoding = DisposeCode(ImgCoding);
            byte[] m_ImgByte = Convert.FromBase64String(ImgCoding);
            MemoryStream ms = new MemoryStream(m_ImgByte);
            // The Bitmap constructor decodes the bytes, and throws ArgumentException when they are
            // not an image it can read; in that case no file is written.
            Bitmap bitmap = new Bitmap(ms);
            // A page instance is created here only so that its Server.MapPath can turn the
            // site-relative path into a disk path.
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = CreateImgFilePath();
            // The name always ends in .jpg, but Save with only a path writes the image in its own
            // decoded format, so PNG input is stored as PNG bytes.
            bitmap.Save(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            // The stream is disposed after the bitmap because GDI+ may keep reading from the
            // source stream for as long as the Bitmap exists.
            bitmap.Dispose(); ms.Dispose();
            // WebRealm from the config row with WebId 1 is the site address that is put in front
            // of the saved file's relative path.
            Configfor webConfigModel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Example: with a path from CreateImgFilePath of "yyyyMMdd/1530451234.jpg", the result
            // is WebRealm followed by "/upfile/DataPic/yyyyMMdd/1530451234.jpg".
            return webConfigModel.WebRealm + @"/upfile/DataPic/" + ImgPath;
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public static string CreateImgFilePath()
        {
            // Builds a path relative to /upfile/DataPic as a folder named by the current date plus
            // a file name made from the time of day. The folder is created on disk if it is not
            // there yet.
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath =System.DateTime.Now.ToString("yyyyMMdd");
            //判断文件夹是否存在，不存在则创建
            if (!Directory.Exists(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath)))
            {
                // Directory.CreateDirectory does nothing when the folder already exists, so two
                // uploads creating the same day's folder at once do not fail.
                Directory.CreateDirectory(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            }
            // The time is written to ten-thousandths of a second: at 15:30:45.1234 the name is
            // 1530451234.jpg inside that day's folder.
            ImgPath = ImgPath + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return ImgPath;
        }
        /// <summary>
        /// 上传中间过滤1
        /// </summary>
        public static string DisposeCode(string ImgCoding)
        {
            // Drops the jpeg, png and gif data-URL prefixes. The comma that follows ";base64" in a
            // data URL is removed on the next line.
            ImgCoding = ImgCoding.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            // Removes '%' and commas. It also turns spaces back into '+', since a '+' in
            // form-encoded text decodes to a space and would otherwise corrupt the base64.
            ImgCoding = ImgCoding.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCoding.Length % 4 > 0)
            {
                // Pads with '=' up to the next multiple of 4. Example: 10 characters give 10 % 4 =
                // 2, so the text is padded to 10 + 4 - 2 = 12 characters with two '='.
                ImgCoding = ImgCoding.PadRight(ImgCoding.Length + 4 - ImgCoding.Length % 4, '=');
            }
            return ImgCoding;
        }
        /// <summary>
        /// 上传图2层
        /// </summary>
        [WebMethod]//返回参数必须是 string
        public static string SaveImgs(string ImgCodings)
        {
            // Same steps as SaveImg, using DisposeCodes and CreateImgFilePaths, whose bodies match
            // DisposeCode and CreateImgFilePath. A change to one of these copies has to be made in
            // all four sets to keep the web methods alike.
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodings = DisposeCodes(ImgCodings);
            byte[] m_ImgByte = Convert.FromBase64String(ImgCodings);
            MemoryStream ms = new MemoryStream(m_ImgByte);
            Bitmap bitmap = new Bitmap(ms);
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = CreateImgFilePaths();
            bitmap.Save(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            bitmap.Dispose(); ms.Dispose();
            Configfor webConfigModel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            return webConfigModel.WebRealm + @"/upfile/DataPic/" + ImgPath;
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public static string CreateImgFilePaths()
        {
            // Same body as CreateImgFilePath: a per-day folder, created if missing, plus an
            // HHmmssffff.jpg file name.
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = System.DateTime.Now.ToString("yyyyMMdd");
            //判断文件夹是否存在，不存在则创建
            if (!Directory.Exists(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath)))
            {
                Directory.CreateDirectory(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            }
            ImgPath = ImgPath + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return ImgPath;
        }
        /// <summary>
        /// 上传中间过滤2
        /// </summary>
        public static string DisposeCodes(string ImgCodings)
        {
            // Same body as DisposeCode: strips the prefixes, removes '%' and commas, turns spaces
            // into '+' and pads to a multiple of 4.
            ImgCodings = ImgCodings.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodings = ImgCodings.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodings.Length % 4 > 0)
            {
                ImgCodings = ImgCodings.PadRight(ImgCodings.Length + 4 - ImgCodings.Length % 4, '=');
            }
            return ImgCodings;
        }
        /// <summary>
        /// 上传图片3层
        /// </summary>
        [WebMethod]//返回参数必须是 string
        public static string SaveImgp(string ImgCodingp)
        {
            // Same steps as SaveImg, using DisposeCodep and CreateImgFilePathp, which match
            // DisposeCode and CreateImgFilePath line for line.
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodingp = DisposeCodep(ImgCodingp);
            byte[] m_ImgByte = Convert.FromBase64String(ImgCodingp);
            MemoryStream ms = new MemoryStream(m_ImgByte);
            Bitmap bitmap = new Bitmap(ms);
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = CreateImgFilePathp();
            bitmap.Save(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            bitmap.Dispose(); ms.Dispose();
            Configfor webConfigModel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            return webConfigModel.WebRealm + @"/upfile/DataPic/" + ImgPath;
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public static string CreateImgFilePathp()
        {
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = System.DateTime.Now.ToString("yyyyMMdd");
            //判断文件夹是否存在，不存在则创建
            if (!Directory.Exists(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath)))
            {
                Directory.CreateDirectory(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            }
            ImgPath = ImgPath + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return ImgPath;
        }
        /// <summary>
        /// 上传中间过滤3
        /// </summary>
        public static string DisposeCodep(string ImgCodingp)
        {
            ImgCodingp = ImgCodingp.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingp = ImgCodingp.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingp.Length % 4 > 0)
            {
                ImgCodingp = ImgCodingp.PadRight(ImgCodingp.Length + 4 - ImgCodingp.Length % 4, '=');
            }
            return ImgCodingp;
        }
        public string PicFormat()
        {
            var stbd = new StringBuilder();
            // Asks the config list for the WebFilefor column. Every returned item's value is
            // appended with no separator, and an empty list gives an empty string.
            List<Configfor> cmodel = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1,true,"WebFilefor");
            foreach (var item in cmodel)
            {
                stbd.Append(String.Format("{0}",item.WebFilefor));
            }
            return stbd.ToString();
        }
        /// <summary>
        /// 上传图片4层
        /// </summary>
        [WebMethod]//返回参数必须是 string
        public static string SaveImgt(string ImgCodingt)
        {
            // Same steps as SaveImg, using DisposeCodet and CreateImgFilePatht, which match
            // DisposeCode and CreateImgFilePath line for line.
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            ImgCodingt = DisposeCodet(ImgCodingt);
            byte[] m_ImgByte = Convert.FromBase64String(ImgCodingt);
            MemoryStream ms = new MemoryStream(m_ImgByte);
            Bitmap bitmap = new Bitmap(ms);
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = CreateImgFilePatht();
            bitmap.Save(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            bitmap.Dispose(); ms.Dispose();
            Configfor webConfigModel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            return webConfigModel.WebRealm + @"/upfile/DataPic/" + ImgPath;
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public static string CreateImgFilePatht()
        {
            Admin_DataAdd admin = new Admin_DataAdd();
            String ImgPath = System.DateTime.Now.ToString("yyyyMMdd");
            //判断文件夹是否存在，不存在则创建
            if (!Directory.Exists(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath)))
            {
                Directory.CreateDirectory(admin.Server.MapPath(@"/upfile/DataPic/" + ImgPath));
            }
            ImgPath = ImgPath + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return ImgPath;
        }
        /// <summary>
        /// 上传中间过滤4
        /// </summary>
        public static string DisposeCodet(string ImgCodingt)
        {
            ImgCodingt = ImgCodingt.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingt = ImgCodingt.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingt.Length % 4 > 0)
            {
                ImgCodingt = ImgCodingt.PadRight(ImgCodingt.Length + 4 - ImgCodingt.Length % 4, '=');
            }
            return ImgCodingt;
        }

        /// <summary>
        /// Builds one option element per category, with DataCateId as its value and DataCateName as
        /// its text; a null list gives an empty string.
        /// </summary>
        public string datacates()
        {
            var stbd = new StringBuilder();
            List<DataCategoryfor> categories = dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "DataCateId,DataCateName");
            if (categories != null)
            {
                foreach (var item in categories)
                {
                    stbd.Append(string.Format("<option value=\"{0}\">{1}</option>", item.DataCateId, item.DataCateName));
                }
            }
            return stbd.ToString();
        }

        /// <summary>
        /// Builds the language entries the same way as datacates. Each one writes an option start
        /// tag with LanguageId as its value, followed by LanguageName; a null list gives an empty
        /// string.
        /// </summary>
        public string datalang()
        {
            var stbd = new StringBuilder();
            List<Languagefor> languages = dal.noodles.LanguageDal.m_LanguageforDal.GetList("1=1", 1000, 1, false, "LanguageId,LanguageName");
            if (languages != null)
            {
                foreach (var item in languages)
                {
                    stbd.Append(string.Format("<option value=\"{0}\">{1}", item.LanguageId, item.LanguageName));
                }
            }
            return stbd.ToString();
        }
    }
}
