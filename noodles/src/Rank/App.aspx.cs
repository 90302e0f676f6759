/*
 * Renders a ranking page that takes no query parameters and only fills site-wide values into its
 * markup: title, keywords, description, icon, contact, id, footer, file host and friend links.
 * Page_Load runs the same host check and site switch as the other pages, and either can end the
 * response before any getter runs. Each getter queries the configuration table for one column and
 * returns that field as text, or an empty string when nothing comes back, while Link builds
 * anchors only for links whose Status is 1.
 */
namespace noodles.Rank
{
    #region Action
    using System;
    using System.Web;
    using System.Web.UI;
    using Model.noodles;
    using dal.noodles;
    using System.Collections.Generic;
    using System.Web.UI.WebControls;
    using com;
    using com.Utility;
    using System.Data.OleDb;
    using System.Text;
    using System.Data.Common;
    using System.Data.OracleClient;
    using System.Web.Security;
    using System.Web.Caching;
    using System.Runtime.Serialization.Json;
    #endregion

    /// <summary>
    /// Page with no state of its own; every value comes from a fresh data-layer call when the
    /// markup asks for it.
    /// </summary>
    public class App : Page
    {

        #region 站点全局获取
        /// <summary>
        /// Order matters: a matching host ends the request before the switch is read.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //域名相关
            checkdomain();
            //检查开关
            SiteKg();
        }

        private void checkdomain()
        {
            string domain = HttpContext.Current.Request.Url.Host;
            string AllWebDomain = com.Utility.api.dommain();
            string[] shArr = AllWebDomain.Split(',');
            // A host found at position 1 or later ends the request with the doname text; an absent
            // host or one at position 0 lets the page continue.
            if (Array.IndexOf(shArr, domain) < 1)
            {
            }
            else
            {
                Response.Write(com.Utility.api.doname());
                Response.End();
            }
        }

        private void SiteKg()
        {
            // Reads the configuration row with WebId 1; a switch value of 1 writes its message, or
            // nothing if null, and stops the page.
            Model.noodles.Configfor ch = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            if (ch.WebSiteswitch == 1)
            {
                Response.Write(ch.WebSiteswitchName == null ? "" : ch.WebSiteswitchName);
                Response.End();
            }

        }

        /// <summary>
        /// 标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            // The getters share one pattern: a single configuration column is named, every
            // returned row appends that field, and formatting with "{0}" turns nulls into empty
            // strings.
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebTitle));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 关键词
        /// </summary>
        /// <returns></returns>
        public string Word()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebWord));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 描述
        /// </summary>
        /// <returns></returns>
        public string Descr()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebDuce));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 域名图标
        /// </summary>
        /// <returns></returns>
        public string WebIco()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebIco));
            }
            return sb.ToString();
        }
        /// <summary>
        /// QQ
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebQQ));
            }
            return sb.ToString();
        }
        /// <summary>
        /// ID
        /// </summary>
        /// <returns></returns>
        public string idp()
        {
            StringBuilder sb = new StringBuilder();
            // Returns the WebId of the returned configuration row as text.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebId));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 底部版权
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            StringBuilder sb = new StringBuilder();
            // Footer text is not encoded, so any HTML stored in WebFooter renders as HTML.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebFooter));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 文件域名
        /// </summary>
        /// <returns></returns>
        public string Filefor()
        {
            StringBuilder sb = new StringBuilder();
            // Reads WebFilefor from configuration, used on this page only.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebFilefor));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 友链
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            // The link table is read with a limit of 10000 and filtered below; the Status column
            // is fetched because the loop depends on it.
            List<Model.noodles.Linkfor> list = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder sb = new StringBuilder();
            foreach (Model.noodles.Linkfor model in list)
            {
                // Only Status 1 links are written; URLs are attribute-encoded and names
                // HTML-encoded, and no active links gives an empty string.
                if (model.Status == 1)
                {
                    sb.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(model.HyperLink), HttpUtility.HtmlEncode(model.LinkName)));
                }

            }
            return sb.ToString();
        }
        #endregion

    }
}
