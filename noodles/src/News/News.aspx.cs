/*
 * Renders a news listing page whose markup calls these public methods to fill in fragments: a
 * category menu, the selected category's name and id, two ranked lists of articles, site-wide
 * settings and friend links. Before anything renders, Page_Load runs a host-name check and then a
 * site on/off switch, and either one can write a short response and end the request. The category
 * id comes from the query string through Cataid, which the category methods read each time they
 * run. Every method makes its own data-layer call and builds its result in a fresh StringBuilder,
 * so calling one several times repeats the query.
 */
namespace noodles.News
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
    /// Code-behind page with no controls of its own; its output is the strings returned by the
    /// public methods below, and no query result is cached between them.
    /// </summary>
    public class News :Page
    {
        /// <summary>
        /// Backing store for Cataid; it is overwritten on every read of the property, so it only
        /// ever holds the most recently parsed value.
        /// </summary>
        private int _Cataid = 0;

        /// <summary>
        /// Category id from the query string, parsed again on each access; missing, non-numeric or
        /// out-of-range values all become 0.
        /// </summary>
        public int Cataid
        {
            get
            {
                // A missing key gives 0 without parsing; "5" gives 5; "abc" or a value beyond int
                // range makes int.Parse throw, and the catch turns that into 0. "-3" parses to -3,
                // which the callers' "> 0" checks treat the same as no category.
                try { _Cataid = Request.QueryString["Cataid"] == null ? 0 : int.Parse(Request.QueryString["Cataid"]); }
                catch { _Cataid = 0; }
                return _Cataid;
            }
        }
        /// <summary>
        /// checkdomain runs before SiteKg; if it ends the response, the switch lookup never runs.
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
            // Host name only, without scheme, port or path, so it must match an entry in the
            // comma-separated list exactly, including case.
            string domain = HttpContext.Current.Request.Url.Host;
            string AllWebDomain = com.Utility.api.dommain();
            // Split keeps empty entries and does not trim spaces, so "a.com, b.com" holds " b.com"
            // and never matches the host "b.com".
            string[] shArr = AllWebDomain.Split(',');
            // IndexOf is -1 when the host is absent, so both an absent host and one in the first
            // position fall through to the empty branch and the page goes on. With the list
            // "a.com,b.com,c.com", host a.com gives 0 and continues, while b.com gives 1 and takes
            // the else branch.
            if (Array.IndexOf(shArr, domain) < 1)
            {
            }
            else
            {
                Response.Write(com.Utility.api.doname());
                // Response.End stops page processing here, so neither SiteKg nor any rendering
                // runs after this output.
                Response.End();
            }
        }

        private void SiteKg()
        {
            // Always reads the configuration row with WebId 1, passed as a parameter rather than
            // placed in the filter text.
            Model.noodles.Configfor ch = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Only the value 1 stops the page; 0 or any other number lets rendering continue.
            if (ch.WebSiteswitch==1)
            {
                // A null message becomes an empty string, so the visitor then gets an empty
                // response body.
                Response.Write(ch.WebSiteswitchName==null?"":ch.WebSiteswitchName);
                Response.End();
            }
            
        }


        /// <summary>
        /// 类别列表
        /// </summary>
        /// <returns></returns>
        public string CateNews()
        {
            // Filter "1=1" places no condition on the rows, so every category the call returns
            // becomes a menu link.
            List<Model.noodles.NewCategoryfor> list = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetList("1=1", 1000, 1, false, "");
            StringBuilder sb = new StringBuilder();
            foreach (Model.noodles.NewCategoryfor model in list)
            {
                // Each link points back to this page with the category's id as Cataid, which the
                // Cataid property reads on the next request; the links are joined with no
                // separator, and no categories gives an empty string.
                sb.Append(string.Format("<a href=\"News.aspx?Cataid={0}\" class=\"sub-nav-item\" >{1}</a>", model.CateId, model.CateName));
            }
            return sb.ToString();
        }
        /// <summary>
        /// 类别标题
        /// </summary>
        /// <returns></returns>
        public string CateName()
        {
            StringBuilder sb = new StringBuilder();
            // With no valid category id the method returns an empty string and makes no query.
            if (Cataid > 0)
            {
                // Looks up the category whose CateId equals the parsed query value, passed as a
                // parameter.
                Model.noodles.NewCategoryfor model = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@CateId", ParamValue = Cataid } });
                sb.Append(string.Format("{0}", model.CateName));
            }
            return sb.ToString();
        }
        /// <summary>
        ///类别ID
        /// </summary>
        /// <returns></returns>
        public string CataId()
        {
            StringBuilder sb = new StringBuilder();
            if (Cataid > 0)
            {
                // Repeats the same lookup CateName makes, so a page that uses both methods queries
                // the category twice.
                Model.noodles.NewCategoryfor model = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@CateId", ParamValue = Cataid } });
                // Outputs CateId as read from the stored row, not the raw query text.
                sb.Append(string.Format("{0}", model.CateId));
            }
            return sb.ToString();

        }


        /// <summary>
        ///热点新闻
        /// </summary>
        /// <returns></returns>
        public string NewsMood()
        {
          
            StringBuilder sb = new StringBuilder();
            // The ten queries below are identical except for the third argument, which runs 1 to
            // 10 and matches the rank number written into each item; ordering goes through the
            // last argument, "NewsMood". Each loop appends every row its query returns, so a query
            // with no rows leaves that rank out and one with several rows repeats the same rank
            // number.
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,1,true,"NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list)
            {
                // Rank 1 adds the class "top" to its number badge, and each item links to
                // index.aspx with the article's NewsId.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num top\">1</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>",model.NewsId,model.NewsName));
            }
            List<Model.noodles.Newfor> list1 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1,2,true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list1)
            {
                // Rank 2 adds the class "second"; the title fills both the link's title attribute
                // and its visible text.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num second\">2</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list2 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 3, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list2)
            {
                // Rank 3 adds the class "third", the last rank with its own badge class.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num third\">3</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list3 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,4, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list3)
            {
                // From rank 4 on the badge has only the base class "g-sort-num"; ranks 4 to 10
                // differ only in the number shown.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">4</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list4 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 5, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list4)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">5</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list5 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 6, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list5)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">6</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list6 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list6)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">7</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list7 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1,8, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list7)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">8</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list8 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,9, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list8)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">9</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list9 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,10, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in list9)
            {
                // Rank 10 is the last item, so the list never has more than ten positions.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">10</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }

            // Returns only the <li> items, which the page markup wraps in its own list element.
            return sb.ToString();
        }
        /// <summary>
        /// 最新新闻
        /// </summary>
        /// <returns></returns>
        public string NewsTime()
        {
            StringBuilder sb = new StringBuilder();
            // Same ten-step pattern and markup as NewsMood, except that the field list and the
            // ordering argument use NewsTime instead of NewsMood.
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1,1,true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list)
            {
                // Rank 1 again gets the "top" class, so both lists show the same badge styling.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num top\">1</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list1 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1, 2, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list1)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num second\">2</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list2 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,3, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list2)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num third\">3</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list3 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1, 4, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list3)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">4</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list4 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1, 5, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list4)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">5</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list5 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1,6, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list5)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">6</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list6 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list6)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">7</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list7 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 8, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list7)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">8</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list8 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1, 9, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list8)
            {
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">9</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> list9 = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1",1, 10, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor model in list9)
            {
                // Rank 10 closes this list just as in NewsMood.
                sb.Append(string.Format("<li class=\"rank-item\">\r\n                                <a href=\"index.aspx?Newsid={0}\" target=\"_blank\" title=\"{1}\" class=\"item-name ellipsis\">\r\n                                <span class=\"g-sort-num\">10</span>\r\n                                {1}\r\n                                </a>\r\n                            </li>", model.NewsId, model.NewsName));
            }

            return sb.ToString();
        }
        /// <summary>
        /// 标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            StringBuilder sb = new StringBuilder();
            // Each site-setting method here follows one pattern: query the configuration table
            // naming a single column, then append that same field from every row returned, giving
            // an empty string when no row comes back.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Model.noodles.Configfor model in list)
            {
                // Format with "{0}" turns a null field into an empty string rather than throwing.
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
            // Reads the WebWord column for the keywords.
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
            // Reads the WebDuce column for the description text.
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
            // Reads the WebIco column for the icon value.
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
            // Reads the WebQQ column.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebQQ));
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
            // Reads the WebFooter column; the value is written out without encoding, so any markup
            // stored in it reaches the page as markup.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Model.noodles.Configfor model in list)
            {
                sb.Append(string.Format("{0}", model.WebFooter));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds the friend-link list from the link table, keeping only rows whose Status is 1.
        /// </summary>
        public string Link()
        {
            // The limit of 10000 is passed to the data layer as given; the field list includes
            // Status because the loop below filters on it in memory rather than in the query.
            List<Model.noodles.Linkfor> list = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status","LinkTime");
            StringBuilder sb = new StringBuilder();
            foreach (Model.noodles.Linkfor model in list)
            {
                // Only Status 1 is shown; 0 or any other value is skipped without output.
                if (model.Status==1)
                {
                     // The URL is attribute-encoded and the name HTML-encoded before insertion,
                     // and each anchor starts with a space so adjacent links stay separated.
                     sb.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(model.HyperLink), HttpUtility.HtmlEncode(model.LinkName)));
                }    
                    
            }
            // No active links gives an empty string.
            return sb.ToString();
        }
    }
}
