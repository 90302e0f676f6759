/*
 * Builds the HTML fragments and single values for a game-download page. Page_Load first runs a
 * host check and a site on/off switch, either of which can end the response. When the query string
 * carries a positive Gamesid, it copies that id into the hidden gamesid input and adds one to the
 * game's GameMood counter. The public string methods each do their own reads through the
 * data-access singletons and return markup or a plain value, or an empty string when there is
 * nothing to show. Nothing is shared between them except Gamesid, which is parsed from the request
 * again on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using com.DAL.Base;
using dal.noodles;
using Model.noodles;
using com.Utility;
using System.Text;

namespace noodles.APP
{
    public partial class index :Page
    {
        #region Global Variable Part
        /// <summary>
        /// Backing field for Gamesid. The getter overwrites it on every read, so it only ever holds
        /// the value parsed most recently.
        /// </summary>
        private int _Gamesid;
        /// <summary>
        /// Game id for this request, read from the Gamesid query-string key. Page_Load and the
        /// detail methods test it with &gt; 0, so 0 stands for "no game selected" and makes those
        /// methods return an empty string.
        /// </summary>
        public int Gamesid
        {
            // A value assigned through this setter lasts only until the next read. The getter
            // replaces _Gamesid from the query string before it returns.
            set { _Gamesid = value; }
            get
            {
                // The try/catch turns every parse problem into 0, so a broken id in the URL never
                // raises an exception out of this property.
                try
                {
                    // A missing key gives 0. A present key goes through int.Parse, so "12" gives
                    // 12, while "abc", an empty value or a number beyond int range throws and
                    // lands in the catch. "-5" parses to -5, which every > 0 check treats the same
                    // as no game.
                    _Gamesid = Request.QueryString["Gamesid"] == null ? 0 : int.Parse(Request.QueryString["Gamesid"]);
                }
                catch
                {
                    // A bad id falls back to 0, so the page renders as if no game were selected
                    // rather than failing.
                    _Gamesid = 0;
                }

                // Each access repeats the lookup and the parse. A method that reads Gamesid twice
                // parses the query string twice.
                return _Gamesid;
            }
        }
        #endregion

        #region  static method part

        /// <summary>
        /// Order matters here. The host check and the site switch run before the view counter, and
        /// either can call Response.End, which stops the request. A blocked host or a closed site
        /// therefore never updates GameMood.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs first, so a host that takes the response-ending branch sees only the text from
            // api.doname() and nothing else from this page.
            checkdomain();
            // Runs second. When the site switch is on, the closing message replaces the whole
            // page.
            SiteKg();
            // Only a positive id fills the hidden field and bumps the counter. Requests without
            // Gamesid skip straight to rendering the list parts.
            if (Gamesid > 0)
            {
                // Copies the id into the hidden gamesid input declared in the designer partial, so
                // script on the rendered page can read which game is being shown.
                gamesid.Value = Gamesid.ToString();
                // Loads the full game row through a parameterised id filter. The whole model is
                // then changed and written back.
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel(String.Format("GameId=@GameId"), new List<dbParam>() 
                   {
                       new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                   });
                // GameMood is the column GameListMood orders by, so each load of a game's page
                // raises that game's place in that list. There is no IsPostBack test, so postbacks
                // count as well. Example: a stored 41 becomes 42 after this request.
                gameModel.GameMood = gameModel.GameMood + 1;
                // Writes the entire model read above back through the data layer, so every column
                // keeps the value it had at the read.
                GameforDal.m_WebGameforDal.Update(gameModel);
            }
        }

        /// <summary>
        /// 检查域名授权
        /// </summary>
        private void checkdomain()
        {
            // Only the host name is compared. The port, path and query do not take part, so any
            // URL on the same host gives the same result.
            string uri = Request.Url.Host;
            // The list of hosts is a comma-separated string from the utility class. Split(',')
            // keeps surrounding spaces, so an entry written as ", name" holds a leading space and
            // is compared with it.
            string domain = com.Utility.api.dommain();
            string[] checkurl = domain.Split(',');
            // Array.IndexOf returns -1 when the host is absent and its zero-based position
            // otherwise. The test < 1 returns for -1 and for 0, so a host missing from the list or
            // listed first continues. A host found at position 1 or later takes the else branch.
            // Example: list "a,b" with host "b" gives 1, so the response ends.
            if (Array.IndexOf(checkurl, uri) < 1)
            {
                return;
            }
            else
            {
                // Writes whatever api.doname() returns and ends the response. The rest of
                // Page_Load and all rendering stop here.
                Response.Write(com.Utility.api.doname());
                Response.End();
            }
        }


        /// <summary>
        /// 网站开关
        /// </summary>
        private void SiteKg()
        {
            // Site configuration is always the row with WebId 1. The same parameterised lookup
            // recurs in most list methods, and each method does its own read.
            Configfor model = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                new dbParam() { ParamName = "@WebId", ParamValue = 1 },
            });
            // Only the exact value 1 closes the site. Any other value, including 0, lets the
            // request continue.
            if (model.WebSiteswitch == 1)
            {
                // The closing text comes from WebSiteswitchName. The ?? "" means a null message
                // writes nothing but still ends the response, giving an empty page.
                Response.Write(model.WebSiteswitchName ?? "");
                Response.End();
            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// 栏目ID列表，只保留数字和逗号
        /// </summary>
        private static string ClassIdList(string para)
        {
            // Null config text yields an empty string instead of throwing when the loop enumerates
            // it.
            if (para == null)
            {
                return "";
            }
            StringBuilder ids = new StringBuilder();
            // Walks the input character by character and keeps the survivors in their original
            // order.
            foreach (char ch in para)
            {
                // Keeps only ASCII digits and commas and drops everything else, spaces included.
                // Example: "3, 5;7a" becomes "3,57", because removing the semicolon joins 5 and 7.
                // The result is pasted into "GameCateId in(...)" by the list methods, so only
                // these characters ever reach that filter text.
                if ((ch >= '0' && ch <= '9') || ch == ',')
                {
                    ids.Append(ch);
                }
            }
            return ids.ToString();
        }


        /// <summary>
        /// Builds navigation links from the rows of GameCategoryforDal.GetAppList(pid). Column 0
        /// becomes the Classid query value for GameList.aspx and column 1 the link text, both
        /// inserted exactly as they come from the row. An empty table gives an empty string.
        /// </summary>
        public string GameMainCateName(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // The meaning of the columns is fixed by the query inside GetAppList. Changing its
            // column order there would swap ids and names in these links.
            var table = GameCategoryforDal.GetAppList(pid);
            if (table.Rows.Count > 0)
            {
                // One anchor per row, in the order the table returns them. There is no separator
                // between anchors beyond what the CSS class provides.
                for (int c = 0; c < table.Rows.Count; c++)
                {
                    htmls.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"sub-nav-item\">{1}</a>",
                         table.Rows[c][0].ToString(), table.Rows[c][1].ToString()));

                }
            }
            return htmls.ToString();
        }

        /// <summary>
        /// One list item per row of GameforDal.GetAppList(pid). Each item links back to this page
        /// with Gamesid set to column 0, so opening it runs Page_Load's counter for that game.
        /// Column 1 fills the title, the alt text and the caption, and column 2 is the 80×80 icon
        /// source.
        /// </summary>
        public string GameTopName(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();


            // This is the game-side GetAppList, a different call from the category-side one used
            // in GameMainCateName.
            var table = GameforDal.GetAppList(pid);
            if (table.Rows.Count > 0)
            {
                for (int c = 0; c < table.Rows.Count; c++)
                {
                    // The verbatim string needs doubled quotes for each literal quote mark.
                    // Placeholder {1} appears three times, so one value feeds title, alt and
                    // caption.
                    htmls.Append(string.Format(@"<li class=""item"">
                            <a href=""./index.aspx?Gamesid={0}"" target=""_blank"" title=""{1}"">
                                <div class=""img"">
                                    <img src=""{2}"" alt=""{1}"" width=""80"" height=""80"">
                                </div>
                                <p class=""ellipsis"">{1}</p>
                            </a>
                        </li>", table.Rows[c][0].ToString(), table.Rows[c][1].ToString(), table.Rows[c][2].ToString()));

                }
            }
            return htmls.ToString();
        }

        /// <summary>
        /// Carousel slides built from GameforDal.GetAppLists(pid), a separate query from GetAppList
        /// despite the similar name. Columns 0 to 3 map to id, name, image and caption. The caption
        /// sits on a band over the bottom of the 580×287 image.
        /// </summary>
        public string GameLunbo(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();


            // The table must supply at least four columns, because the format below reads index 3.
            // Each row becomes one slide, in table order.
            var table = GameforDal.GetAppLists(pid);
            if (table.Rows.Count > 0)
            {
                for (int c = 0; c < table.Rows.Count; c++)
                {
                    // The title block has a negative top margin equal to its own 46px height,
                    // which lifts it over the image's bottom edge. Inside it, a black cover at 34%
                    // opacity (z-index 1) sits under the text (z-index 2). Both the filter and the
                    // opacity declarations are set for that cover.
                    htmls.Append(string.Format(@"<li class=""item"">
                                <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"">
                                    <img src=""{2}"" width=""580"" height=""287"" alt=""{1}"">
                                    <div class=""title"" style=""margin-top: -46px;height: 46px;line-height: 46px;font-size: 18px;color: #fff;position: relative;"">
                                        <p class=""txt"" style=""position: relative;z-index: 2;padding-left: 20px;"">{3}</p>
                                        <div class=""cover"" style=""background: #000;filter: alpha(opacity=34);opacity: .34;width: 100%;height:100% ;position: absolute;left: 0;top: 0;z-index: 1;""></div>
                                    </div>
                                </a>
                            </li>",
                            table.Rows[c][0].ToString(), table.Rows[c][1].ToString(), table.Rows[c][2].ToString(), table.Rows[c][3].ToString()

                        ));

                }
            }
            return htmls.ToString();
        }

        /// <summary>
        /// Emits one empty dot item per row of GetLunboTmb(pid). The number of dots follows the
        /// number of rows, and the J_slide_tmb class marks each dot as a thumbnail for the slider
        /// script.
        /// </summary>
        public string GameLunboTmb(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();


            var table = GameforDal.GetLunboTmb(pid);
            if (table.Rows.Count > 0)
            {
                for (int c = 0; c < table.Rows.Count; c++)
                {
                    htmls.Append(string.Format(@"<li class=""item J_slide_tmb""><div class=""cir""></div></li>", table.Rows[c][0].ToString(), table.Rows[c][1].ToString(), table.Rows[c][2].ToString(), table.Rows[c][3].ToString()
                        ));

                }
            }
            return htmls.ToString();
        }

        /// <summary>
        /// Tab headers for a ranking area, one li per row of
        /// GameCategoryforDal.GetAppListRank(pid), showing only column 0 followed by the arrow
        /// icon.
        /// </summary>
        public string GameListRank(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();


            var table = GameCategoryforDal.GetAppListRank(pid);
            if (table.Rows.Count > 0)
            {
                for (int c = 0; c < table.Rows.Count; c++)
                {
                    htmls.Append(string.Format(@"<li class=""tab-item"">{0}<i class=""bot-arrow ui-bg""></i></li>",
                       table.Rows[c][0].ToString()));

                }
            }
            return htmls.ToString();
        }


        /// <summary>
        /// Up to twelve game cards (page size 12, page 1) from the categories listed in config
        /// WebAppClassPara, limited to GameStatus=1 and ordered by GameMood, the counter Page_Load
        /// raises. Each card costs one extra category query for its name, so a full list takes up
        /// to 14 queries including the config read.
        /// </summary>
        public string GameListMood()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Only WebAppClassPara is used from this row. It is passed through ClassIdList before
            // it goes into the filter.
            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });

            // The category filter is spliced into the where text as a literal after ClassIdList
            // has reduced it to digits and commas. The remaining arguments pass the row count,
            // page, direction flag, the column list to fetch, and the column to order by.
            List<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
              String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameMood", "GameMood");
            // Items are appended in the order GetList returns them, and that order is the ranking
            // the page shows.
            foreach (Gamefor item in games)
            {
                // The card description is GameCtt with HTML removed by FilterHTML, cut at 150
                // characters with "..." appended. Example: 200 characters of plain text become the
                // first 150 plus "...", 153 characters in all. Text of 150 characters or fewer is
                // kept whole.
                string pl = item.GameCtt.FilterHTML().Length > 150 ? item.GameCtt.FilterHTML().Substring(0, 150) + "..." : item.GameCtt.FilterHTML();

                // Placeholders: {0} is the id for the link, {1} the name for alt and title, and
                // {2} GameSimple as the visible heading. {3} is the image for both src and the
                // lazy-load data-original, {4} the category name, {5} GameFen followed by 分, and
                // {6} the trimmed description.
                htmls.Append(string.Format(@" <li class=""a-item"">
                                    <img class=""fl lazy"" data-original=""{3}"" width=""80"" height=""80"" alt=""{1} "" src=""{3}"" style=""display: block;"">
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
                                </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameFen, pl));

            }


            return htmls.ToString();
        }

        public string GameList(int pid)
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // The 12 newest active games of category pid.
            IEnumerable<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
              String.Format(@"GameStatus=1 and GameCateId=@GameCateId"), 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameTime", "GameTime", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = pid } }).Where(c=>c.GameCateId.Equals(pid));
            // games is a lazy IEnumerable, so the Where predicate runs as this loop enumerates. It
            // keeps only items whose GameCateId equals pid, matching the same condition the query
            // already sent.
            foreach (Gamefor item in games)
            {
                // Same 150-character cut of the HTML-stripped text as in GameListMood.
                string pl = item.GameCtt.FilterHTML().Length > 150 ? item.GameCtt.FilterHTML().Substring(0, 150) + "..." : item.GameCtt.FilterHTML();

                // Each card still does its own category lookup even though every item shares pid,
                // so twelve cards cost twelve identical category reads.
                htmls.Append(string.Format(@"<li class=""a-item"">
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
                                            </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameFen, pl));

            }


            return htmls.ToString();
        }



        /// <summary>
        /// Builds an eight-place ranking by GameDowns by requesting pages 1 to 8 with a page size
        /// of 1. The call for page n yields at most the nth row in that ordering. A set of
        /// categories with fewer games just produces fewer items. A full list takes up to 17
        /// queries: one config read, eight list reads and eight category reads.
        /// </summary>
        public string GameDowns()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Read once and reused for all eight filters below, each of which calls ClassIdList
            // again on the same text.
            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });

            // Page size 1, page 1, giving the first entry of the ordering. Only this item carries
            // the "on" class and the "top" badge.
            var game1 = GameforDal.m_WebGameforDal.GetList(
            String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game1)
            {


                // {4} shows the category name before a slash. {5} inserts GameGrade into the CSS
                // class star-{5}, so a grade of 4 gives "star-4", and the stars drawn depend on
                // that class name.
                htmls.Append(string.Format(@"<li class=""rank-item on"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));

            }

            // Page 2 of size 1 is the second entry. Its badge class is "second", and the item
            // lacks the "on" class.
            var game2 = GameforDal.m_WebGameforDal.GetList(
         String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 2, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game2)
            {
                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                              item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));

            }

            // Page 3 is the third entry, with badge class "third".
            var game3 = GameforDal.m_WebGameforDal.GetList(
         String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 3, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game3)
            {
                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                 item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }


            // Page 4. From this rank on, the badge span has no colour class, only the number.
            var game4 = GameforDal.m_WebGameforDal.GetList(
       String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 4, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game4)
            {

                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 5. Same markup as rank 4 except the number shown.
            var game5 = GameforDal.m_WebGameforDal.GetList(
     String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 5, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game5)
            {

                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                                       item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 6, same pattern.
            var game6 = GameforDal.m_WebGameforDal.GetList(
        String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 6, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game6)
            {

                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 7, same pattern.
            var game7 = GameforDal.m_WebGameforDal.GetList(
   String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 7, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game7)
            {

                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 8, the last rank this method builds.
            var game8 = GameforDal.m_WebGameforDal.GetList(
String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 8, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor item in game8)
            {

                htmls.Append(string.Format(@"<li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }


            // Up to eight li elements in rank order, with no enclosing list tag. The caller's
            // markup supplies the ul.
            return htmls.ToString();
        }


        /// <summary>
        /// Up to twelve cards from the config categories ordered by GameTime. Unlike GameList, it
        /// is not tied to one pid and filters through the config list instead of a bound parameter.
        /// </summary>
        public string GameNew()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            // Reads WebAppClassPara from the WebId 1 row, the same source GameListMood uses.
            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });
            List<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
              String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 12, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt,GameTime", "GameTime");
            foreach (Gamefor item in games)
            {

                // Same 150-character cut with "..." as the other card lists.
                string pl = item.GameCtt.FilterHTML().Length > 150 ? item.GameCtt.FilterHTML().Substring(0, 150) + "..." : item.GameCtt.FilterHTML();

                // Same placeholder mapping as GameListMood's card. Only some whitespace and the
                // style attribute position differ.
                htmls.Append(string.Format(@"<li class=""a-item"">
                                    <img class=""fl lazy"" data-original=""{3}"" width=""80"" height=""80"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                    <div class=""a-info"">
                                        <h4 class=""a-name ellipsis"">{2}</h4>
                                        <p class=""a-tag ellipsis"">{4}</p>
                                        <p class=""a-grade"">{5}分</p>
                                    </div>
                                    <a href=""./index.aspx?Gamesid={0}"" target=""_blank"" title=""{1}"" class=""a-cover"">
                                        <h4 class=""cover-name ellipsis"">{2}</h4>
                                        <p class=""cover-desc"">{6}</p>
                                        <span class=""cover-btn"">立即下载</span>
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameFen, pl));

            }
            return htmls.ToString();
        }



        /// <summary>
        /// Same eight-page ranking scheme as GameDowns, but fetched and ordered by GameZan. The
        /// markup is identical, including the category name and the star-{grade} class. It also
        /// costs up to 17 queries for a full list.
        /// </summary>
        public string GameZanRank()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });
            // Page 1 of size 1, ordered by GameZan. This is the only item that gets the "on" class
            // and the "top" badge.
            var game1 = GameforDal.m_WebGameforDal.GetList(
            String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 1, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game1)
            {


                // {5} is GameGrade, not GameZan, so the stars show the grade even though the order
                // comes from GameZan.
                htmls.Append(string.Format(@" <li class=""rank-item on"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));

            }

            // Page 2, badge "second".
            var game2 = GameforDal.m_WebGameforDal.GetList(
         String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 2, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game2)
            {
                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }


            // Page 3, badge "third".
            var game3 = GameforDal.m_WebGameforDal.GetList(
         String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 3, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game3)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }


            // Page 4. The badge has no colour class from here on.
            var game4 = GameforDal.m_WebGameforDal.GetList(
       String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 4, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game4)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 5.
            var game5 = GameforDal.m_WebGameforDal.GetList(
     String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 5, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game5)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
                                       item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 6.
            var game6 = GameforDal.m_WebGameforDal.GetList(
        String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 6, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game6)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 7.
            var game7 = GameforDal.m_WebGameforDal.GetList(
   String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 7, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game7)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }

            // Page 8, the last rank built.
            var game8 = GameforDal.m_WebGameforDal.GetList(
String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 8, true, "GameId,GameName,GameSimple,GameImg,GameCateId,GameGrade,GameZan", "GameZan");
            foreach (Gamefor item in game8)
            {

                htmls.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                        </a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{3}"" width=""66"" height=""66"" alt=""{1}"" src=""{3}"" style=""display: block;"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{4}/</span>
                                                <span class=""g-star sty-2 star-{5}""></span>
                                            </p>
                                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>",
               item.GameId, item.GameName, item.GameSimple, item.GameImg, GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =item.GameCateId }
                                     }).GameCateName, item.GameGrade));


            }


            // The eight items concatenated in rank order.
            return htmls.ToString();
        }


        /// <summary>
        /// 详情接口
        /// </summary>
        /// <returns></returns>
        public string GameId()
        {
            // Returns GameId as stored in the loaded row, not the raw query value. A zero or
            // unparseable Gamesid returns an empty string without touching the database.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                // Each detail method below repeats this same lookup. A page that calls many of
                // them fetches the same game row once per call.
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                // Formatting with "{0}" renders the int with default culture formatting, for
                // example 15 as "15".
                htmls.Append(string.Format(@"{0}", gameModel.GameId));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 游戏栏目ID
        /// </summary>
        /// <returns></returns>
        public string GameGoryId()
        {
            // Returns the game's category id as text, or an empty string when Gamesid is not
            // positive.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameCateId));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 游戏栏目名称
        /// </summary>
        /// <returns></returns>
        public string GameGoryName()
        {
            // Needs two reads: the game row for its GameCateId, then that category row for
            // GameCateName.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                // The category lookup is keyed on the game's stored GameCateId, so the name
                // follows whatever category the game is assigned to in the database.
                htmls.Append(string.Format(@"{0}", GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@GameCateId", ParamValue =gameModel.GameCateId }
                                     }).GameCateName));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 游戏名称
        /// </summary>
        /// <returns></returns>
        public string GameName()
        {
            // Returns the stored GameName unencoded, ready for direct insertion into the page.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameName));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 简介
        /// </summary>
        /// <returns></returns>
        public string GameSimple()
        {
            // Returns GameSimple for the game, the same field the lists show as the visible
            // heading.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameSimple));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 海报图
        /// </summary>
        /// <returns></returns>
        public string GamePic()
        {
            // Returns GameImg, the same image field the list cards use for their icons.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameImg));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// 点赞
        /// </summary>
        /// <returns></returns>
        public string GameZan()
        {
            // Returns the GameZan count that GameZanRank orders by.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameZan));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 差评
        /// </summary>
        /// <returns></returns>
        public string GameCai()
        {
            // Returns the GameCai count that GameReviewNO orders by.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameCai));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 安卓下载
        /// </summary>
        /// <returns></returns>
        public string GameAndroid()
        {
            // Returns GameLink, which GameDown presents as the Android download.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameLink));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// ios下载
        /// </summary>
        /// <returns></returns>
        public string GameIos()
        {
            // Returns GameLinks, which GameDown presents as the Apple download.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameLinks));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// 游戏下载按钮
        /// </summary>
        /// <returns></returns>
        public string GameDown()
        {
            // Builds the two download buttons. The config row decides whether downloads are
            // offered at all, and each link field decides whether its button is live or a
            // placeholder.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });
                // The WebId 1 row supplies WebGameStatis and the two placeholder texts WebGameNone
                // and WebGameNotes.
                Configfor model = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                new dbParam() { ParamName = "@WebId", ParamValue = 1 },
            });
                // Only WebGameStatis equal to 0 produces per-link buttons. Any other value shows
                // both buttons inert, labelled with WebGameNotes.
                if (model.WebGameStatis == 0)
                {
                    // The test compares with "" only. An empty string selects the placeholder,
                    // while a null GameLink takes the link branch and yields an empty href.
                    if (gameModel.GameLink == "")
                    {
                        // href="javascript:;" makes the button do nothing when clicked. It is
                        // labelled with WebGameNone, and its QR image has no alt text.
                        htmls.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-1""  rel=""nofollow"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-img""  alt="""">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-1""></i>
                            <span class=""name"">{0}</span>
                        </a>", model.WebGameNone));
                    }
                    else
                    {
                        // A live Android link opens in a new tab and runs the page's dows_ok()
                        // handler on click. {1} puts the game name in the QR image alt.
                        htmls.Append(string.Format(@"<a href=""{0}"" class=""btn btn-1"" target=""_blank"" rel=""nofollow""  onclick=""dows_ok()"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-img""  alt=""{1}"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-1""></i>
                            <span class=""name"">安卓版下载</span>
                        </a>", gameModel.GameLink, gameModel.GameName));
                    }


                    // The same empty-string rule as above, applied to GameLinks for the Apple
                    // button.
                    if (gameModel.GameLinks == "")
                    {
                        // An inert Apple button labelled with WebGameNone. The QR image carries an
                        // inline margin that the Android one lacks.
                        htmls.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-2"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-imgs""  alt="""" style=""margin: 17px 0 4px 28px;display: block;"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-2""></i>
                            <span class=""name"">{0}</span>
                        </a>", model.WebGameNone));
                    }
                    else
                    {
                        // A live Apple link. It runs dows_ok() on click like the Android button
                        // but has no rel="nofollow".
                        htmls.Append(string.Format(@"<a href=""{0}"" target=""_blank"" class=""btn btn-2""  onclick=""dows_ok()"">
                            <div class=""qrcode"">
                                <i class=""ico ico-5""></i>
                                <div class=""qrc"">
                                    <img class=""qrc-imgs""  alt=""{1}"" style=""margin: 17px 0 4px 28px;display: block;"">
                                    <p class=""txt"">手机扫描下载</p>
                                </div>
                            </div>
                            <i class=""ico ico-2""></i>
                            <span class=""name"">苹果版下载</span>
                        </a>", gameModel.GameLinks, gameModel.GameName));
                    }
 
                }
                else
                {
                    // Both buttons are emitted in one string, and {0} (WebGameNotes) appears
                    // twice, so both show the same notice. Neither link field is consulted in this
                    // branch.
                    htmls.Append(string.Format(@"<a href=""javascript:;"" class=""btn btn-1"" target=""_blank"" rel=""nofollow"">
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
                        </a>", model.WebGameNotes));
                }
                

            }

            return htmls.ToString();
        }

        /// <summary>
        /// 游戏版本号
        /// </summary>
        /// <returns></returns>
        public string GameVersion()
        {
            // Returns GameVersion as stored, or an empty string when Gamesid is not positive.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameVersion));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// 更新时间
        /// </summary>
        /// <returns></returns>
        public string GameUpdateTime()
        {
            // Returns the game's GameTime as a date only, with the time of day dropped.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                // "yyyy-MM-dd" gives a four-digit year, then a two-digit month and day joined by
                // dashes, zero-padded, for example 2020-07-04.
                htmls.Append(string.Format(@"{0}", gameModel.GameTime.ToString("yyyy-MM-dd")));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 游戏大小
        /// </summary>
        /// <returns></returns>
        public string GameBig()
        {
            // Returns GameBig as stored, with no unit added here.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameBig));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// GameLang holds a language id. The method needs a second read, of the language table, to
        /// return the LanguageName.
        /// </summary>
        public string GameLang()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                // The lookup is keyed on LanguageId, so the name follows the language row the game
                // points to.
                htmls.Append(string.Format(@"{0}", LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() 
                                     {
                                              new dbParam() { ParamName = "@LanguageId", ParamValue =gameModel.GameLang }
                                     }).LanguageName));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// 详情列表
        /// </summary>
        /// <returns></returns>
        public string GameMoodList()
        {
            // Up to nine small tiles from the categories in WebGameClassPara, a different config
            // field from the WebAppClassPara the other lists use. The order comes from GameName
            // with direction flag false, and there is no per-item category lookup, so the method
            // needs only two queries.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });

            // Page size 9, page 1. Fetches only the columns the tile uses plus a few more, with
            // GameName as the ordering column.
            List<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
               String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebGameClassPara) + ") and GameStatus=1"), 9, 1, false, "GameId,GameName,GameSimple,GameImg,GameCateId,GameFen,GameCtt", "GameName");
            foreach (Gamefor item in games)
            {

                // The tile shows the 70×70 image and GameSimple as caption. GameName is used only
                // for title and alt.
                htmls.Append(string.Format(@"<li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1} "" target=""_blank"">
                                        <div class=""img"">
                                            <img width=""70"" height=""70"" src=""{3}"" alt=""{1}"">
                                        </div>
                                        <p class=""txt"">{2} </p>
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg));

            }


            return htmls.ToString();
        }

        /// <summary>
        /// 图片
        /// </summary>
        /// <returns></returns>
        public string GameContentPic()
        {
            // Five screenshot tags from GameImgA to GameImgE, emitted in that fixed order whenever
            // Gamesid is positive, whatever the field values are.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                // Each image is given the same rem width, so the screenshots scale with the root
                // font size.
                htmls.Append(string.Format(@"<img src=""{0}"" style=""width:9.8519rem;"" />
                                      <img src=""{1}"" style=""width:9.8519rem;"" />
                                      <img src=""{2}"" style=""width:9.8519rem;"" />
                                      <img src=""{3}"" style=""width:9.8519rem;"" />
                                      <img src=""{4}"" style=""width:9.8519rem;"" />",
                             gameModel.GameImgA, gameModel.GameImgB, gameModel.GameImgC, gameModel.GameImgD, gameModel.GameImgE));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 详情介绍
        /// </summary>
        /// <returns></returns>
        public string GameContent()
        {
            // Returns GameCtt unchanged. The list methods strip and cut this same field, but the
            // detail body keeps its full HTML.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            if (Gamesid > 0)
            {
                Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

                htmls.Append(string.Format(@"{0}", gameModel.GameCtt));
            }

            return htmls.ToString();
        }

        /// <summary>
        /// 相关推荐游戏
        /// </summary>
        /// <returns></returns>
        public string GameSimilar()
        {
            // Loads the current game to learn its category, then lists up to eight GameStatus=1
            // games from that same category. The filter does not exclude the current id, so the
            // game being viewed can appear among its own recommendations.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                               {
                                   new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                               });

            // The category id is appended to the where text by string concatenation. Only four
            // columns are fetched, and no ordering column is passed.
            List<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
              String.Format(@"GameStatus=1 and GameCateId=" + gameModel.GameCateId), 8, 1, true, "GameId,GameName,GameSimple,GameImg");
            foreach (Gamefor item in games)
            {

                // Same tile shape as GameDownRank: an 80×80 image with GameSimple as caption.
                htmls.Append(string.Format(@" <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}""   title=""{1}"" target=""_blank"">
                                        <img class=""img"" width=""80"" height=""80"" src=""{3}"" alt=""{1}"">
                                        <p class=""ellipsis"">{2}</p>
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple, item.GameImg));
            }
            return htmls.ToString();
        }

        /// <summary>
        /// Eight tiles ordered by GameDowns in a single query (page size 8). GameDowns builds its
        /// ranking with eight separate page-size-1 queries and adds category names and stars.
        /// </summary>
        public string GameDownRank()
        {
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });

            // The same cleaned config-category filter as the other lists. Note the space in "in
            // (", which makes no difference to the SQL.
            List<Gamefor> games = GameforDal.m_WebGameforDal.GetList(
              String.Format(@"GameCateId in (" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 8, 1, true, "GameId,GameName,GameSimple,GameImg,GameDowns", "GameDowns");
            foreach (Gamefor item in games)
            {


                // No rank numbers or category names appear here. Each tile has only the link, the
                // image and the GameSimple caption.
                htmls.Append(string.Format(@"<li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}""   title=""{1}"" target=""_blank"">
                                        <img class=""img"" width=""80"" height=""80"" src=""{3}"" alt=""{1}"">
                                        <p class=""ellipsis"">{2}</p>
                                    </a>
                                </li>",
                             item.GameId, item.GameName, item.GameSimple, item.GameImg));


            }
            return htmls.ToString();
        }


        /// <summary>
        /// 评论数量
        /// </summary>
        /// <returns></returns>
        public string CommentCount()
        {
            // Produces the comment count for the current game from GameCommentforDal.GetComList.
            // It returns an empty string when Gamesid is not positive, the first column of each
            // returned row when there are rows, and "0" when the table is empty.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            //游戏评论
            GameCommentfor gamecomments = GameCommentforDal.m_GameCommentforDal.GetModel("GameId=@GameId", new List<dbParam>() 
                        {
                            new dbParam() { ParamName = "@GameId", ParamValue = Gamesid }
                        });

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });

            if (Gamesid > 0)
            {
                // The data layer's GetComList decides what the count is; this method only copies
                // the table's cells into the output.
                var table = GameCommentforDal.GetComList(Gamesid);
                if (table.Rows.Count > 0)
                {
                    // Every row's first column is appended with no separator, so a single-row
                    // table yields just that value.
                    for (int c = 0; c < table.Rows.Count; c++)
                    {
                        htmls.Append(string.Format(@"{0}",
                            table.Rows[c][0].ToString()
                            ));
                    }

                }
                else
                {
                    // An empty table shows "0" rather than an empty string, so a game with no
                    // comments still displays a number.
                    htmls.Append(string.Format(@"0"));
                }
            }

            return htmls.ToString();

        }


        /// <summary>
        /// 好评排行榜
        /// </summary>
        /// <returns></returns>
        public string GameReviewOK()
        {
            // An eight-place list by GameGrade, using one page-size-1 query per rank like
            // GameDowns. Each item has only a badge and GameSimple, with no image and no category
            // lookup, so a full list takes nine queries.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });
            // Page 1 of the GameGrade ordering, shown with the "top" badge.
            var game1ok = GameforDal.m_WebGameforDal.GetList(
           String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 1, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game1ok)
            {

                // {1} GameName goes into the title attribute, and {2} GameSimple is the visible
                // text after the badge.
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }


            // Page 2, badge "second".
            var game2ok = GameforDal.m_WebGameforDal.GetList(
                 String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 2, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game2ok)
            {

                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }

            // Page 3, badge "third".
            var game3ok = GameforDal.m_WebGameforDal.GetList(
                 String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 3, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game3ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }

            // Page 4. Plain badge from here on.
            var game4ok = GameforDal.m_WebGameforDal.GetList(
               String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 4, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game4ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                    </a>
                                </li>",
                                   item.GameId, item.GameName, item.GameSimple));

            }

            // Page 5.
            var game5ok = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 5, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game5ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                    </a>
                                </li>",
                                  item.GameId, item.GameName, item.GameSimple));

            }

            // Page 6.
            var game6ok = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 6, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game6ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                    </a>
                                </li>",
                                   item.GameId, item.GameName, item.GameSimple));

            }


            // Page 7.
            var game7ok = GameforDal.m_WebGameforDal.GetList(
               String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 7, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game7ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                    </a>
                                </li>",
                                  item.GameId, item.GameName, item.GameSimple));

            }

            // Page 8, the last rank built.
            var game8ok = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 8, true, "GameId,GameName,GameSimple,GameGrade", "GameGrade");
            foreach (Gamefor item in game8ok)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }
            // Up to eight li elements in rank order.
            return htmls.ToString();
        }


        /// <summary>
        /// 差评排行榜
        /// </summary>
        /// <returns></returns>
        public string GameReviewNO()
        {
            // The same nine-query, eight-rank scheme as GameReviewOK, but fetched and ordered by
            // GameCai.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() {
                    new dbParam() { ParamName = "@WebId", ParamValue = 1 },
                });
            // Page 1 of the GameCai ordering, marked "top".
            var game1on = GameforDal.m_WebGameforDal.GetList(
           String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 1, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game1on)
            {

                // Same markup as GameReviewOK. Only the ordering column differs.
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }


            // Page 2, badge "second".
            var game2on = GameforDal.m_WebGameforDal.GetList(
                 String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 2, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game2on)
            {

                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }

            // Page 3, badge "third".
            var game3on = GameforDal.m_WebGameforDal.GetList(
                 String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 3, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game3on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }

            // Page 4, plain badge.
            var game4on = GameforDal.m_WebGameforDal.GetList(
               String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 4, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game4on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {2}
                                    </a>
                                </li>",
                                   item.GameId, item.GameName, item.GameSimple));

            }

            // Page 5.
            var game5on = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 5, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game5on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {2}
                                    </a>
                                </li>",
                                  item.GameId, item.GameName, item.GameSimple));

            }

            // Page 6.
            var game6on = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 6, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game6on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {2}
                                    </a>
                                </li>",
                                   item.GameId, item.GameName, item.GameSimple));

            }


            // Page 7.
            var game7on = GameforDal.m_WebGameforDal.GetList(
               String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 7, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game7on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {2}
                                    </a>
                                </li>",
                                  item.GameId, item.GameName, item.GameSimple));

            }

            // Page 8.
            var game8on = GameforDal.m_WebGameforDal.GetList(
                String.Format(@"GameCateId in(" + ClassIdList(configmodel.WebAppClassPara) + ") and GameStatus=1"), 1, 8, true, "GameId,GameName,GameSimple,GameCai", "GameCai");
            foreach (Gamefor item in game8on)
            {
                htmls.Append(string.Format(@"
                                <li class=""item"">
                                    <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""name"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {2}
                                    </a>
                                </li>",
                               item.GameId, item.GameName, item.GameSimple));

            }
            // Up to eight li elements in rank order.
            return htmls.ToString();
        }

        /// <summary>
        /// 网站标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            // Reads the site title. It uses a GetList over all config rows with page size 1 rather
            // than the WebId 1 lookup used elsewhere, so it returns the field from whichever row
            // that call yields first. An empty config table gives an empty string.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // "1=1" places no restriction. Only the WebTitle column is requested, so other fields
            // of the returned model are not loaded.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebTitle");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebTitle));
            }

            return htmls.ToString();
        }



        /// <summary>
        /// 网站关键词
        /// </summary>
        /// <returns></returns>
        public string Word()
        {
            // The same first-row config read as Title, returning WebWord.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Page size 1 and page 1, so the loop below runs at most once.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebWord");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebWord));
            }

            return htmls.ToString();
        }


        /// <summary>
        /// 网站描述
        /// </summary>
        /// <returns></returns>
        public string Descr()
        {
            // The same first-row config read, returning WebDuce.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Only WebDuce is fetched.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebDuce");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebDuce));
            }

            return htmls.ToString();
        }



        /// <summary>
        /// 网站图标
        /// </summary>
        /// <returns></returns>
        public string WebIco()
        {
            // The same first-row config read, returning WebIco as stored.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Only WebIco is fetched.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebIco");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebIco));
            }

            return htmls.ToString();
        }



        /// <summary>
        /// 客服QQ
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            // The same first-row config read, returning WebQQ.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Only WebQQ is fetched.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebQQ");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebQQ));
            }

            return htmls.ToString();
        }



        /// <summary>
        /// 底部
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            // The same first-row config read, returning WebFooter inserted as is, so any markup
            // stored there renders as HTML.
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();

            // Only WebFooter is fetched.
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList(
                String.Format(@"1=1"), 1, 1, true, "WebFooter");
            foreach (Configfor item in configs)
            {
                htmls.Append(string.Format(@"{0}", item.WebFooter));
            }

            return htmls.ToString();
        }



        /// <summary>
        /// 友情链接
        /// </summary>
        /// <returns></returns>
        public string Link()
        {


            // Loads up to 10000 link rows in one page, ordered by LinkTime with direction flag
            // false. Status is fetched so that inactive rows can be skipped in memory below,
            // rather than excluded in the where text.
            List<Linkfor> links = LinkforDal.m_LinkforDal.GetList(
                String.Format(@"1=1"), 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            System.Text.StringBuilder htmls = new System.Text.StringBuilder();
            foreach (Linkfor item in links)
            {
                // Only Status equal to 1 is shown. Any other value, 0 included, hides the link.
                if (item.Status == 1)
                {
                    // The href is attribute-encoded and the text HTML-encoded with HttpUtility, so
                    // quotes or angle brackets in stored links and names are escaped in the
                    // output.
                    htmls.Append(string.Format(@" <a href=""{0}"" target=""_blank"" class=""link-item"" rel=""nofollow"">{1}</a>", HttpUtility.HtmlAttributeEncode(item.HyperLink), HttpUtility.HtmlEncode(item.LinkName)));
                }
            }
            // The anchors are concatenated in LinkTime order, each starting with a space.
            return htmls.ToString();
        }


        #endregion
    }
}
