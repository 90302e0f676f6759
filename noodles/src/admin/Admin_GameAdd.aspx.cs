/*
 * Backs an admin form for adding games. It redirects anonymous visitors, fills the category and
 * language drop-downs, reports the allowed upload formats, and accepts cropped screenshots. Each
 * SaveImg* page method cleans a base64 image string with its DisposeCode* partner and decodes it
 * into a bitmap. It then gets a dated folder and a time-stamped name from its CreateImgFilePath*
 * partner, saves the file under /upfile/GamePic, and returns a URL prefixed with WebRealm from the
 * config row with WebId 1. The save methods and their helpers are copies that differ only in their
 * name suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using com.DAL.Base;
using dal.noodles;
using Model.noodles;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;

namespace noodles.admin
{
    public class Admin_GameAdd : System.Web.UI.Page
    {
        
        /// <summary>
        /// The static page methods below do not pass through this handler, so each of them repeats
        /// the login check itself.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //当管理员没有登录，跳转到登录页面
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }

        #region 接收截图信息

        /// <summary>
        /// This is a static ASP.NET page method: client script posts the encoded image as JSON and
        /// receives a string back. Without an admin session it returns an empty string instead of
        /// redirecting. The steps run in a fixed order: the string is cleaned before decoding, and
        /// the folder is created before the bitmap is written. Malformed base64 throws
        /// FormatException, and bytes that are not an image make the Bitmap constructor throw, in
        /// both cases before any folder or file is created.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImg(string ImgCoding)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCoding = DisposeCode(ImgCoding);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCoding);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            // A new page instance is created only to reach Server.MapPath from this static
            // context.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePath();
            // WebRealm from this row becomes the URL prefix. For example, a relative path "<day
            // folder>/1405091234.jpg" turns into WebRealm + "/upfile/GamePic/<day
            // folder>/1405091234.jpg".
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            // The bitmap is released before the stream, because a Bitmap built from a stream keeps
            // reading from it for its whole lifetime.
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePath()
        {

            // Builds a path relative to /upfile/GamePic from a folder named after the server's
            // local date in yyyyMMdd form and a file name taken from the time down to
            // ten-thousandths of a second. For example, 14:05:09.1234 gives "1405091234.jpg". The
            // folder is created first, because saving into a missing folder would fail. The
            // extension is always .jpg, whatever format the input had.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCode(string ImgCoding)
        {
            // Reduces a data URL to bare base64 by removing the jpeg, png or gif header; the comma
            // after the header goes with the general comma removal. Spaces become '+' because a
            // '+' sent through form or URL encoding can arrive as a space, and '%' signs are
            // dropped. Other headers, such as image/webp, are left in place, and their ':' and ';'
            // make the decode throw. A null argument throws at the first Replace.
            ImgCoding = ImgCoding.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCoding = ImgCoding.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCoding.Length % 4 > 0)
            {
                // Convert.FromBase64String needs a length that is a multiple of four, so '=' is
                // added. For example, length 10 gives 10 % 4 = 2, so the string is padded to 10 +
                // 4 - 2 = 12. Lengths already divisible by four are left untouched.
                ImgCoding = ImgCoding.PadRight(ImgCoding.Length + 4 - ImgCoding.Length % 4, '=');
            }
            return ImgCoding;
        }
    

        #endregion
        
        #region 接收截图信息

        /// <summary>
        /// Follows the same flow as SaveImg, paired with DisposeCodes and CreateImgFilePaths.
        /// Without an admin session it returns an empty string. Otherwise it writes the decoded
        /// picture under /upfile/GamePic and returns its URL, prefixed with WebRealm from config
        /// row 1.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgs(string ImgCodings)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodings = DisposeCodes(ImgCodings);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodings);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            // This instance exists only so Server.MapPath can turn the site-relative path into a
            // disk path.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePaths();
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            // The bitmap is disposed before its source stream, which it depends on until then.
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePaths()
        {

            // Returns "yyyyMMdd/HHmmssffff.jpg" relative to /upfile/GamePic. It first makes sure
            // that day's folder exists, so the save that follows has a target directory.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodes(string ImgCodings)
        {
            // Strips the jpeg, png or gif data-URL header, commas and '%' signs, then turns spaces
            // back into '+' to leave bare base64.
            ImgCodings = ImgCodings.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodings = ImgCodings.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodings.Length % 4 > 0)
            {
                // Example: a 4-character string stays as it is, while a 7-character string gets
                // one '=' to reach 8.
                ImgCodings = ImgCodings.PadRight(ImgCodings.Length + 4 - ImgCodings.Length % 4, '=');
            }
            return ImgCodings;
        }
        #endregion
        #region 接收截图信息

        /// <summary>
        /// Another copy of the save flow, using DisposeCoden and CreateImgFilePathn. An anonymous
        /// call gets an empty string. A string that cannot be decoded to an image throws, and
        /// nothing is written.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgn(string ImgCodingn)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingn = DisposeCoden(ImgCodingn);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingn);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathn();
            // The config row with WebId 1 provides the WebRealm prefix of the returned URL.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathn()
        {

            // The day folder under /upfile/GamePic is named from the local date and created when
            // absent. The file name comes from hours, minutes, seconds and four fractional digits,
            // with a .jpg extension.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCoden(string ImgCodingn)
        {
            // Removes the known data-URL headers and stray characters, mapping spaces back to '+'
            // as they may have been decoded from '+'.
            ImgCodingn = ImgCodingn.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingn = ImgCodingn.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingn.Length % 4 > 0)
            {
                // A length with remainder 1, such as 13, becomes 16 with three '='.
                // Convert.FromBase64String rejects that, so the decode throws.
                ImgCodingn = ImgCodingn.PadRight(ImgCodingn.Length + 4 - ImgCodingn.Length % 4, '=');
            }
            return ImgCodingn;
        }
        #endregion
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, using DisposeCodep and CreateImgFilePathp. The login check comes
        /// first, and an anonymous caller gets an empty string. The URL it returns combines
        /// WebRealm, "/upfile/GamePic/" and the generated relative path.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgp(string ImgCodingp)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingp = DisposeCodep(ImgCodingp);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingp);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            // The page instance is needed only to reach Server.MapPath from this static method.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathp();
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathp()
        {

            // The day folder is created before the name is returned, because the caller writes the
            // bitmap into it right away.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodep(string ImgCodingp)
        {
            // Drops the jpeg, png or gif header together with commas and '%', and turns spaces
            // back into '+'.
            ImgCodingp = ImgCodingp.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingp = ImgCodingp.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingp.Length % 4 > 0)
            {
                // Example: 11 characters leave a remainder of 3, so one '=' brings the string to
                // 12.
                ImgCodingp = ImgCodingp.PadRight(ImgCodingp.Length + 4 - ImgCodingp.Length % 4, '=');
            }
            return ImgCodingp;
        }
        #endregion
        
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, paired with DisposeCodej and CreateImgFilePathj. It decodes the
        /// cleaned string into a bitmap and saves it in a dated folder under /upfile/GamePic. It
        /// returns the URL with the WebRealm prefix, or an empty string when no admin is logged in.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgj(string ImgCodingj)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingj = DisposeCodej(ImgCodingj);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingj);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathj();
            // The URL prefix comes from WebRealm in the config row whose WebId is 1.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathj()
        {

            // The relative path has the form yyyyMMdd/HHmmssffff.jpg, and the date part's folder
            // is created if it is missing.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodej(string ImgCodingj)
        {
            // Leaves only base64 characters by removing the image data-URL header, commas and '%',
            // and restoring '+' where spaces appear.
            ImgCodingj = ImgCodingj.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingj = ImgCodingj.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingj.Length % 4 > 0)
            {
                // Example: 14 characters have remainder 2, so two '=' are appended to give 16.
                ImgCodingj = ImgCodingj.PadRight(ImgCodingj.Length + 4 - ImgCodingj.Length % 4, '=');
            }
            return ImgCodingj;
        }
        #endregion
        
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, using DisposeCodez and CreateImgFilePathz. Callers without an
        /// admin session get an empty string. Invalid base64 or non-image bytes throw before the
        /// folder is touched.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgz(string ImgCodingz)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingz = DisposeCodez(ImgCodingz);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingz);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathz();
            // WebRealm from config row 1 forms the start of the returned address.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathz()
        {

            // Builds the dated folder and time-based .jpg name under /upfile/GamePic, creating the
            // folder on first use each day.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodez(string ImgCodingz)
        {
            // Same cleanup as DisposeCode: the jpeg, png or gif header, commas and '%' are
            // removed, and spaces become '+'.
            ImgCodingz = ImgCodingz.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingz = ImgCodingz.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingz.Length % 4 > 0)
            {
                // Example: 9 characters have remainder 1, so the string is padded to 12 with three
                // '='. That padding is still not valid base64, so the decode throws.
                ImgCodingz = ImgCodingz.PadRight(ImgCodingz.Length + 4 - ImgCodingz.Length % 4, '=');
            }
            return ImgCodingz;
        }
        #endregion
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, paired with DisposeCodem and CreateImgFilePathm. The login check
        /// returns an empty string for anonymous callers. Otherwise the picture is saved and its
        /// WebRealm-based URL is returned.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgm(string ImgCodingm)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingm = DisposeCodem(ImgCodingm);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingm);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathm();
            // The config row with WebId 1 must exist, because its WebRealm is read to build the
            // result.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathm()
        {

            // Returns the day folder plus the time-stamped .jpg name, having made sure that folder
            // exists on disk.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodem(string ImgCodingm)
        {
            // Strips the data-URL header for jpeg, png or gif, removes commas and '%', and
            // replaces spaces with '+'.
            ImgCodingm = ImgCodingm.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingm = ImgCodingm.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingm.Length % 4 > 0)
            {
                // Example: 6 characters have remainder 2, so two '=' are added to give 8. A string
                // of 8 characters is left unchanged.
                ImgCodingm = ImgCodingm.PadRight(ImgCodingm.Length + 4 - ImgCodingm.Length % 4, '=');
            }
            return ImgCodingm;
        }
        #endregion
        
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, using DisposeCodeb and CreateImgFilePathb. The method cleans,
        /// decodes, saves under /upfile/GamePic and returns the URL. Without an admin session it
        /// returns an empty string.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgb(string ImgCodingb)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingb = DisposeCodeb(ImgCodingb);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingb);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathb();
            // WebRealm from the row with WebId 1 is placed in front of "/upfile/GamePic/" in the
            // result.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathb()
        {

            // Creates the folder named after today's yyyyMMdd date when absent, then appends an
            // HHmmssffff file name with a .jpg extension.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodeb(string ImgCodingb)
        {
            // Removes the known image data-URL headers, commas and '%', and converts spaces back
            // into '+'.
            ImgCodingb = ImgCodingb.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingb = ImgCodingb.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingb.Length % 4 > 0)
            {
                // Example: 15 characters have remainder 3, so one '=' is added to make 16.
                ImgCodingb = ImgCodingb.PadRight(ImgCodingb.Length + 4 - ImgCodingb.Length % 4, '=');
            }
            return ImgCodingb;
        }
        #endregion
        #region 接收截图信息

        /// <summary>
        /// Same flow as SaveImg, paired with DisposeCodec and CreateImgFilePathc. An anonymous call
        /// returns an empty string. Otherwise the decoded image is written to the dated folder and
        /// its WebRealm URL is returned.
        /// </summary>
        [WebMethod]
        //接收base64格式的字符串
        public static string SaveImgc(string ImgCodingc)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //截图信息处理
            ImgCodingc = DisposeCodec(ImgCodingc);
            //截图转成字节码
            byte[] imgstr = Convert.FromBase64String(ImgCodingc);
            //实例化流
            System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgstr);
            //加载图片
            System.Drawing.Bitmap cutimage = new System.Drawing.Bitmap(mStream);
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //生成长传文件路径

            
            string ImgFilePath = CreateImgFilePathc();
            // The returned URL starts with WebRealm from the config row whose WebId is 1.
            Configfor WebConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                        new List<dbParam>
                                                            {
                                                                new dbParam
                                                                    {
                                                                        ParamName = "@WebId",
                                                                        ParamValue = 1
                                                                    }
                                                            });
            //保存图片到硬盘
            cutimage.Save(admin_new.Server.MapPath("/upfile/GamePic/" +ImgFilePath));
            cutimage.Dispose(); mStream.Dispose();
            //返回文件路径
            return WebConfig.WebRealm+"/upfile/GamePic/"+ImgFilePath;
        }

        /// <returns>截图文件存储路径</returns>
        public static string CreateImgFilePathc()
        {

            // Ensures the day folder under /upfile/GamePic exists before returning the relative
            // path with its time-based .jpg name.
            Admin_GameAdd admin_new = new Admin_GameAdd();
            //intance file floder name
            string strDateDir = DateTime.Now.ToString("yyyyMMdd");
            //create floder pic
            if (!Directory.Exists(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir)))
            {
                Directory.CreateDirectory(admin_new.Server.MapPath("/upfile/GamePic/" + strDateDir));
            }
            strDateDir = strDateDir + "/" + System.DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return strDateDir;
        }

        /// <returns>处理后的图片信息</returns>
        public static string DisposeCodec(string ImgCodingc)
        {
            // Applies the same cleanup as the other DisposeCode variants: header, commas and '%'
            // are removed, and spaces become '+'.
            ImgCodingc = ImgCodingc.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            ImgCodingc = ImgCodingc.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            if (ImgCodingc.Length % 4 > 0)
            {
                // Example: 18 characters have remainder 2, so the string is padded to 20.
                ImgCodingc = ImgCodingc.PadRight(ImgCodingc.Length + 4 - ImgCodingc.Length % 4, '=');
            }
            return ImgCodingc;
        }

        /// <summary>
        /// Requests only the WebFilefor column and concatenates its value from each config row
        /// returned. With no rows, it returns an empty string.
        /// </summary>
        public string PicFormat()
        {
            StringBuilder strscript = new StringBuilder();
            List<Configfor> configs =
                ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Configfor config in configs)
            {
                strscript.Append(string.Format("{0}", config.WebFilefor));
            }

            return strscript.ToString();
        }
        #endregion
        /// <summary>
        /// Emits one &lt;option&gt; per game category, using GameCateId as the value and
        /// GameCateName as the text. A null list gives an empty string, meaning no options.
        /// </summary>
        public string GameAddCate()
        {
            StringBuilder strscript = new StringBuilder();
            List<GameCategoryfor> categoryfors =
                GameCategoryforDal.m_GameGategoryforDal.GetList("1=1", 1000, 1, true, "GameCateId,GameCateName");
            if (categoryfors != null)
            {
                foreach (GameCategoryfor catefor in categoryfors)
                {
                    strscript.Append(string.Format(@"<option value=""{0}"">{1}</option>", catefor.GameCateId, catefor.GameCateName));
                }
            }
            return strscript.ToString();
        }
        /// <summary>
        /// Builds the same option markup for languages, keyed by LanguageId. Its query differs from
        /// the category one only in passing false instead of true as the fourth argument.
        /// </summary>
        public string GameLangCate()
        {
            StringBuilder strscript = new StringBuilder();
            List<Languagefor> languages =
                LanguageDal.m_LanguageforDal.GetList("1=1", 1000, 1, false, "LanguageId,LanguageName");
            if (languages != null)
            {
                foreach (Languagefor language in languages)
                {
                    strscript.Append(string.Format(@"<option value=""{0}"">{1}</option>", language.LanguageId, language.LanguageName));
                }
            }
            return strscript.ToString();
        }
    }
}
