/*
 * Renders a page for a single question, chosen by the Clausesid query value, together with the
 * site-wide settings and friend links. Page_Load first runs the host-name check and then the site
 * switch, and either one can end the response before rendering. The three detail methods each run
 * their own lookup of the same question and return an empty string when the id is not positive or
 * no row is found. The remaining methods read one configuration column each, or the active links.
 */
namespace noodles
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
    /// Code-behind whose public string methods are called from the page markup; nothing is shared
    /// between them except the query-string property.
    /// </summary>
    public class QuesTion : Page
    {
        /// <summary>
        /// Overwritten on every read of Clausesid, so it holds only the last parsed value.
        /// </summary>
        private int _Clausesid = 0;

        public int Clausesid
        {
            get
            {
                // Missing key gives 0; a non-numeric or overflowing value makes int.Parse throw,
                // and the catch returns 0, so "?Clausesid=x" behaves like no id at all.
                try { _Clausesid = Request.QueryString["Clausesid"] == null ? 0 : int.Parse(Request.QueryString["Clausesid"]); }
                catch { _Clausesid = 0; }
                return _Clausesid;
            }

        }

        /// <summary>
        /// Host check first, then the site switch; Response.End in either stops the page before
        /// rendering.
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
            // Host absent (-1) or first in the list (0) continues; a host at position 1 or later
            // gets the doname text and the request ends.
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
            // Configuration row WebId 1 carries the switch; a value of 1 ends the page with its
            // message, or with an empty body if the message is null.
            Model.noodles.Configfor config = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            if (config.WebSiteswitch == 1)
            {
                Response.Write(config.WebSiteswitchName == null ? "" : config.WebSiteswitchName);
                Response.End();
            }

        }

        #region 详情数据获取
        /// <summary>
        /// 问题ID
        /// </summary>
        /// <returns></returns>
        public string ClauseId()
        {
            StringBuilder sb = new StringBuilder();
            // Zero or negative ids skip the query entirely.
            if (Clausesid > 0)
            {
                // Each detail method repeats this parameterized lookup, so showing id, title and
                // body costs three identical queries.
                Model.noodles.Clausefor model = dal.noodles.ClauseforDal.m_ClauseforDal.GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clausesid } });
                // A null result, such as an unknown id, leaves the output empty instead of
                // throwing.
                if (model!=null)
                {
                    sb.Append(string.Format("{0}", model.ClauseId.ToString()));
                }
                
            }
            return sb.ToString();
        }
        /// <summary>
        /// 问题标题
        /// </summary>
        /// <returns></returns>
        public string ClauseName()
        {
            StringBuilder sb = new StringBuilder();
            if (Clausesid > 0)
            {
                Model.noodles.Clausefor model = dal.noodles.ClauseforDal.m_ClauseforDal.GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clausesid } });
                if (model != null)
                {
                    // Title text is inserted without HTML encoding.
                    sb.Append(string.Format("{0}", model.ClauseName.ToString()));
                }

            }
            return sb.ToString();
        }
        /// <summary>
        /// 问题内容
        /// </summary>
        /// <returns></returns>
        public string ClauseText()
        {
            StringBuilder sb = new StringBuilder();
            if (Clausesid > 0)
            {
                Model.noodles.Clausefor model = dal.noodles.ClauseforDal.m_ClauseforDal.GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clausesid } });
                if (model!=null)
                {
                    // Body text is inserted without encoding, so markup stored in ClauseCtt is
                    // rendered as markup.
                    sb.Append(string.Format("{0}", model.ClauseCtt.ToString()));
                }
                
            }
            return sb.ToString();
        }
        #endregion
        #region 站点全局获取
        /// <summary>
        /// 标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            StringBuilder sb = new StringBuilder();
            // Site-wide getters query the configuration table for one named column and append that
            // field from each returned row; no rows gives an empty string.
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
            // Returns the WebId value of the configuration row the query returns, as text.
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
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebFooter));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 友链
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            // Same link list as the news page: up to the given limit of rows, then filtered in
            // memory by Status.
            List<Model.noodles.Linkfor> list = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder sb = new StringBuilder();
            foreach (Model.noodles.Linkfor model in list)
            {
                // Rows with any Status other than 1 produce no output.
                if (model.Status == 1)
                {
                    // URL and name are encoded before they go into the anchor; each anchor is
                    // preceded by a space.
                    sb.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(model.HyperLink), HttpUtility.HtmlEncode(model.LinkName)));
                }

            }
            return sb.ToString();
        }
        #endregion
    }
}
