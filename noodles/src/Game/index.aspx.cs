/*
 * Code-behind for an ASP.NET Web Forms page that shows one game's detail view beside several game
 * lists and site-wide settings. Page_Load runs first: it can stop the response based on the
 * request host or a site switch, and otherwise adds one to the selected game's GameMood counter.
 * The page markup then calls the public methods, and each returns a finished HTML fragment or a
 * plain value. They share the Gamesid query value, and most lists take their category filter from
 * the WebId=1 configuration row, passed through SafeIdList. Each method runs its own queries, so
 * none depends on another having run first.
 */
#region ?
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using dal.noodles;
using com.DAL.Base;
using Model.noodles;
using com.Utility;
using System.Collections.Generic;
using Model;
using System.Text;
#endregion

namespace noodles.Game
{
    /// <summary>
    /// Page class, so a new instance serves each request. It keeps no state between requests apart
    /// from what the data access layer holds.
    /// </summary>
    public class index : System.Web.UI.Page
    {
        /// <summary>
        /// Server-side input control declared in the markup. Page_Load writes the current game id
        /// into it, so the id is rendered into the page HTML next to the rest of the detail view.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputText gamesid;

        #region 属性
        /// <summary>
        /// Backing field for Gamesid. The getter overwrites it from the query string on every read,
        /// so any value stored here only lasts until the next read.
        /// </summary>
        private int _Gamesid = 0;

        /// <summary>
        /// Game id taken from the "Gamesid" query-string parameter, and the value every detail
        /// method and the counter update key on. A missing parameter, or one that int.Parse
        /// rejects, gives 0. Rejected input covers non-numeric text and numbers too large for an
        /// int. Callers treat only values above 0 as a real selection, so "?Gamesid=-3" parses to
        /// -3 but is then skipped like 0.
        /// </summary>
        public int Gamesid
        {
            get
            {
                try
                {
                    // Parsed again on every read instead of once. Examples: "?Gamesid=12" gives
                    // 12, "?Gamesid=abc" throws inside int.Parse and the catch turns it into 0,
                    // and no parameter gives 0 without parsing.
                    _Gamesid = Request.QueryString["Gamesid"] == null ? 0 : int.Parse(Request.QueryString["Gamesid"]);
                }
                catch
                {
                    _Gamesid = 0;
                }
                return _Gamesid;
            }
            // A value assigned here is replaced the next time the getter runs, because the getter
            // always re-reads Request.QueryString before returning.
            set { _Gamesid = value; }
        }

        #endregion

        /// <summary>
        /// Request entry point. It runs the two gates first and then updates the view counter, so a
        /// request stopped by either gate never changes GameMood.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.End inside either gate ends the request. Both calls sit outside the try
            // block below, so stopping there is not turned into the generic error thrown by the
            // catch.
            checkdomain();
            SiteKg();
            #region 详情部分 点击数增加1

            // Any exception from the lookup or update below is replaced by a plain Exception with
            // a fixed message, so the page fails rather than rendering with a counter that was not
            // updated.
            try
            {
                // Counting is skipped when there is no positive id, for example on a plain visit
                // with no query string or an unparsable one.
                if (Gamesid > 0)
                {
                    // Written before the database work, so a later failure in the lookup or update
                    // does not change the value already placed in the control.
                    this.gamesid.Value = this.Gamesid.ToString();
                    // Loads the full game row by a parameterised GameId match. The same Gamefor
                    // object is then changed and passed back to Update.
                    Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                    // Read-modify-write of the counter: a stored GameMood of 41 becomes 42 and is
                    // saved by the next call. This view count is the column GameListMood sorts by.
                    m_game.GameMood = m_game.GameMood + 1;
                    dal.noodles.GameforDal.m_WebGameforDal.Update(m_game);
                }


            }
            catch (Exception)
            {
                // The fixed message carries no detail from the original exception; that exception
                // is dropped, so its type and message are not on the new one.
                throw new Exception("出现错误啦！！！");
            }
            #endregion


        }
        #region 站点验证
        /// <summary>
        /// Host gate. It compares the request host with a comma-separated list returned by
        /// api.dommain(). When the host matches certain list entries, it writes the text from
        /// api.doname() and ends the response before anything else on the page runs.
        /// </summary>
        private void checkdomain()
        {
            // Request.Url.Host is only the host name, without scheme, port or path, so list
            // entries must be bare host names to match.
            string js1 = Request.Url.Host;//当前域名
            string js2 = com.Utility.api.dommain();
            // Split on ',' with no trimming, so an entry written as " example.org" with a leading
            // space never equals a host.
            string[] aryip = js2.Split(',');
            // Array.IndexOf returns -1 when the host is absent and the entry's position when
            // present. The request passes through when the result is below 1, which covers both
            // "not in the list" and "first entry". It is stopped only when the host sits at
            // position 1 or later. Example: with list "a,b,c", host "a" passes, host "b" is
            // stopped.
            if (Array.IndexOf(aryip, js1) < 1)
            {
            }
            else
            {
                // Response.End ends the request here, so Page_Load's counter update and all later
                // rendering do not happen for this request.
                Response.Write(com.Utility.api.doname());
                Response.End();
            }
        }
        #endregion

        /// <summary>
        /// Site on/off gate read from the WebId=1 configuration row. When WebSiteswitch is exactly
        /// 1, the page writes only WebSiteswitchName and stops; any other value lets the request
        /// continue.
        /// </summary>
        private void SiteKg()
        {
            // Parameterised lookup of configuration row WebId=1. The list methods below fetch this
            // same row again for their own use.
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            if (m_Configgory.WebSiteswitch == 1)
            {
                // The null-coalescing operator turns a null message into an empty string, so a
                // switched-off site with no message returns an empty body instead of failing on
                // the write.
                Response.Write(m_Configgory.WebSiteswitchName ?? "");
                // Ends the request, so the game counter in Page_Load is not touched while the site
                // is switched off.
                Response.End();
            }
        }

        /// <summary>
        /// Turns a comma-separated id string into one that contains only integers, for pasting into
        /// a SQL "in(...)" clause. Every part that int.TryParse accepts is re-printed from the
        /// parsed int; any other part is dropped. Example: " 3, 07,x,5" becomes "3,7,5".
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // Null or empty input returns "0", so the calling query still reads "in(0)" rather
            // than the empty "in()".
            if (string.IsNullOrEmpty(ids))
            {
                return "0";
            }
            List<string> parts = new List<string>();
            // Each part is trimmed before parsing, and the output comes from id.ToString(), so
            // leading zeros and spaces never reach the SQL text. "007" is written as "7".
            foreach (string part in ids.Split(','))
            {
                int id;
                // Parts that do not parse are silently skipped. Examples are "", "x" and "1.5",
                // and numbers beyond the int range also fail TryParse.
                if (int.TryParse(part.Trim(), out id))
                {
                    parts.Add(id.ToString());
                }
            }
            // When nothing survives, for example "a,b" or ",,", the fallback is "0", as in the
            // empty case. Otherwise the kept ids are joined with commas and no spaces.
            return parts.Count > 0 ? string.Join(",", parts) : "0";
        }

        #region 游戏数据绑定
        #region 绑定游戏分类导航名称
        /// <summary>
        /// Builds sub-navigation links for the categories returned by
        /// GameCategoryforDal.GetComList(pid). Each row becomes one anchor to GameList.aspx.
        /// </summary>
        public String GameMainCateName(int pid)
        {
            StringBuilder s = new StringBuilder();
            // Rows are read by column position only: column 0 becomes the Classid link parameter
            // and column 1 the link text. Changing the query's column order changes this output.
            DataTable dt = GameCategoryforDal.GetComList(pid);
            // With no rows the loop body never runs and the method returns an empty string, so the
            // markup gets nothing, not an empty container.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column values are inserted into the href and text without any HTML encoding,
                    // as returned by the data layer.
                    s.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"sub-nav-item\">{1}</a>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString()));
                }
            }
            return s.ToString();
        }
        #endregion
        #region 绑定游戏导航下游戏名称
        /// <summary>
        /// Renders one list item per game row from GameforDal.GetComList(pid). Each item links back
        /// to this page with that game's id, so clicking it loads the detail view and counts a view
        /// in Page_Load.
        /// </summary>
        public String GameTopName(int pid)
        {
            StringBuilder s = new StringBuilder();
            DataTable dt = GameforDal.GetComList(pid);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Columns by position: 0 is the Gamesid in the link, 1 fills both the title
                    // and alt attributes and the caption, and 2 is the image URL shown at 80×80.
                    s.Append(string.Format("<li class=\"item\">\r\n                            <a href=\"./index.aspx?Gamesid={0}\" target=\"_blank\" title=\"{1}\">\r\n                                <div class=\"img\">\r\n                                    <img src=\"{2}\" alt=\"{1}\" width=\"80\" height=\"80\">\r\n                                </div>\r\n                                <p class=\"ellipsis\">{1}</p>\r\n                            </a>\r\n                        </li>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString()));
                }
            }
            return s.ToString();
        }
        #endregion
        #region 绑定游戏幻灯
        /// <summary>
        /// Slide items for a carousel, built from GameforDal.GetComLists(pid). Each slide is a
        /// 580×287 image link to the game's detail view with a caption strip over its lower edge.
        /// </summary>
        public String GameLunbo(int pid)
        {
            StringBuilder s = new StringBuilder();
            DataTable dt = GameforDal.GetComLists(pid);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 3 is the caption text, drawn over the image. The inline styles pull
                    // the caption up by its own height (46px), so it sits on the image, and put a
                    // 34% black layer behind the text.
                    s.Append(string.Format("<li class=\"item\">\r\n                                <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\">\r\n                                    <img src=\"{2}\" width=\"580\" height=\"287\" alt=\"{1}\">\r\n                                    <div class=\"title\" style=\"margin-top: -46px;height: 46px;line-height: 46px;font-size: 18px;color: #fff;position: relative;\">\r\n                                        <p class=\"txt\" style=\"position: relative;z-index: 2;padding-left: 20px;\">{3}</p>\r\n                                        <div class=\"cover\" style=\"background: #000;filter: alpha(opacity=34);opacity: .34;width: 100%;height:100% ;position: absolute;left: 0;top: 0;z-index: 1;\"></div>\r\n                                    </div>\r\n                                </a>\r\n                            </li>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString(), dt.Rows[i][3].ToString()));
                }
            }
            return s.ToString();
        }
        #endregion
        #region 绑定游戏幻灯掂moban点
        /// <summary>
        /// One slide-indicator item per row that GameforDal.GetLunboTmb(pid) returns, so the number
        /// of dots follows that row count.
        /// </summary>
        public String GameLunboTmb(int pid)
        {
            StringBuilder s = new StringBuilder();
            DataTable dt = GameforDal.GetLunboTmb(pid);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The markup contains no placeholders, so each row gives identical HTML and
                    // only the row count affects the output.
                    s.Append(string.Format("<li class=\"item J_slide_tmb\"><div class=\"cir\"></div></li>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][2].ToString(), dt.Rows[i][3].ToString()));
                }
            }
            return s.ToString();
        }
        #endregion

        #region 游戏列表排行(游戏列表右侧)
        /// <summary>
        /// Tab labels from GameCategoryforDal.GetListRank(pid), one list item per row.
        /// </summary>
        public String GameListRank(int pid)
        {
            StringBuilder s = new StringBuilder();
            DataTable dt = GameCategoryforDal.GetListRank(pid);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only column 0 is used, as the visible tab text. Each tab gets the same
                    // trailing arrow element.
                    s.Append(string.Format("<li class=\"tab-item\">{0}<i class=\"bot-arrow ui-bg\"></i></li>", dt.Rows[i][0].ToString()));
                }
            }
            return s.ToString();
        }

        #endregion

        #region 游戏列表根据人气排行
        /// <summary>
        /// Up to twelve published games from the configured game categories, sorted by the GameMood
        /// view counter that Page_Load increments. Each card shows the image, short name, category
        /// name, score and a trimmed plain-text description.
        /// </summary>
        public String GameListMood()
        {
            StringBuilder s = new StringBuilder();
            // Configuration row WebId=1 supplies WebGameClassPara, the comma-separated category
            // ids that limit this list.
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // The category list is cleaned by SafeIdList before it is concatenated into the where
            // clause, and GameStatus=1 leaves out games not marked with status 1. The field list
            // names only the columns the card below reads.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameMood", "GameMood");
            foreach (var item in gamedata)
            {
                // GameCtt is passed through FilterHTML, and text longer than 150 characters is cut
                // to its first 150 plus "...". A 200-character filtered text becomes 153
                // characters; a 150-character one is kept whole.
                string gamecont = com.Utility.CRegex.FilterHTML(item.GameCtt).Length > 150 ? com.Utility.CRegex.FilterHTML(item.GameCtt).Substring(0, 150) + "..." : com.Utility.CRegex.FilterHTML(item.GameCtt);
                // Runs one extra category query per card to turn GameCateId into GameCateName, so
                // twelve cards mean twelve more lookups. GameName fills the title and alt
                // attributes, and GameSimple the visible headings.
                s.Append(string.Format(" <li class=\"a-item\">\r\n                                    <img class=\"fl lazy\" data-original=\"{3}\" width=\"80\" height=\"80\" alt=\"{1} \" src=\"{3}\" style=\"display: block;\">\r\n                                    <div class=\"a-info\">\r\n                                        <h4 class=\"a-name ellipsis\">{2} </h4>\r\n                                        <p class=\"a-tag ellipsis\">{4}</p>\r\n                                        <p class=\"a-grade\">{5}分</p>\r\n                                    </div>\r\n                                    <a href=\"./index.aspx?Gamesid={0}\" target=\"_blank\" title=\"{1}\" class=\"a-cover\">\r\n                                        <h4 class=\"cover-name ellipsis\">{2} </h4>\r\n                                        <p class=\"cover-desc\">{6}</p>\r\n                                        <span class=\"cover-btn\">立即下载</span>\r\n                                    </a>\r\n                                </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameFen, gamecont));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏列表根据时间排行
        /// <summary>
        /// The 12 newest published games whose GameCateId equals pid.
        /// </summary>
        public String GameList(int pid)
        {
            // Newest games in one category, where pid is the GameCateId. The where clause passes
            // pid as the @GameCateId parameter, and GameTime is the sort column.
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1 and GameCateId=@GameCateId", 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameTime", "GameTime", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = pid } });
            // In-memory filter that keeps only rows whose GameCateId equals pid. It applies the
            // same condition as the query's where clause.
            var categoryGames = from p in gamedata
                                where p.GameCateId.Equals(pid)
                                select p;
            foreach (var item in categoryGames)
            {

                // Same 150-character trim as the other card lists: filter HTML first, then cut, so
                // tags in GameCtt never count toward the limit.
                string gamecont = com.Utility.CRegex.FilterHTML(item.GameCtt).Length > 150 ? com.Utility.CRegex.FilterHTML(item.GameCtt).Substring(0, 150) + "..." : com.Utility.CRegex.FilterHTML(item.GameCtt);
                // Verbatim string, so the line breaks and indentation inside it go into the output
                // as written, and quotes are written doubled. The card layout matches GameListMood
                // and GameNew, with the same placeholder order 0–6.
                s.Append(string.Format(@"
                                         
                                               <li class=""a-item"">
                                                <img class=""fl lazy"" data-original=""{3}"" width=""80"" height=""80"" alt=""{1} "" src=""{3}"" >
                                                <div class=""a-info"">
                                                    <h4 class=""a-name ellipsis"">{2} </h4>
                                                    <p class=""a-tag ellipsis"">{4}</p>
                                                    <p class=""a-grade"">{5}分</p>
                                                </div>
                                                <a href=""./index.aspx?Gamesid={0}"" target=""_blank"" title=""{1}"" class=""a-cover"">
                                                    <h4 class=""cover-name ellipsis"">{2} </h4>
                                                    <p class=""cover-desc"">{6}</p>
                                                    <span class=""cover-btn"">立即下载</span>
                                                </a>
                                            </li>"
                                      , item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId } }).GameCateName, item.GameFen, gamecont));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏首页排行(下载排行)
        /// <summary>
        /// Download ranking of eight entries. It makes eight GetList calls ordered by GameDowns
        /// that differ only in their third argument, 1 through 8, and each block renders the item
        /// it receives with the rank number of that block.
        /// </summary>
        public String GameDowns()
        {
            StringBuilder s = new StringBuilder();
            // One configuration read serves all eight queries below, so they all use the same
            // category list.
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // First block: its item gets the "on" class and the "top" badge with number 1, setting
            // it apart from the rest of the list.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata)
            {
                // Placeholder 4 is the category name from a separate lookup, and placeholder 5 is
                // GameGrade placed inside the class name "star-{5}". A grade of 4 gives the class
                // "star-4", so the grade value is expected to match a CSS class.
                s.Append(string.Format("<li class=\"rank-item on\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num top\">1</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            // Second block, with badge class "second" and number 2. Ranks 4 to 8 further down get
            // no extra badge class.
            List<Model.noodles.Gamefor> gamedata1 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 2, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata1)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num second\">2</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            // Third block, with badge class "third".
            List<Model.noodles.Gamefor> gamedata2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 3, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata2)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num third\">3</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            // From here on every block repeats the same markup, with only the number in the badge
            // changing.
            List<Model.noodles.Gamefor> gamedata3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 4, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata3)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">4</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 5, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata4)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">5</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 6, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata5)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">6</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 7, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata6)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">7</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 8, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (var item in gamedata7)
            {
                s.Append(string.Format("<li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">8</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            // When some queries return nothing, their blocks add nothing, so the list can hold
            // fewer than eight items while keeping the numbers of the blocks that did render.
            return s.ToString();
        }
        #endregion
        #region 游戏首页排行(新游戏)
        /// <summary>
        /// Up to twelve published games from the configured categories, sorted by GameTime, in the
        /// same card layout as GameListMood.
        /// </summary>
        public String GameNew()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Compared with GameListMood, only the selected time column and the sort column
            // change. The category filter and the status filter stay the same.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameTime", "GameTime");
            foreach (var item in gamedata)
            {
                // FilterHTML runs up to three times on the same text: once to measure it and again
                // to cut or return it. Any change to this trim has to keep the three calls in
                // step.
                string gamecont = com.Utility.CRegex.FilterHTML(item.GameCtt).Length > 150 ? com.Utility.CRegex.FilterHTML(item.GameCtt).Substring(0, 150) + "..." : com.Utility.CRegex.FilterHTML(item.GameCtt);
                s.Append(string.Format("<li class=\"a-item\">\r\n                                    <img class=\"fl lazy\" data-original=\"{3}\" width=\"80\" height=\"80\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                    <div class=\"a-info\">\r\n                                        <h4 class=\"a-name ellipsis\">{2}</h4>\r\n                                        <p class=\"a-tag ellipsis\">{4}</p>\r\n                                        <p class=\"a-grade\">{5}分</p>\r\n                                    </div>\r\n                                    <a href=\"./index.aspx?Gamesid={0}\" target=\"_blank\" title=\"{1}\" class=\"a-cover\">\r\n                                        <h4 class=\"cover-name ellipsis\">{2}</h4>\r\n                                        <p class=\"cover-desc\">{6}</p>\r\n                                        <span class=\"cover-btn\">立即下载</span>\r\n                                    </a>\r\n                                </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameFen, gamecont));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏首页排行(赞游戏)
        /// <summary>
        /// Like-count ranking. It has the same eight-block structure as GameDowns, but sorts by
        /// GameZan and selects GameZan instead of GameDowns.
        /// </summary>
        public String GameZanRank()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // First block, with the "on" item class and the "top" badge. The GameZan value is
            // fetched but not printed; the card shows the category name and the GameGrade stars.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata)
            {
                // The title attribute here gets a trailing space after the name ("{1} "), unlike
                // the image alt text, and the item markup starts with a leading space.
                s.Append(string.Format(" <li class=\"rank-item on\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num top\">1</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            // Blocks 2 and 3 use the "second" and "third" badge classes. Blocks 4–8 below differ
            // only in the number printed.
            List<Model.noodles.Gamefor> gamedata1 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 2, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata1)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num second\">2</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 3, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata2)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num third\">3</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 4, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata3)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">4</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 5, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata4)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">5</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 6, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata5)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">6</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 7, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata6)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">7</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }
            List<Model.noodles.Gamefor> gamedata7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 8, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (var item in gamedata7)
            {
                s.Append(string.Format(" <li class=\"rank-item\">\r\n                                        <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" class=\"item-name ellipsis\" target=\"_blank\">\r\n                                        <span class=\"g-sort-num\">8</span>\r\n                                        {2}\r\n                                        </a>\r\n                                        <div class=\"item-info fix ml20\">\r\n                                            <img class=\"fl vab mr10 lazy\" data-original=\"{3}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{3}\" style=\"display: block;\">\r\n                                            <p class=\"item-grade\">\r\n                                                <span class=\"dib\">{4}/</span>\r\n                                                <span class=\"g-star sty-2 star-{5}\"></span>\r\n                                            </p>\r\n                                            <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" target=\"_blank\" class=\"item-btn\">下载</a>\r\n                                        </div>\r\n                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = item.GameCateId } }).GameCateName, item.GameGrade));
            }

            // The result joins up to eight list items, with no wrapping list element; the page
            // markup is expected to supply it.
            return s.ToString();
        }
        #endregion



        #region 游戏详情 
        #region 游戏id
        /// <summary>
        /// Detail value: the game id as stored in the loaded row, or an empty string when Gamesid
        /// is not positive.
        /// </summary>
        public String GameId()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                // Every detail getter below repeats this parameterised GameId lookup, so a page
                // that shows many fields queries the same row once per field.
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // Outputs m_game.GameId, the value stored in the loaded row.
                s.Append(string.Format("{0}", m_game.GameId));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏分类ID
        /// <summary>
        /// Category id of the current game, printed as a bare number for the markup to use, for
        /// example in a link to the category list.
        /// </summary>
        public String GameGoryId()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // Empty string when no positive Gamesid is given, in line with the other detail
                // getters.
                s.Append(string.Format("{0}", m_game.GameCateId));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏分类名称
        /// <summary>
        /// Category name of the current game, found in two steps: the game row gives GameCateId,
        /// and a second lookup turns that id into GameCateName.
        /// </summary>
        public String GameGoryName()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // The second query depends on the first row's GameCateId, so the two lookups must
                // keep this order.
                s.Append(string.Format("{0}", dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = m_game.GameCateId } }).GameCateName));
            }
            return s.ToString();
        }
        #endregion



        #region 游戏名称
        /// <summary>
        /// Game name of the current game. It is placed into the response as stored, with no
        /// encoding.
        /// </summary>
        public String GameName()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameName));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏简介
        /// <summary>
        /// Short name or summary (GameSimple) of the current game.
        /// </summary>
        public String GameSimple()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                // This lookup names its parameter "GameId", without the "@" used in the where text
                // and in the other getters.
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameSimple));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏图片
        /// <summary>
        /// Main image URL (GameImg) of the current game, as a plain string for the markup to put
        /// into an img tag.
        /// </summary>
        public String GamePic()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameImg));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏赞
        /// <summary>
        /// Current GameZan count of the game as a plain number, read from the row at render time.
        /// </summary>
        public String GameZan()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameZan));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏授权
        /// <summary>
        /// License label for the current game. GamePower codes 1–4 map to the labels free software,
        /// trial software, commercial software and paid software.
        /// </summary>
        public String GamePower()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                string power = "";
                // Integer switch on GamePower. A code of 2, for example, gives the trial-software
                // label.
                switch (m_game.GamePower)
                {
                    case 1:
                        power = "免费软件";
                        break;
                    case 2:
                        power = "试用软件";
                        break;
                    case 3:
                        power = "商用软件";
                        break;
                    case 4:
                        power = "收费软件";
                        break;
                    // Codes outside 1–4, including 0, leave power empty, so an empty string is
                    // returned even though a valid game was found.
                    default:
                        break;
                }
                s.Append(string.Format("{0}", power));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏踩一下
        /// <summary>
        /// Current GameCai count of the game, shown next to the like count from GameZan.
        /// </summary>
        public String GameCai()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {

                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameCai));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏安卓下载链接
        /// <summary>
        /// Android download address, taken from the GameLink column and returned as stored.
        /// </summary>
        public String GameAndroid()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameLink));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏ios下载链接
        /// <summary>
        /// iOS download address, taken from the GameLinks column; note the trailing "s" that tells
        /// it apart from the Android column.
        /// </summary>
        public String GameIos()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameLinks));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏下载链接
        /// <summary>
        /// Builds the two download buttons, Android (btn-1) and iOS (btn-2). A live button links to
        /// the stored address; an inert one uses "javascript:;" and shows a configured message
        /// instead.
        /// </summary>
        public String GameDown()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // Configuration row WebId=1 supplies WebGameStatis, which turns downloads on or
                // off across the site, plus the two message texts WebGameNone and WebGameNotes.
                Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
                // Only 0 lets per-game links through. Any other value of WebGameStatis goes to the
                // final branch, which disables both buttons for every game.
                if (m_Configgory.WebGameStatis == 0)
                {
                    //安卓下载
                    if (m_game.GameLink == "")
                    {
                        // Android placeholder button, chosen only when GameLink equals the empty
                        // string. A null GameLink fails that comparison and goes to the linked
                        // branch. The label is WebGameNone from configuration.
                        s.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-1""  rel=""nofollow"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-img""  alt="""">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-1""></i>
                            <span class=""name"">{0}</span>
                        </a>", m_Configgory.WebGameNone));
                    }
                    else
                    {
                        // Live Android button: the stored link opens in a new tab with
                        // rel="nofollow", and the onclick calls the page-side function dows_ok().
                        // The game name fills the QR image alt text.
                        s.Append(string.Format(@"<a href=""{0}"" class=""btn btn-1"" target=""_blank"" rel=""nofollow""  onclick=""dows_ok()"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-img""  alt=""{1}"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-1""></i>
                            <span class=""name"">安卓版下载</span>
                        </a>", m_game.GameLink, m_game.GameName));
                    }

                    //ios
                    if (m_game.GameLinks == "")
                    {
                        // iOS placeholder, chosen by the same empty-string test, here on
                        // GameLinks. It uses the qrc-imgs class and an inline margin that differ
                        // from the Android QR image.
                        s.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-2"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-imgs""  alt="""" style=""margin: 17px 0 4px 28px;display: block;"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-2""></i>
                            <span class=""name"">{0}</span>
                        </a>", m_Configgory.WebGameNone));
                    }
                    else
                    {
                        // Live iOS button. Unlike the Android one, it has no rel="nofollow". It
                        // also calls dows_ok() on click.
                        s.Append(string.Format(@"<a href=""{0}"" target=""_blank"" class=""btn btn-2""  onclick=""dows_ok()"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-imgs""  alt=""{1}"" style=""margin: 17px 0 4px 28px;display: block;"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-2""></i>
                            <span class=""name"">苹果版下载</span>
                        </a>", m_game.GameLinks, m_game.GameName));
                    }
                }
                else
                {
                    // Downloads disabled across the site: both buttons are inert, and both show
                    // WebGameNotes through the single placeholder {0}, whatever links the game
                    // has.
                    s.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-1"" target=""_blank"" rel=""nofollow"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-img""  alt="""">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-1""></i>
                            <span class=""name"">{0}</span>
                        </a>
                          <a href=""javascript:;"" target=""_blank"" class=""btn btn-2"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-imgs""  alt="""" style=""margin: 17px 0 4px 28px;display: block;"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-2""></i>
                            <span class=""name"">{0}</span>
                        </a>", m_Configgory.WebGameNotes));
                }
            }
            return s.ToString();
        }
        #endregion

        #region 游戏版本
        /// <summary>
        /// Version text of the current game (GameVersion), returned as stored.
        /// </summary>
        public String GameVersion()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameVersion));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏更新时间
        /// <summary>
        /// Last-update date of the current game, taken from GameTime.
        /// </summary>
        public String GameUpdateTime()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // The custom format "yyyy-MM-dd" gives a four-digit year, two-digit month and day
                // with dashes, and drops the time of day.
                s.Append(string.Format("{0}", m_game.GameTime.ToString("yyyy-MM-dd")));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏大小
        /// <summary>
        /// Size text of the current game (GameBig), returned as stored with no units added.
        /// </summary>
        public String GameBig()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameBig));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏语言
        /// <summary>
        /// Language name for the current game. The row's GameLang is an id into the language table,
        /// not display text.
        /// </summary>
        public String GameLang()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // Second lookup by LanguageId = GameLang, whose LanguageName is printed. Both
                // queries are parameterised.
                s.Append(string.Format("{0}", dal.noodles.LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = m_game.GameLang } }).LanguageName));
            }
            return s.ToString();
        }
        #endregion


        #region 游戏精彩内容
        #region 游戏根据人气排行
        /// <summary>
        /// Nine published games from the configured categories, as small image links. Only GameId,
        /// GameName, GameSimple and GameImg reach the markup.
        /// </summary>
        public String GameMoodList()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Sorted by GameName, with false as the fourth argument, where the other lists in this
            // page pass true. GameFen and GameCtt are selected but not used below.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 9, 1, false, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt", "GameName");
            foreach (var item in gamedata)
            {
                // Each item is a 70×70 image plus GameSimple as the caption, linking to this page
                // for that game.
                s.Append(string.Format("<li class=\"item\">\r\n                                    <a href=\"./index.aspx?Gamesid={0}\" title=\"{1} \" target=\"_blank\">\r\n                                        <div class=\"img\">\r\n                                            <img width=\"70\" height=\"70\" src=\"{3}\" alt=\"{1}\">\r\n                                        </div>\r\n                                        <p class=\"txt\">{2} </p>\r\n                                    </a>\r\n                                </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg));
            }
            return s.ToString();
        }
        #endregion

        #region 游戏内容图片
        /// <summary>
        /// Screenshot strip: the five image columns GameImgA through GameImgE, each as an img tag
        /// with a fixed rem width.
        /// </summary>
        public String GameContentPic()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                // All five tags are written whatever the column values, so a game with fewer
                // screenshots gets img tags with an empty or missing src for the rest.
                s.Append(string.Format("<img src=\"{0}\" style=\"width:9.8519rem;\" />\r\n                                      <img src=\"{1}\" style=\"width:9.8519rem;\" />\r\n                                      <img src=\"{2}\" style=\"width:9.8519rem;\" />\r\n                                      <img src=\"{3}\" style=\"width:9.8519rem;\" />\r\n                                      <img src=\"{4}\" style=\"width:9.8519rem;\" />", m_game.GameImgA, m_game.GameImgB, m_game.GameImgC, m_game.GameImgD, m_game.GameImgE));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏详细简介
        /// <summary>
        /// Full description of the current game from GameCtt, returned unchanged. Unlike the list
        /// cards, HTML is not filtered out and the text is not trimmed.
        /// </summary>
        public String GameContent()
        {
            StringBuilder s = new StringBuilder();

            if (Gamesid > 0)
            {
                Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                s.Append(string.Format("{0}", m_game.GameCtt));
            }
            return s.ToString();
        }
        #endregion

        #endregion

        #region 游戏相似软件
        /// <summary>
        /// Up to eight published games from the same category as the current game, as image links
        /// to their own detail views.
        /// </summary>
        public String GameSimilar()
        {
            StringBuilder s = new StringBuilder();
            // No Gamesid > 0 check here, unlike the detail getters; the lookup runs with whatever
            // Gamesid returns, 0 included.
            Model.noodles.Gamefor m_game = dal.noodles.GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
            // The category id is concatenated into the where clause as text. It comes from the row
            // just loaded, not from the request. No sort column is passed, and the list can
            // include the current game itself.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1 and GameCateId=" + m_game.GameCateId, 8, 1, true, "GameId,GameName,GameSimple,GameImg");
            foreach (var item in gamedata)
            {
                s.Append(string.Format(" <li class=\"item\">\r\n                                    <a href=\"./index.aspx?Gamesid={0}\"   title=\"{1}\" target=\"_blank\">\r\n                                        <img class=\"img\" width=\"80\" height=\"80\" src=\"{3}\" alt=\"{1}\">\r\n                                        <p class=\"ellipsis\">{2}</p>\r\n                                    </a>\r\n                                </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg));
            }
            return s.ToString();
        }
        #endregion
        #region 游戏下载排行
        /// <summary>
        /// Download ranking of up to eight games, unlike GameDowns' eight separate queries: a
        /// single query ordered by GameDowns, rendered as plain image links with no rank numbers.
        /// </summary>
        public String GameDownRank()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Filters on WebAppClassPara instead of WebGameClassPara, so the categories here come
            // from a different configuration field than the other lists.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in (" + SafeIdList(m_Configgory.WebAppClassPara) + ") and GameStatus=1", 8, 1, true, "GameId,GameName,GameSimple,GameImg,GameDowns", "GameDowns");
            foreach (var item in gamedata)
            {
                s.Append(string.Format("<li class=\"item\">\r\n                                    <a href=\"./index.aspx?Gamesid={0}\"   title=\"{1}\" target=\"_blank\">\r\n                                        <img class=\"img\" width=\"80\" height=\"80\" src=\"{3}\" alt=\"{1}\">\r\n                                        <p class=\"ellipsis\">{2}</p>\r\n                                    </a>\r\n                                </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg));
            }
            return s.ToString();
        }
        #endregion
        #endregion

        #region 评论
        #region 游戏页评论数
        /// <summary>
        /// Comment count for the current game, taken from the first column of the rows
        /// GameCommentforDal.GetComList returns.
        /// </summary>
        public String CommentCount()
        {
            StringBuilder s = new StringBuilder();
            // Both lookups here run whatever Gamesid is, before the check below, and their results
            // are not used later in this method.
            Model.noodles.GameCommentfor m_GameComment = dal.noodles.GameCommentforDal.m_GameCommentforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // With no positive Gamesid the method returns an empty string, not "0".
            if (Gamesid > 0)
            {
                DataTable dt = dal.noodles.GameCommentforDal.GetComList(Gamesid);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Column 0 of every row is appended with no separator, so the output is a
                        // single number only when the query returns one row. Two rows holding 3
                        // and 5 would print "35".
                        s.Append(string.Format("{0}", dt.Rows[i][0].ToString()));
                    }
                }
                else
                {
                    // No rows print "0", so a game without comments still shows a count.
                    s.Append(string.Format("0"));
                }
            }
            return s.ToString();
        }
        #endregion
        #region 游戏点评好
        /// <summary>
        /// Rating ranking ordered by GameGrade. Like GameDowns, it makes eight single-item queries
        /// that differ only in their third argument 1–8, but each entry is just a numbered name
        /// link.
        /// </summary>
        public String GameReviewOK()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // GameGrade is selected for the sort but not printed. Each entry shows GameSimple as
            // its text and GameName as the link title.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 1, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata)
            {
                // Verbatim string, so the line breaks and indentation inside it go into the
                // output. Rank 1 gets the "top" badge class.
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            // Ranks 2 and 3 use the "second" and "third" classes. Ranks 4–8 have the plain badge,
            // and only the printed number changes.
            List<Model.noodles.Gamefor> gamedata1 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 2, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata1)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 3, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata2)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 4, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata3)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 5, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata4)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 6, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata5)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 7, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata6)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 8, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (var item in gamedata7)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }

            // Blocks whose query returns no row add nothing, so fewer than eight games give a
            // shorter list that keeps the numbers of the blocks that did render.
            return s.ToString();
        }
        #endregion 

        #region 游戏点评差
        /// <summary>
        /// Same eight-entry numbered list as GameReviewOK, but sorted by GameCai, the column
        /// GameCai() shows on the detail view.
        /// </summary>
        public String GameReviewNO()
        {
            StringBuilder s = new StringBuilder();
            Model.noodles.Configfor m_Configgory = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Changing the ordering column is the only thing that separates this method from
            // GameReviewOK. The filter, fields and markup are otherwise the same.
            List<Model.noodles.Gamefor> gamedata = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 1, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata)
            {
                // Rank 1 entry with the "top" badge. Later blocks follow the same badge scheme as
                // GameReviewOK.
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata1 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 2, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata1)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 3, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata2)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 4, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata3)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 5, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata4)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 6, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata5)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 7, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata6)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }
            List<Model.noodles.Gamefor> gamedata7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameCateId in(" + SafeIdList(m_Configgory.WebGameClassPara) + ") and GameStatus=1", 1, 8, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (var item in gamedata7)
            {
                s.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                    </a>
                                </li>", item.GameId, item.GameName, item.GameSimple));
            }


            // Returns only the list items; the enclosing list element comes from the page markup.
            return s.ToString();
        }
        #endregion
        #endregion

        #region 页面设置部门
        #region seo优化网站标题
        /// <summary>
        /// Page title text from the configuration table. The query uses where "1=1" and passes 1 as
        /// both the count and page arguments, selecting only the WebTitle column.
        /// </summary>
        public String Title()
        {
            StringBuilder s = new StringBuilder();
            // This reads the configuration table through GetList, not by the WebId=1 lookup used
            // elsewhere in this page. With no rows the result is an empty string.
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebTitle));
            }
            return s.ToString();
        }
        #endregion
        #region seo优化网站关键词
        /// <summary>
        /// Keywords text (WebWord) for the page's SEO meta tag, read with the same "1=1" query as
        /// Title.
        /// </summary>
        public String Word()
        {
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebWord));
            }
            return s.ToString();
        }
        #endregion
        #region seo优化网站描述
        /// <summary>
        /// Description text (WebDuce) for the page's SEO meta tag, read the same way as Title and
        /// Word.
        /// </summary>
        public String Descr()
        {
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebDuce));
            }
            return s.ToString();
        }
        #endregion
        #region 网站图标
        /// <summary>
        /// Site icon path (WebIco) from the configuration table, returned as stored.
        /// </summary>
        public String WebIco()
        {
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebIco));
            }
            return s.ToString();
        }
        #endregion
        #region QQ群
        /// <summary>
        /// Group contact number (WebQQ) from the configuration table, returned as plain text.
        /// </summary>
        public String QQ()
        {
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebQQ));
            }
            return s.ToString();
        }
        #endregion
        #region 网站底部
        /// <summary>
        /// Footer content (WebFooter) from the configuration table. It goes out unencoded, so any
        /// HTML stored there is rendered as markup.
        /// </summary>
        public String Footer()
        {
            StringBuilder s = new StringBuilder();
            List<Model.noodles.Configfor> m_Configgorydata = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (var Configor in m_Configgorydata)
            {
                s.Append(string.Format("{0}", Configor.WebFooter));
            }
            return s.ToString();
        }
        #endregion
       
        #region 友情链接绑定
        /// <summary>
        /// Friendly-link bar: every link row whose Status is 1, in LinkTime order, as anchors that
        /// open in a new tab.
        /// </summary>
        public String Link()
        {
            // The where clause is "1=1" with a count of 10000, so the status filter is applied in
            // memory by the loop below, not in SQL.
            List<Model.noodles.Linkfor> m_Linker = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder s = new StringBuilder();
            foreach (var item in m_Linker)
            {
                // Only a Status of exactly 1 is shown; rows with any other status are skipped
                // without producing output.
                if (item.Status == 1)
                {
                    // HyperLink and LinkName are inserted encoded. rel="nofollow" is
                    // fixed on every link.
                    s.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(item.HyperLink), HttpUtility.HtmlEncode(item.LinkName)));
                }
            }
            // With no active links the result is an empty string.
            return s.ToString();
        }
        #endregion
        #endregion
        #endregion
    }
}
