/*
 * Serves the stored site settings to an admin page, after Page_Load sends any request without a
 * current admin user to the login page. The plain-text getters each ask
 * ConfigDal.m_WebConfigDal.GetList for one named column and join whatever rows come back. The
 * switch builders instead fetch a whole Configfor record through GetModel and turn one status
 * field into select options, radio buttons, or a text input that is shown or hidden. The only
 * state shared between methods is WebsId, which parses the mg query value again on every read.
 * Each builder therefore makes its own parse and its own database query, even when several read
 * the same row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;

using System.Management;//win属性相关
using Model.noodles;
using dal.noodles;
using com.DAL.Base;


namespace noodles.admin
{
    /// <summary>
    /// Code-behind for the settings editor. Each public method returns one stored setting as text,
    /// or as pre-built option, radio or input markup for the page to insert. Methods that use
    /// GetList read one column from the first settings row. Methods that use GetModel look up a row
    /// by WebId and render nothing unless the query gives the positive id of a stored row.
    /// </summary>
    public class Admin_Config : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field for WebsId. The getter overwrites it on every read and never reuses an
        /// earlier value, so it carries nothing from one call to the next.
        /// </summary>
        private int _WebsId = 0;
        protected HtmlForm form1;
        /// <summary>
        /// This id picks the settings row for the GetModel builders. Every one of them tests it for
        /// a positive value before it queries.
        /// </summary>
        public int WebsId
        {
            get 
            {
                // A missing mg gives 0 without parsing. A non-numeric or out-of-range value makes
                // int.Parse throw, and the catch turns that into 0. For example, ?mg=7 gives 7 and
                // ?mg=abc gives 0. ?mg=-3 gives -3, which the > 0 guards then treat the same as a
                // missing id.
                try { _WebsId = Request.QueryString["mg"] == null ? 0 : int.Parse(Request.QueryString["mg"]); }
                catch { _WebsId = 0; }
                return _WebsId; 
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A null current user means no admin is signed in. Response.Redirect with one argument
            // ends the response, so nothing after this runs for that request.
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }

        /// <summary>
        ///上传方式模板内容
        /// </summary>
        /// <returns></returns>
        public string WebUpload()
        {
            StringBuilder str = new StringBuilder();
            // The first argument is a where clause that matches every row. The last argument names
            // the one column requested, WebUploadTem, which is the property appended below; keep
            // the two in step if either is renamed.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebUploadTem");
            // Each returned row is appended with no separator. An empty list makes the method
            // return an empty string, and a null value also formats as an empty string rather than
            // throwing.
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebUploadTem));
            }
            return str.ToString();
        }
        /// <summary>
        ///  网站LOGO
        /// </summary>
        /// <returns></returns>
        public string Weblogo()
        {
            StringBuilder str = new StringBuilder();
            // When mg is missing, zero, negative or unparseable, the query is skipped and the
            // method returns an empty string.
            if (WebsId > 0)
            {
                // WebsId goes in as the @WebId parameter value rather than being joined into the
                // where text.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                // If no row has this WebId, the builder stays empty and the page gets an empty
                // logo value instead of an exception.
                if (cm != null)
                {
                    str.Append(string.Format("{0}", cm.WebLogo.ToString()));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// 网站ICO
        /// </summary>
        /// <returns></returns>
        public string Webico()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                // This is the same lookup as in Weblogo, but made separately, so rendering both
                // the logo and the icon reads the same row twice.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm != null)
                {
                    str.Append(string.Format("{0}", cm.WebIco.ToString()));
                }
            }
            return str.ToString();
        }
       /// <summary>
        ///  网站标题
       /// </summary>
       /// <returns></returns>
        public string Title()
        {
            StringBuilder str = new StringBuilder();
            // Unlike Weblogo and Webico, this getter ignores mg entirely; whatever id the query
            // carries, the title comes from the GetList read.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebTitle));
            }
            return str.ToString();
        }
         /// <summary>
        /// 关键词
         /// </summary>
         /// <returns></returns>
        public string Word()
        {

            StringBuilder str = new StringBuilder();
           // The column requested is WebWord, and WebWord is the property appended; every GetList
           // getter pairs one column string with one property this way.
           List<Configfor> models =ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach(var item in models){
                str.Append(string.Format("{0}",item.WebWord));
            }
            return str.ToString();
        }

         /// <summary>
        ///简介
         /// </summary>
         /// <returns></returns>
        public string Descr()
        {

            StringBuilder str = new StringBuilder();
            // The column here is WebDuce even though the method is named Descr; the column string
            // and the appended property must stay identical.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebDuce));
            }
            return str.ToString();
        }

        /// <summary>
        /// 条款
        /// </summary>
        /// <returns></returns>
        public string UserNotice()
        {

            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebUserNotice");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebUserNotice));
            }
            return str.ToString();
        }
        /// <summary>
        ///网站物理路径
        /// </summary>
        /// <returns></returns>
        public string Path()
        {
            StringBuilder str = new StringBuilder();
            // The path comes back as stored text only; nothing here checks it against the file
            // system.
            List<Configfor> models =ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilePath");
            foreach(var item in models){
                str.Append(string.Format("{0}",item.WebFilePath));
            }
            return str.ToString();
        }

        /// <summary>
        /// 文件上传警示语
        /// </summary>
        /// <returns></returns>
        public string UploadNotes()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebUploadNotes");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebUploadNotes));
            }
            return str.ToString();
        }
        /// <summary>
        /// 网站cookie
        /// </summary>
        /// <returns></returns>
        public string Cookie()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1",1,1,true, "WebCookie");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebCookie));
            }
            return str.ToString();
        }
        /// <summary>
        /// 网站统一连接
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            StringBuilder str = new StringBuilder();
            // The link text is returned as stored, and OpenLink reads WebOpenLink from the same
            // first row separately.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebLink");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebLink));
            }
            return str.ToString();
        }
        /// <summary>
        /// 网站链接打开方式
        /// </summary>
        /// <returns></returns>
        public string OpenLink()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebOpenLink");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebOpenLink));
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the WebRealm column of the first settings row. It follows the same GetList
        /// pattern as Link, without mg.
        /// </summary>
        public string Realm()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebRealm");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebRealm));
            }
            return str.ToString();
        }

        /// <summary>
        /// Returns the WebCode column of the first settings row, joined the same way as the other
        /// GetList getters.
        /// </summary>
        public string Code()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebCode");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebCode));
            }
            return str.ToString();
        }
        /// <summary>
        /// 会员域名
        /// </summary>
        /// <returns></returns>
        public string MRealm()
        {
            StringBuilder str = new StringBuilder();
            // WebMRealm is a separate column from the WebRealm read by Realm, so the two values
            // can differ.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebMRealm");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebMRealm));
            }
            return str.ToString();
        }
       /// <summary>
        /// 统计代码
       /// </summary>
       /// <returns></returns>
        public string Statistics()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebStatistics");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebStatistics));
            }
            return str.ToString();
        }

        /// <summary>
        ///默认文件大小
        /// </summary>
        /// <returns></returns>
        public string File()
        {
            StringBuilder str = new StringBuilder();
            // The method is named File but reads the column WebFilefor, and WebFilefor is also the
            // property appended.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebFilefor));
            }
            return str.ToString();
        }
        /// <summary>
        ///联系地址
        /// </summary>
        /// <returns></returns>
        public string Address()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebAddress");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebAddress));
            }
            return str.ToString();
        }
         /// <summary>
        ///网站开关
         /// </summary>
         /// <returns></returns>
        public string Siteswitch()
        {
            StringBuilder str = new StringBuilder();
            // Returns the raw switch number. SiteswitchKG and RadioName turn this same column into
            // markup.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSiteswitch");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebSiteswitch));
            }
            return str.ToString();
        }

        /// <summary>
        ///电话
        /// </summary>
        /// <returns></returns>
        public string Tel()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTel");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebTel));
            }
            return str.ToString();
        }
        /// <summary>
        ///QQ号码
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebQQ));
            }
            return str.ToString();
        }
        /// <summary>
        ///赞初始数量
        /// </summary>
        /// <returns></returns>
        public string Zan()
        {
            StringBuilder str = new StringBuilder();
            // The starting count is returned as text through string.Format, so a numeric column
            // becomes its plain digits, for example 120 becomes "120".
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebZan");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebZan));
            }
            return str.ToString();
        }
         /// <summary>
        ///踩初始数量
         /// </summary>
         /// <returns></returns>
        public string Cai()
        {
            StringBuilder str = new StringBuilder();
            // Cai mirrors Zan but reads WebCai; the two counts are separate columns read in
            // separate queries.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebCai");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebCai));
            }
            return str.ToString();
        }
         /// <summary>
        ///最低分享量
         /// </summary>
         /// <returns></returns>
        public string Dows()
        {
            StringBuilder str = new StringBuilder();
            // Dows reads the WebDows column, and RenQi below reads WebRenQi the same way.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDows");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebDows));
            }
            return str.ToString();
        }
         /// <summary>
        ///最低人气值
         /// </summary>
         /// <returns></returns>
        public string RenQi()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebRenQi");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebRenQi));
            }
            return str.ToString();
        }
        /// <summary>
        /// RSS订阅
        /// </summary>
        /// <returns></returns>
        public string Feed()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFeed");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebFeed));
            }
            return str.ToString();
        }
        /// <summary>
        /// ICP备案
        /// </summary>
        /// <returns></returns>
        public string Icp()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIcp");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebIcp));
            }
            return str.ToString();
        }

        /// <summary>
        ///版权所有
        /// </summary>
        /// <returns></returns>
        public string Copyright()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebCopyright");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebCopyright));
            }
            return str.ToString();
        }
        /// <summary>
        ///许可证号
        /// </summary>
        /// <returns></returns>
        public string Licence()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebLicence");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebLicence));
            }
            return str.ToString();
        }

        /// <summary>
        ///手机备案号
        /// </summary>
        /// <returns></returns>
        public string Beian()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebBeian");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebBeian));
            }
            return str.ToString();
        }
        /// <summary>
        ///分页列表
        /// </summary>
        /// <returns></returns>
        public string NewsPagers()
        {
            StringBuilder str = new StringBuilder();
            // The column is WebNewsPager, singular, while the method is NewsPagers; DataPagers
            // below pairs with WebDataPager the same way.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebNewsPager");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebNewsPager));
            }
            return str.ToString();
        }
        /// <summary>
        /// 数据分页
        /// </summary>
        /// <returns></returns>
        public string DataPagers()
        {
            StringBuilder str = new StringBuilder();
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDataPager");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebDataPager));
            }
            return str.ToString();
        }
        /// <summary>
        ///抵制下载
        /// </summary>
        /// <returns></returns>
        public string Tort()
        {
            StringBuilder str = new StringBuilder();
            // The method is named Tort but the column and property are both WebTork.
            // WebTorkStatus, read by TorkKg, is a different field.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTork");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebTork));
            }
            return str.ToString();
        }
        /// <summary>
        ///抵制下载开关
        /// </summary>
        /// <returns></returns>
        public string TorkKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                // The result is checked for null right away, so an id with no matching row returns
                // an empty string rather than building options.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // Two separate ifs are used rather than if/else. Status 0 marks 关 selected and
                // status 1 marks 开 selected, while any other value, such as 5, produces no options
                // and an empty string.
                if (cm.WebTorkStatus == 0)
                {
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\" >开</option>"));
                }
                if (cm.WebTorkStatus == 1)
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected>开</option>"));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// PC软件下载警示开关
        /// </summary>
        /// <returns></returns>
        public string NotesKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // With an else branch, any nonzero WebNoneStatis marks 开 as selected. For example,
                // 2 renders the same options as 1.
                if (cm.WebNoneStatis == 0)
                {
                    // The posted option values are "0" and "1", the same pair used by the other
                    // select builders.
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\">开</option>"));
                }
                else
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected>开</option>"));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// 游戏资源评论开关
        /// </summary>
        /// <returns></returns>
        public string GameComKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // WebGameComStatus 0 selects 关, and any other value selects 开, the same
                // 0-versus-else rule as NotesKg.
                if (cm.WebGameComStatus == 0)
                {
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\">开</option>"));
                }
                else
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected>开</option>"));
                }
            }
            return str.ToString();
        }
         /// <summary>
        /// 下载页间隔
         /// </summary>
         /// <returns></returns>
        public string None()
        {
            StringBuilder str = new StringBuilder();
            // The column is WebNone; GameNone further down reads WebGameNone the same way.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebNone");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebNone));
            }
            return str.ToString();
        }
       /// <summary>
        /// pc警示
       /// </summary>
       /// <returns></returns>
        public string Notes()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";

                // The same WebNoneStatis field drives NotesKg. Here the input is visible only when
                // the status is exactly 1, and any other value writes it with display:none.
                if (cm.WebNoneStatis == 1)
                {

                    // Both branches write the ul id Rtionst and the input id Web_Notes, with the
                    // stored WebNotes as the value. Only the inline style differs, so the field
                    // exists in the page whether or not it is shown.
                    str.Append(string.Format("<ul id =\"Rtionst\">\r\n          <li class=\"l1\">PC软件下载警示：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"30\" id=\"Web_Notes\" /></li></ul>",cm.WebNotes));


                }
                else
                {

                    str.Append(string.Format("<ul id =\"Rtionst\" style=\"display:none;\">\r\n               <li class=\"l1\">PC软件下载警示：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"30\" id=\"Web_Notes\" /></li></ul>", cm.WebNotes));


                                                                                                                                                              
                }

            }
            return str.ToString();
        }
        /// <summary>
        /// 手游警示
        /// </summary>
        /// <returns></returns>
        public string GameNotes()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";

                // WebGameStatis is the field GameNotesKg also reads. Here, only the value 1 shows
                // the input, and any other value hides it.
                if (cm.WebGameStatis == 1)
                {

                    // The ids Rtionsts and Web_Game_Notes differ from the Rtionst and Web_Notes
                    // ids in Notes, so both inputs can sit on one page without an id clash.
                    str.Append(string.Format("<ul id =\"Rtionsts\">\r\n          <li class=\"l1\">手游下载警示：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"30\" id=\"Web_Game_Notes\" /></li></ul>", cm.WebGameNotes));


                }
                else
                {

                    str.Append(string.Format("<ul id =\"Rtionsts\" style=\"display:none;\">\r\n               <li class=\"l1\">手游下载警示：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"30\" id=\"Web_Game_Notes\" /></li></ul>", cm.WebGameNotes));



                }

            }
            return str.ToString();
        }
        /// <summary>
        /// 游戏下载页
        /// </summary>
        /// <returns></returns>
        public string GameNone()
        {

            StringBuilder str = new StringBuilder();
            // GameNone reads the WebGameNone column, a separate field from the WebNone column read
            // by None.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebGameNone");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebGameNone));
            }
            return str.ToString();
        }
        /// <summary>
        /// 游戏警示开关
        /// </summary>
        /// <returns></returns>
        public string GameNotesKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // Status 0 selects 关 and any other value selects 开, matching NotesKg rather than
                // the two-if form in TorkKg.
                if (cm.WebGameStatis == 0)
                {
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\">开</option>"));
                }
                else
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected>开</option>"));
                }
            }
            return str.ToString();
        }
        /// <summary>
         /// 新闻评论
        /// </summary>
        /// <returns></returns>
        public string NewsComKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // This uses the same two-if layout as TorkKg, so a WebNewsComStatus outside 0 and
                // 1 yields no options.
                if (cm.WebNewsComStatus == 0)
                {
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\" >开</option>"));
                }
                if (cm.WebNewsComStatus == 1)
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected >开</option>"));
                }
            }
            return str.ToString();
        }
         /// <summary>
        /// 资源评价
         /// </summary>
         /// <returns></returns>
        public string DataComKg()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                if (cm == null) return "";
                // WebDataComStatus 0 or 1 selects 关 or 开 respectively, and any other stored value
                // leaves the select empty.
                if (cm.WebDataComStatus == 0)
                {
                    str.Append(string.Format("<option value=\"0\" selected>关</option>"));
                    str.Append(string.Format("<option value=\"1\" >开</option>"));
                }
                if (cm.WebDataComStatus == 1)
                {
                    str.Append(string.Format("<option value=\"0\">关</option>"));
                    str.Append(string.Format("<option value=\"1\" selected >开</option>"));
                }
            }
            return str.ToString();
        }
         /// <summary>
        /// 文件检测
         /// </summary>
         /// <returns></returns>
        public string Have()
        {
            StringBuilder str = new StringBuilder();
            // WebHave is returned as text like the other GetList getters, so any value, numeric or
            // not, arrives as its string form.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebHave");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebHave));
            }
            return str.ToString();
        }

       /// <summary>
       /// 新闻公告
       /// </summary>
       /// <returns></returns>
        public string News()
        {
            StringBuilder str = new StringBuilder();
            // The WebNews column is returned joined from the GetList rows, with an empty string
            // when no row comes back.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebNews");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebNews));
            }
            return str.ToString();
        }

       /// <summary>
        /// 页脚
       /// </summary>
       /// <returns></returns>
        public string Footer()
        {
            StringBuilder str = new StringBuilder();
            // The footer text is returned as stored, with the same null-to-empty formatting as the
            // other getters.
            List<Configfor> models = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (var item in models)
            {
                str.Append(string.Format("{0}", item.WebFooter));
            }
            return str.ToString();
        }

        /// <summary>
        /// 开关提示开关
        /// </summary>
        /// <returns></returns>
        public string SiteswitchKG()
        {

            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                // The lookup passes the constant 1 instead of WebsId. The mg value therefore only
                // acts as a gate, and any positive id reads the row with WebId 1.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
                // Only 1 (开启 checked) and 2 (关闭 checked) are handled; any other stored value
                // yields no radios. Both radios share the name Web_RadioKG, so the form posts a
                // single value of 1 or 2.
                if (cm.WebSiteswitch == 1)
                {

                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RadiosKG\"  name=\"Web_RadioKG\" value=\"1\" checked>开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RadiosKGs\" name=\"Web_RadioKG\" value=\"2\"  >关闭</input></label>"));



                }
                if (cm.WebSiteswitch == 2)
                {


                    str.Append(string.Format("<label><input type=\"radio\" id=\"RadiosKG\"  name=\"Web_RadioKG\" value=\"1\"  >开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\" id=\"RadiosKGs\" name=\"Web_RadioKG\" value=\"2\" checked>关闭</input></label>"));


                }

            };
            return str.ToString();
        }
         /// <summary>
        /// 注册短信
         /// </summary>
         /// <returns></returns>
        public string RegSms()
        {

            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                // As in SiteswitchKG, the row with WebId 1 is read once the query id is positive.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
                // Any value other than 1 checks the 关闭 radio, which posts 2. A stored 0, for
                // example, shows as 关闭 here.
                if (cm.WebRegSms == 1)
                {

                    // The shared name Web_RegSmsKG groups the two radios so that only one can be
                    // checked at a time.
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RegSmsKG\"  name=\"Web_RegSmsKG\" value=\"1\" checked>开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RegSmsKG\"  name=\"Web_RegSmsKG\" value=\"2\">关闭</input></label>"));
                }
                else
                {
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RegSmsKG\"  name=\"Web_RegSmsKG\" value=\"1\">开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"RegSmsKG\"  name=\"Web_RegSmsKG\" value=\"2\" checked>关闭</input></label>"));
                }

            };
            return str.ToString();
        }
         /// <summary>
        /// 认证开关
         /// </summary>
         /// <returns></returns>
        public string AuthKG()
        {

            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
                // As in RegSms, 1 checks 开启 and everything else checks 关闭. The radios post 1 or 2
                // under Web_AuthKG, unlike the 0 and 1 values the select builders post.
                if (cm.WebAuthswitch == 1)
                {

                    str.Append(string.Format("<label><input type=\"radio\"  id=\"AuthKG\"  name=\"Web_AuthKG\" value=\"1\" checked>开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"AuthKG\"  name=\"Web_AuthKG\" value=\"2\">关闭</input></label>"));
                }
                else
                {
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"AuthKG\"  name=\"Web_AuthKG\" value=\"1\">开启</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"AuthKG\"  name=\"Web_AuthKG\" value=\"2\" checked>关闭</input></label>"));
                }

            };
            return str.ToString();
        }
        /// <summary>
        /// 链接模式
        /// </summary>
        /// <returns></returns>
        public string ModeKG()
        {

            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
                // WebFileMode 1 checks the first radio (链接方式) and any other value checks the
                // second (上传方式). Both post under Web_ModeKG with values 1 and 2.
                if (cm.WebFileMode == 1)
                {

                    str.Append(string.Format("<label><input type=\"radio\"  id=\"ModeKG\"  name=\"Web_ModeKG\" value=\"1\" checked>链接方式</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"ModeKG\"  name=\"Web_ModeKG\" value=\"2\">上传方式</input></label>"));
                }
                else
                {
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"ModeKG\"  name=\"Web_ModeKG\" value=\"1\">链接方式</input></label>"));
                    str.Append(string.Format("<label><input type=\"radio\"  id=\"ModeKG\"  name=\"Web_ModeKG\" value=\"2\" checked>上传方式</input></label>"));
                }

            };
            return str.ToString();
        }
        /// <summary>
        /// 网站开关值
        /// </summary>
        /// <returns></returns>
        public string RadioName()
        {
            StringBuilder str = new StringBuilder();
            if (WebsId > 0)
            {
                // Unlike SiteswitchKG, this reads the row matching the query id.
                Configfor cm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = WebsId } });
                // A missing row returns an empty string here, so no closing-message input is
                // written for an unknown id.
                if (cm == null) return "";
                // Switch value 1 shows the closing-message input and any other value hides it.
                // Both branches write the ul id Radiost and the input id Web_Radio, filled with
                // WebSiteswitchName.
                if (cm.WebSiteswitch == 1)
                {

                    str.Append(string.Format("<ul id =\"Radiost\">\r\n          <li class=\"l1\">网站关闭提示语：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"100\" id=\"Web_Radio\" /></li></ul>",cm.WebSiteswitchName));
                 
                   
                }
                else
                {
                      str.Append(string.Format("<ul id =\"Radiost\" style=\"display:none;\">\r\n          <li class=\"l1\">网站关闭提示语：</li>\r\n       <li class=\"l2\"><input type=\"text\" value=\"{0}\" class=\"inp\" size=\"100\" id=\"Web_Radio\" /></li></ul>", cm.WebSiteswitchName));
                 

               
                }

            }
            return str.ToString();
        }

      
      
        }

    
}
