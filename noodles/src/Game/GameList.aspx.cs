/*
 * Serves a game listing page. Each request first passes two gates that can write their own text
 * and end the response: a host check against a comma-separated list, then a site switch read from
 * the config row with WebId 1. The public string methods each query the data layer on every call
 * and return an HTML or text fragment built in a StringBuilder. Category links come from the id
 * list in that config row's WebGameClassPara, cleaned by SafeIdList. The selected category comes
 * from the Classid query value, which is re-read from the request each time it is used.
 */
using com.DAL.Base;
using com.Utility;
using dal.noodles;
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;


namespace noodles.Game
{
    public partial class GameList : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field for Classid; every read of the property overwrites it from the query
        /// string, so it holds only the most recently parsed value.
        /// </summary>
        private int _Classid;
        /// <summary>
        /// Category id from the Classid query value, with 0 meaning none or unreadable. A value
        /// assigned through the setter lasts only until the next read, because every read parses
        /// the query string again.
        /// </summary>
        public int Classid
        {
            get
            {
                try
                {
                    // A missing key gives 0 without parsing. int.Parse throws on text such as
                    // "abc" and on values beyond int range such as "99999999999"; the catch below
                    // turns either into 0. "-5" parses to -5, which the callers' > 0 checks treat
                    // the same as no selection.
                    _Classid = Request.QueryString["Classid"] == null ? 0 : int.Parse(Request.QueryString["Classid"]);
                }
                catch
                {
                    // Any exception from parsing lands here, so a malformed query value yields 0
                    // rather than an error page.
                    _Classid = 0;
                }

                return _Classid;
            }
            set { _Classid = value; }
        }
        /// <summary>
        /// In classic ASP.NET, Response.End aborts the rest of the request. So when checkdomain
        /// ends the response, SiteKg does not run, and when either one ends it, none of the page's
        /// fragment methods are reached.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            checkdomain();
            // Runs second, so a host match takes priority over the site-switch message.
            SiteKg();


        }
        /// <summary>
        /// Compares the request's host name with the comma-separated list returned by
        /// api.dommain(). When the index check passes, api.doname()'s text replaces the whole page.
        /// </summary>
        private void checkdomain()
        {
            string host = Request.Url.Host;
            string domin = api.dommain();
            // The split does not trim, so a list written as "a.com, b.com" yields " b.com", which
            // never equals a host. Array.IndexOf compares strings exactly, including case.
            string[] strArr = domin.Split(',');
            if (Array.IndexOf(strArr, host) > 0)
            {
                Response.Write(api.doname());
                // Stops processing here, so SiteKg and every fragment method are skipped for this
                // request.
                Response.End();
            }
        }
        /// <summary>
        /// Reads the config row with WebId 1. When WebSiteswitch is 1, it answers with
        /// WebSiteswitchName alone and ends the response; any other value lets the page render
        /// normally.
        /// </summary>
        private void SiteKg()
        {
            // Same WebId 1 row the category methods read; it is loaded fresh on every request
            // rather than cached.
            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });

            if (configmodel.WebSiteswitch == 1)
            {
                // The ?? writes an empty body when the name is null; the response still ends on
                // the next line.
                Response.Write(configmodel.WebSiteswitchName ?? "");
                Response.End();
            }

        }

        /// <summary>
        /// Reduces a comma-separated id list to the entries that parse as int; the callers splice
        /// the result into an IN (...) clause. Example: " 3, 5,abc, ,7" splits into " 3", " 5",
        /// "abc", " ", "7". Trimming and TryParse then drop "abc" and the blank, giving "3,5,7".
        /// Kept entries are the trimmed original text, not the parsed number, so "007" stays "007".
        /// Null, empty or all-invalid input returns an empty string.
        /// </summary>
        private static string SafeIdList(string ids)
        {
            return string.Join(",", (ids ?? "").Split(',').Select(s => s.Trim()).Where(s => { int id; return int.TryParse(s, out id); }));
        }


        /// <summary>
        /// Builds the sub-navigation: one link per category whose id appears in the config's
        /// WebGameClassPara, each pointing back to this page with that id as Classid. CateGoryLists
        /// and CateGoryList repeat the same two queries; only the CSS class and, in CateGoryList,
        /// the current-category marker differ.
        /// </summary>
        public string GameMainCateName()
        {

            StringBuilder sb = new StringBuilder();

            // Config row WebId 1 supplies WebGameClassPara, the comma-separated list of category
            // ids to show.
            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });




            // The id list goes into the SQL text itself, not into a parameter, which is why it
            // passes through SafeIdList first. The arguments 10, 1 and false are the same in all
            // three category methods.
            List<GameCategoryfor> GameCategory = GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + SafeIdList(configmodel.WebGameClassPara) + ")", 10, 1, false);

            foreach (GameCategoryfor category in GameCategory)
            {

                // Links appear in the order of the returned list, each carrying the category's own
                // id in the Classid query value.
                sb.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"sub-nav-item\">{1}</a>", category.GameCateId, category.GameCateName));


            }

            return sb.ToString();
        }
        /// <summary>
        /// Returns the selected category's id as text, or an empty string when Classid is 0 or
        /// negative. The id written out is read from the fetched row rather than copied from
        /// Classid.
        /// </summary>
        public string classid()
        {

            StringBuilder sb = new StringBuilder();





            // Classid is read here and again below; each read re-parses the query string, which
            // gives the same value within one request.
            if (Classid > 0)
            {


                // The id goes in as a dbParam, so the query value never becomes part of the SQL
                // text.
                GameCategoryfor category = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = Classid } });

                sb.Append(string.Format("{0}", category.GameCateId));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same lookup as classid(), but returns the category's GameCateName instead of its id;
        /// empty when Classid is not positive.
        /// </summary>
        public string ClassName()
        {

            StringBuilder sb = new StringBuilder();





            if (Classid > 0)
            {


                GameCategoryfor category = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = Classid } });

                sb.Append(string.Format("{0}", category.GameCateName));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same category set and order as GameMainCateName, rendered with the tag-link class and
        /// with no current-category marker.
        /// </summary>
        public string CateGoryLists()
        {
            StringBuilder sb = new StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });


            List<GameCategoryfor> GameCategory = GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + SafeIdList(configmodel.WebGameClassPara) + ")", 10, 1, false);

            foreach (GameCategoryfor category in GameCategory)
            {

                sb.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", category.GameCateId, category.GameCateName));


            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders eight ranked list items from games with GameStatus 1. The eight blocks below
        /// differ only in the third GetList argument (1 through 8) and in the rank number and
        /// classes in the markup: position 1 gets "on" and "top", 2 gets "second", 3 gets "third",
        /// and 4 to 8 get none. A block whose list comes back empty adds nothing, and the remaining
        /// positions keep their fixed numbers.
        /// </summary>
        public string GameViewList()
        {

            StringBuilder sb = new StringBuilder();

            // Requests the columns the template and the category lookup read, with GameMood both
            // selected and passed as the final argument; GameMood itself is never written into the
            // markup.
            List<Gamefor> GameviewBase = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 1, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in GameviewBase)
            {

                // One extra query per game to fetch its category name for the {3} slot, keyed by
                // the game's GameCateId.
                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                // Repeats the status condition already in the GameStatus=1 filter; a row with any
                // other status would leave this rank position empty.
                if (model.GameStatus == 1)
                {
                    // Placeholders: {0} is GameId in both index.aspx links; {1} is GameName as
                    // link text, title and image alt; {2} is GameImg as both data-original and
                    // src; {3} is the category name; {4} is GameGrade in the star class, so a
                    // grade of 4 yields "star-4".
                    sb.Append(string.Format(" <li class=\"rank-item on\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                      <span class=\"g-sort-num top\">1</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Second position; the template swaps "on" and "top" for the "second" number class.
            List<Gamefor> Gameview2 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 2, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview2)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  second\">2</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Third position, marked with the "third" number class.
            List<Gamefor> Gameview3 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 3, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview3)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  third\">3</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Positions 4 to 8 share one plain template apart from the number in the sort span.
            List<Gamefor> Gameview4 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 4, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview4)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">4</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            // Fifth position, same as the fourth apart from the argument and the number.
            List<Gamefor> Gameview5 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 5, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview5)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">5</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            List<Gamefor> Gameview6 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 6, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview6)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">6</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            List<Gamefor> Gameview7 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 7, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview7)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">7</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            // Last of the eight positions. There is no loop over positions, so another rank needs
            // another copied block, with both its argument and its number changed.
            List<Gamefor> Gameview8 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 8, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Gamefor model in Gameview8)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">8</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            // Returns positions 1 to 8 in order, or an empty string when every list came back
            // empty.
            return sb.ToString();


        }

        /// <summary>
        /// Same eight-position ranking and markup as GameViewList, but with GameDowns in place of
        /// GameMood, both in the selected columns and as the final GetList argument. A change to
        /// the item template has to be made in all eight blocks of both methods.
        /// </summary>
        public string GameDownRank()
        {
            StringBuilder sb = new StringBuilder();

            // GameDowns is fetched but, like GameMood above, never written into the markup.
            List<Gamefor> GameviewBase = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 1, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in GameviewBase)
            {

                // Per-game category lookup for the {3} slot, as in GameViewList.
                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                if (model.GameStatus == 1)
                {
                    // The top position uses the "on" item class and the "top" number class; the
                    // other positions do not.
                    sb.Append(string.Format(" <li class=\"rank-item on\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                      <span class=\"g-sort-num top\">1</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Second position, with the "second" number class.
            List<Gamefor> Gameview2 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 2, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview2)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  second\">2</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Third position, with the "third" number class.
            List<Gamefor> Gameview3 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 3, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview3)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });


                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  third\">3</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            // Positions 4 to 8 use the plain template with only the sort number changing.
            List<Gamefor> Gameview4 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 4, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview4)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">4</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            List<Gamefor> Gameview5 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 5, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview5)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">5</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }

            List<Gamefor> Gameview6 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 6, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview6)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">6</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            List<Gamefor> Gameview7 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 7, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview7)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">7</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            // Eighth and last position, with 8 as the third argument.
            List<Gamefor> Gameview8 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 8, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Gamefor model in Gameview8)
            {

                GameCategoryfor GameCateModel = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId } });



                if (model.GameStatus == 1)
                {
                    sb.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">8</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Gamesid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", model.GameId, model.GameName, model.GameImg, GameCateModel.GameCateName, model.GameGrade));
                }


            }
            // Returns positions 1 to 8 in order, skipping any whose list was empty.
            return sb.ToString();


        }

        /// <summary>
        /// Category tag list that marks the category named by Classid with an extra "cur" class.
        /// Example: config ids "2,5,9" with Classid=5 produce three links, the second with class
        /// "tag-link  cur" and the others plain.
        /// </summary>
        public string CateGoryList()
        {

            StringBuilder sb = new StringBuilder();

            Configfor configmodel = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });


            // Same cleaned id list and arguments as the other two category methods, so the tags
            // match the navigation links in set and order.
            List<GameCategoryfor> GameCategory = GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + SafeIdList(configmodel.WebGameClassPara) + ")", 10, 1, false);

            foreach (GameCategoryfor category in GameCategory)
            {
                // The selected category is fetched again on every pass with the same Classid, so
                // ten categories cost ten identical lookups.
                GameCategoryfor chosenCategory = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = Classid } });

                // Compares against the fetched row's id rather than against Classid directly.
                if (category.GameCateId == chosenCategory.GameCateId)
                {
                    sb.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link  cur\">{1}</a>", category.GameCateId, category.GameCateName));
                }
                else
                {
                    // Every category other than the current one gets the plain tag-link class.
                    sb.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", category.GameCateId, category.GameCateName));

                }

            }

            return sb.ToString();
        }

        /// <summary>
        /// 站点title
        /// </summary>
        public string Title()
        {
            // Reads only the WebTitle column from the config rows matched by "1=1" and
            // concatenates every row returned, with no separator; an empty result gives an empty
            // string. Unlike SiteKg and the category methods, this query has no WebId condition.
            // Word, Descr, WebIco, QQ and Footer follow the same pattern with their own columns.
            StringBuilder sb = new StringBuilder();

            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");


            foreach (Configfor model in xw)
            {
                // string.Format with a lone {0} only converts the value to text; a null column
                // appends nothing.
                sb.Append(string.Format("{0}", model.WebTitle ));


            }
            return sb.ToString();

        }


        /// <summary>
        /// 站点关键词
        /// </summary>
        public string Word()
        {
            StringBuilder sb = new StringBuilder();

            // WebWord column, read with the same unfiltered single-column query as Title().
            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");


            foreach (Configfor model in xw)
            {
                sb.Append(string.Format("{0}", model.WebWord));


            }
            return sb.ToString();

        }

        /// <summary>
        /// 站点简介
        /// </summary>
        public string Descr()
        {
            StringBuilder sb = new StringBuilder();

            // WebDuce column, read the same way and returned as stored.
            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");


            foreach (Configfor model in xw)
            {
                sb.Append(string.Format("{0}", model.WebDuce));


            }
            return sb.ToString();

        }

        /// <summary>
        /// 站点ico
        /// </summary>
        public string WebIco()
        {
            StringBuilder sb = new StringBuilder();

            // WebIco column; the stored value is returned unchanged.
            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");


            foreach (Configfor model in xw)
            {
                sb.Append(string.Format("{0}", model.WebIco));


            }
            return sb.ToString();

        }

        /// <summary>
        /// 站点QQ
        /// </summary>
        public string QQ()
        {
            StringBuilder sb = new StringBuilder();

            // WebQQ column, same pattern as the other site fields.
            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");


            foreach (Configfor model in xw)
            {
                sb.Append(string.Format("{0}", model.WebQQ));


            }
            return sb.ToString();

        }

        /// <summary>
        /// 站点底部
        /// </summary>
        public string Footer()
        {
            StringBuilder sb = new StringBuilder();

            // WebFooter column; whatever text is stored, markup included, is returned unchanged.
            List<Configfor> xw = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");


            foreach (Configfor model in xw)
            {
                sb.Append(string.Format("{0}", model.WebFooter));


            }
            return sb.ToString();

        }

        /// <summary>
        /// 友情链接
        /// </summary>
        public string Link()
        {
            // Fetches HyperLink, LinkName and Status for all links with no condition, passing
            // 10000 as the size argument and LinkTime as the final argument. Filtering by status
            // happens in the loop, not in SQL.
            List<Linkfor> Hyperlink = LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");

            StringBuilder sb = new StringBuilder();

            foreach (Linkfor model in Hyperlink)
            {
                // Only links with Status 1 are shown; any other value hides a link without
                // removing its row.
                if (model.Status == 1)
                {
                    // Every link opens in a new tab with rel="nofollow". The URL and name are
                    // written out encoded.
                    sb.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(model.HyperLink), HttpUtility.HtmlEncode(model.LinkName)));
                }
            }

            // Anchors are joined with only the leading space inside each one; an empty string
            // comes back when no link has Status 1.
            return sb.ToString();
        }
    }
}
