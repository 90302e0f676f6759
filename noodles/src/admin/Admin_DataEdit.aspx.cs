/*
 * Code-behind for an admin page that edits one Datafor record, keyed by the Datasid query value.
 * Page_Load sends requests without a current admin user to the login page. The public helpers
 * return strings: most run their own GetModel query by Datasid and give either a plain field value
 * or HTML option tags with the stored value selected. The static SaveImg web method is a separate
 * path: DisposeCode cleans a base64 image string, the decoded picture is saved under a dated path
 * from CreateImgFilePath, and its URL is built from the configuration row with WebId 1. Nothing is
 * cached between helpers, so every helper that reads the record repeats the query.
 */
using com.DAL.Base;
using com.Utility;
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace noodles.admin
{
    public partial class Admin_DataEdit : System.Web.UI.Page
    {
        //接收id
        private int _Datasid; 
        /// <summary>
        /// Parsed afresh from the query string on every read; the backing field is only overwritten
        /// as a side effect. A missing value gives 0, and text that int.Parse rejects (letters,
        /// empty text, a number outside int range) is caught and also gives 0. For example,
        /// ?Datasid=12 gives 12 and ?Datasid=abc gives 0. A negative number parses as it is, so -5
        /// is returned, and the helpers that test Datasid &gt; 0 treat it like 0 and output
        /// nothing.
        /// </summary>
        public int Datasid
        {
            get
            {
                try
                {
                    this._Datasid = Request.QueryString["Datasid"] == null ? 0 : int.Parse(Request.QueryString["Datasid"]);
                }
                catch
                {
                    this._Datasid = 0;

                }
                return _Datasid;

            }
        }

        /// <summary>
        /// Every request for the page passes this login check. The one-argument Response.Redirect
        /// ends the response, so later page events do not run when there is no current admin user.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (dal.noodles.AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }


        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="ImgCoding"></param>
        /// <returns></returns>
        [WebMethod]
        public static string SaveImg(string ImgCoding)
        {
            // Static page methods are called without running Page_Load, so the login check is
            // repeated here. An empty string tells the caller that no image was stored.
            if (dal.noodles.AdminforDal.CurrentUser() == null)
            {
                return "";
            }
            //解码处理
            ImgCoding = DisposeCode(ImgCoding);
            //base64解码，获得图片的字节流
            byte[] arr = Convert.FromBase64String(ImgCoding);
            //生成内存流对象
            MemoryStream ms = new MemoryStream(arr);
            //根据内存流对象生成图片对象数据流
            Bitmap bmp = new Bitmap(ms);

            // A static method has no page instance, so an Admin_DataAdd page is created only to
            // reach its Server property for MapPath. CreateImgFilePath does the same.
            Admin_DataAdd admin = new Admin_DataAdd();
            // 图片的相对路径
            string path = CreateImgFilePath();

            // CreateImgFilePath has already made the day folder, so Save only has to create the
            // file. The same relative path is reused below for the URL, so the saved file and the
            // returned address match.
            bmp.Save(admin.Server.MapPath("/upfile/DataPic/" + path));//将图片保存到本地
            // The stream is released only after Save. A Bitmap built from a stream needs that
            // stream to stay open while the image is in use, so disposing ms earlier would make
            // Save fail.
            bmp.Dispose(); ms.Dispose();
            // The URL prefix is the WebRealm of the configuration row with WebId 1. The result is
            // WebRealm + /upfile/DataPic/ + the relative path, which is the folder the file was
            // written to.
            Configfor ConfigforModel = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            //返回文件访问地址
            return ConfigforModel.WebRealm+"/upfile/DataPic/" + path;
        }

        /// <summary>
        /// 图片相对路径
        /// </summary>
        /// <returns></returns>
        public static string CreateImgFilePath()
        {
            // Builds the relative path in two parts. The first is a folder named yyyyMMdd from
            // local server time under /upfile/DataPic, created on the first save of that day; the
            // second is a file name. The caller joins the returned value onto the same
            // /upfile/DataPic/ prefix for both the disk path and the URL.
            Admin_DataAdd admin = new Admin_DataAdd();
            string filePath = DateTime.Now.ToString("yyyyMMdd");
            //目录不存在则创建
            if (!System.IO.Directory.Exists(admin.Server.MapPath("/upfile/DataPic/" + filePath)))
            {
                // Directory.CreateDirectory also makes any missing parent folders, so
                // /upfile/DataPic itself need not exist beforehand.
                System.IO.Directory.CreateDirectory(admin.Server.MapPath("/upfile/DataPic/" + filePath));
            }
            // The file name is ten digits, HHmmss followed by four fraction digits ffff, plus
            // .jpg. Names are therefore distinct only down to a ten-thousandth of a second within
            // one day's folder.
            filePath = filePath + "/" + DateTime.Now.ToString("HHmmssffff") + ".jpg";
            return filePath;
        }
        /// <summary>
        /// 图片处理函数
        /// </summary>
        /// <param name="ImgCoding"></param>
        /// <returns></returns>
        public static string DisposeCode(string ImgCoding)
        {
            // Strips the data-URL header for JPEG, PNG and GIF only. The comma after the header is
            // not part of these strings; the next line removes it. Headers for other image types
            // stay in the text.
            ImgCoding = ImgCoding.Replace("data:image/jpeg;base64", "").Replace("data:image/png;base64", "").Replace("data:image/gif;base64", "");
            // Spaces become '+' because URL or form encoding turns a '+' in base64 text into a
            // space. Percent signs and commas are dropped, since neither is a base64 character.
            ImgCoding = ImgCoding.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            // Base64 length must be a multiple of four, so missing '=' padding is added. A length
            // of 10 gives 10 % 4 = 2, and PadRight to 10 + 4 - 2 = 12 appends two '=' characters;
            // a length of 12 is left unchanged.
            if (ImgCoding.Length % 4 > 0)
            {
                ImgCoding = ImgCoding.PadRight(ImgCoding.Length + 4 - ImgCoding.Length % 4, '=');
            }
            return ImgCoding;

        }

        /// <summary>
        /// Joins the WebFilefor value of every configuration row that GetList returns, with no
        /// separator between them. The filter and paging arguments are passed through as written,
        /// and an empty list yields an empty string.
        /// </summary>
        public string PicFormat()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> ConfigforList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Configfor ConfigforModel in ConfigforList)
            {
                str.Append(string.Format("{0}", ConfigforModel.WebFilefor));
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns the DataId stored on the row, not the query value. An id that matches no row
        /// therefore yields an empty string, as does a Datasid of 0 or below.
        /// </summary>
        public string dataeditid()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataId.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// The plain field helpers below share this pattern: skip the query when Datasid is not
        /// positive, fetch the row by DataId, and return the field as text, or an empty string when
        /// no row is found.
        /// </summary>
        public string dataeditname()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataName.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname, returning DataSimple.
        /// </summary>
        public string dataeditsimple()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataSimple.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Emits one option for each category whose DataCateEid equals the given id, and right
        /// after each option recurses with that category's DataCateId, so children follow their
        /// parent depth-first in one flat list. Example: if GetList lists categories 1, 2, 3, where
        /// 1 and 3 have DataCateEid 0 and 2 has DataCateEid 1, an argument of 0 gives options 1, 2,
        /// 3 in that order. Every call, including each recursive one, reloads up to 10000
        /// categories and fetches the row again per category. The parent links must form a tree,
        /// since a cycle would recurse without end.
        /// </summary>
        protected string LoadCategories(int datacateeid)
        {
            List<DataCategoryfor> dataCateforList = dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "");
            StringBuilder str = new StringBuilder();
            IEnumerable<DataCategoryfor> query = dataCateforList.Where(x => x.DataCateEid.Equals(datacateeid));
            foreach (DataCategoryfor dataCateforModel in query)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                // The option whose id equals the record's DataCateId gets the selected attribute.
                // The recursion into children is the same in both branches.
                if (DataforModel.DataCateId == dataCateforModel.DataCateId)
                {
                    str.Append(String.Format("<option  value=\"{0}\"  selected >{1}</option>", dataCateforModel.DataCateId, dataCateforModel.DataCateName));
                    str.Append(String.Format(LoadCategories(dataCateforModel.DataCateId)));
                }
                else
                {
                    str.Append(String.Format("<option  value=\"{0}\">{1}</option>", dataCateforModel.DataCateId, dataCateforModel.DataCateName));
                    str.Append(String.Format(LoadCategories(dataCateforModel.DataCateId)));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns DataImgMain with no Datasid guard, so the query runs even for a Datasid of 0.
        /// </summary>
        public string dataditpvc()
        {
            StringBuilder str = new StringBuilder();
          Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
            str.Append(string.Format("{0}", DataforModel.DataImgMain));
            return str.ToString();
        }

        /// <summary>
        /// Same as dataditpvc, returning DataImgMainA.
        /// </summary>
        public string dataditppc()
        {
            StringBuilder str = new StringBuilder();
            Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
            str.Append(string.Format("{0}", DataforModel.DataImgMainA));
            return str.ToString();
        }

        /// <summary>
        /// Builds four options with values 0 to 3 and marks the one equal to DataStatus as
        /// selected; for example, a status of 2 selects the option with value 2. A status outside 0
        /// to 3 matches none of the blocks and yields an empty string, as does a Datasid of 0 or
        /// below.
        /// </summary>
        public string dataeditsta()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataStatus == 0)
                {
                    str.Append(string.Format("<option  value=\"0\" selected>请选择</option>"));
                    str.Append(string.Format("<option  value=\"1\">通过</option>"));
                    str.Append(string.Format("<option  value=\"2\">不通过</option>"));
                    str.Append(string.Format("<option  value=\"3\">下线</option>"));
                }
                if (DataforModel.DataStatus == 1)
                {
                    str.Append(string.Format("<option  value=\"0\">请选择</option>"));
                    str.Append(string.Format("<option  value=\"1\" selected>通过</option>"));
                    str.Append(string.Format("<option  value=\"2\">不通过</option>"));
                    str.Append(string.Format("<option  value=\"3\">下线</option>"));
                }
                if (DataforModel.DataStatus == 2)
                {
                    str.Append(string.Format("<option  value=\"0\">请选择</option>"));
                    str.Append(string.Format("<option  value=\"1\">通过</option>"));
                    str.Append(string.Format("<option  value=\"2\" selected>不通过</option>"));
                    str.Append(string.Format("<option  value=\"3\">下线</option>"));
                }
                if (DataforModel.DataStatus == 3)
                {
                    str.Append(string.Format("<option  value=\"0\">请选择</option>"));
                    str.Append(string.Format("<option  value=\"1\">通过</option>"));
                    str.Append(string.Format("<option  value=\"2\">不通过</option>"));
                    str.Append(string.Format("<option  value=\"3\" selected>下线</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Reads WebFilefor from the configuration row with WebId 1 only, unlike PicFormat, which
        /// joins it from every row GetList returns. Datasid does not change the value, only whether
        /// anything is returned.
        /// </summary>
        public string webfile()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Configfor ConfigforModel = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
                if (ConfigforModel != null)
                {
                    str.Append(string.Format("{0}", ConfigforModel.WebFilefor.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Makes two lookups: the row by Datasid, then the user whose UserId the row stores. When
        /// no user matches, the result is empty. This helper has no Datasid guard.
        /// </summary>
        public string UserName()
        {
            StringBuilder str = new StringBuilder();
            Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
            Userfor UserforModel = dal.noodles.UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam>() { new dbParam() { ParamName = "@UserId", ParamValue = DataforModel.UserId } });
            if (UserforModel != null)
                str.Append(string.Format("{0}", UserforModel.UserName));
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname, returning DataBig.
        /// </summary>
        public string dataeditbig()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataBig.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Loads up to 1000 languages once. For a positive Datasid it then emits one option per
        /// language, selecting the one whose LanguageId equals the row's DataLang. The row is
        /// fetched again inside the loop for every language. The third format argument has no
        /// placeholder, so string.Format ignores it.
        /// </summary>
        public string dataeditlang()
        {
            StringBuilder str = new StringBuilder();

            List<Languagefor> LanguageforList = dal.noodles.LanguageDal.m_LanguageforDal.GetList("1=1", 1000, 1, false, "LanguageId,LanguageName");
            if (Datasid > 0)
            {
                foreach (Languagefor LanguageforModel in LanguageforList)
                {
                    Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                    if (DataforModel.DataLang == LanguageforModel.LanguageId)
                    {
                        str.Append(string.Format("<option  value=\"{0}\" selected>{1}</option>", LanguageforModel.LanguageId, LanguageforModel.LanguageName, DataforModel));
                    }
                    else
                    {
                        str.Append(string.Format("<option  value=\"{0}\">{1}</option>", LanguageforModel.LanguageId, LanguageforModel.LanguageName, DataforModel));
                    }
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Two options, 0 and 1, with the one equal to DataHave selected; any other stored value
        /// gives an empty string. The next three helpers follow the same shape.
        /// </summary>
        public string dataedithave()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataHave == 0)
                {
                    str.Append(string.Format("<option  value=\"0\" selected>不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\">加入</option>"));
                }
                if (DataforModel.DataHave == 1)
                {
                    str.Append(string.Format("<option  value=\"0\">不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\" selected>加入</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same two-option shape as dataedithave, driven by DataTop.
        /// </summary>
        public string dataedittop()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataTop == 0)
                {
                    str.Append(string.Format("<option  value=\"0\" selected>不置顶</option>"));
                    str.Append(string.Format("<option  value=\"1\">置顶</option>"));
                }
                if (DataforModel.DataTop == 1)
                {
                    str.Append(string.Format("<option  value=\"0\">不置顶</option>"));
                    str.Append(string.Format("<option  value=\"1\" selected>置顶</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same two-option shape, driven by DataTone.
        /// </summary>
        public string dataedittone()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataTone == 0)
                {
                    str.Append(string.Format("<option  value=\"0\" selected>不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\">加入</option>"));
                }
                if (DataforModel.DataTone == 1)
                {
                    str.Append(string.Format("<option  value=\"0\">不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\" selected>加入</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Reads DataRtionSh, the same field that dataeditrotionkg returns as a bare number; here
        /// it becomes a selected option instead.
        /// </summary>
        public string dataeditrotion()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataRtionSh == 0)
                {
                    str.Append(string.Format("<option  value=\"0\" selected>不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\">加入</option>"));
                }
                if (DataforModel.DataRtionSh == 1)
                {
                    str.Append(string.Format("<option  value=\"0\">不加入</option>"));
                    str.Append(string.Format("<option  value=\"1\" selected>加入</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns DataRtionPic for a positive Datasid, with no check that a row was found.
        /// </summary>
        public string dataeditrotionpic()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataRtionPic));
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns the raw DataRtionSh number, such as 0 or 1, rather than option tags.
        /// </summary>
        public string dataeditrotionkg()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataRtionSh));
            }
            return str.ToString();
        }

        /// <summary>
        /// Four options with values 1 to 4 and no option for 0. A DataPower of 0 or above 4
        /// produces an empty string; for example, 3 selects the option with value 3.
        /// </summary>
        public string dataeditpower()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataPower == 1)
                {
                    str.Append(string.Format("<option  value=\"1\" selected>免费软件</option>"));
                    str.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    str.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    str.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (DataforModel.DataPower == 2)
                {
                    str.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    str.Append(string.Format("<option  value=\"2\" selected>试用软件</option>"));
                    str.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    str.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (DataforModel.DataPower == 3)
                {
                    str.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    str.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    str.Append(string.Format("<option  value=\"3\" selected>商用软件</option>"));
                    str.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (DataforModel.DataPower == 4)
                {
                    str.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    str.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    str.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    str.Append(string.Format("<option  value=\"4\" selected>收费软件</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Five options with values 1 to 5, one per star count. The option equal to DataGrade is
        /// selected, and any other grade, including 0, yields an empty string.
        /// </summary>
        public string dataeditgrade()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel.DataGrade == 1)
                {
                    str.Append(string.Format("<option  value=\"1\" selected>一星</option>"));
                    str.Append(string.Format("<option  value=\"2\">二星</option>"));
                    str.Append(string.Format("<option  value=\"3\">三星</option>"));
                    str.Append(string.Format("<option  value=\"4\">四星</option>"));
                    str.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (DataforModel.DataGrade == 2)
                {
                    str.Append(string.Format("<option  value=\"1\">一星</option>"));
                    str.Append(string.Format("<option  value=\"2\" selected>二星</option>"));
                    str.Append(string.Format("<option  value=\"3\">三星</option>"));
                    str.Append(string.Format("<option  value=\"4\">四星</option>"));
                    str.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (DataforModel.DataGrade == 3)
                {
                    str.Append(string.Format("<option  value=\"1\">一星</option>"));
                    str.Append(string.Format("<option  value=\"2\">二星</option>"));
                    str.Append(string.Format("<option  value=\"3\" selected>三星</option>"));
                    str.Append(string.Format("<option  value=\"4\">四星</option>"));
                    str.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (DataforModel.DataGrade == 4)
                {
                    str.Append(string.Format("<option  value=\"1\">一星</option>"));
                    str.Append(string.Format("<option  value=\"2\">二星</option>"));
                    str.Append(string.Format("<option  value=\"3\">三星</option>"));
                    str.Append(string.Format("<option  value=\"4\" selected>四星</option>"));
                    str.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (DataforModel.DataGrade == 5)
                {
                    str.Append(string.Format("<option  value=\"1\">一星</option>"));
                    str.Append(string.Format("<option  value=\"2\">二星</option>"));
                    str.Append(string.Format("<option  value=\"3\">三星</option>"));
                    str.Append(string.Format("<option  value=\"4\">四星</option>"));
                    str.Append(string.Format("<option  value=\"5\" selected>五星</option>"));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns DataSus for a positive Datasid without checking that a row was found.
        /// </summary>
        public string dataeditsus()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataSus.ToString()));
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname, returning DataNotes.
        /// </summary>
        public string dataeditnotes()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataNotes.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname; this helper and the next four return DataMood, DataJifen,
        /// DataDowns, DataZan and DataNegative in turn.
        /// </summary>
        public string dataeditmood()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataMood.ToString()));
                }
            }
            return str.ToString();
        }

        public string dataeditjifen()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataJifen.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup, returning DataDowns.
        /// </summary>
        public string dataeditdowns()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataDowns.ToString()));
                }
            }
            return str.ToString();
        }

        public string dataeditzan()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataZan.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup, returning DataNegative.
        /// </summary>
        public string dataeditnegative()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataNegative.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// The only one of the eight link helpers without a Datasid guard; the query runs for any
        /// Datasid, including 0.
        /// </summary>
        public string dataeditnameA()
        {
            StringBuilder str = new StringBuilder();
            Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
            str.Append(string.Format("{0}", DataforModel.DataLinkNameA.ToString()));
            return str.ToString();
        }

        /// <summary>
        /// This helper and the following ones return DataLinkA, DataLinkNameB, DataLinkB and so on
        /// up to DataLinkD, each only for a positive Datasid and without a check that a row was
        /// found.
        /// </summary>
        public string dataeditlinkA()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkA.ToString()));
            }
            return str.ToString();
        }

        public string dataeditnameB()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkNameB.ToString()));
            }
            return str.ToString();
        }

        public string dataeditlinkB()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkB.ToString()));
            }
            return str.ToString();
        }

        public string dataeditnameC()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkNameC.ToString()));
            }
            return str.ToString();
        }

        public string dataeditlinkC()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkC.ToString()));
            }
            return str.ToString();
        }

        public string dataeditnameD()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                str.Append(string.Format("{0}", DataforModel.DataLinkNameD.ToString()));
            }
            return str.ToString();
        }

        public string dataeditlinkD()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {              
                    Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });                   
                    str.Append(string.Format("{0}", DataforModel.DataLinkD.ToString()));                               
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname, returning DataCtt.
        /// </summary>
        public string dataeditctt()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataCtt.ToString()));
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same lookup as dataeditname, returning DataImg.
        /// </summary>
        public string dataeditpic()
        {
            StringBuilder str = new StringBuilder();
            if (Datasid > 0)
            {
                Datafor DataforModel = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = Datasid } });
                if (DataforModel != null)
                {
                    str.Append(string.Format("{0}", DataforModel.DataImg.ToString()));
                }
            }
            return str.ToString();
        }
    }
}
