/*
 * Builds the HTML fragments and text values a game listing page needs. These are category
 * navigation and tag links, the selected category's id and name, two eight-place game rankings (by
 * popularity and by downloads), a partner link list and several site-wide config values. Page_Load
 * first runs two checks: a host-name check, then a site on/off switch read from config row WebId
 * 1. Either check may write a short text and end the response before any page markup is produced.
 * The public string methods each query the data layer, append markup or text to a StringBuilder
 * and return the result. The query-string Classid is reparsed on every read and drives the
 * category-specific helpers.
 */
using com.Model.Base;
using com.DAL.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace noodles.APP
{
    public partial class GameList : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field for Classid; the getter overwrites it from the query string on every read.
        /// </summary>
        private int _Classid = 0;

        /// <summary>
        /// Category id taken from the "Classid" query-string value. A missing value gives 0. Any
        /// value int.Parse rejects also gives 0 through the catch, such as "abc", "1.5" or a number
        /// beyond int range. Callers therefore treat 0 or less as no category selected. Example:
        /// ?Classid=12 yields 12, while ?Classid=12x yields 0.
        /// </summary>
        public int Classid
        {
            get
            {
                try
                {
                    // The null test handles a missing key without an exception; only a present but
                    // unparseable value reaches the catch.
                    _Classid = Request.QueryString["Classid"] == null ? 0 : int.Parse(Request.QueryString["Classid"]);
                }
                catch
                {
                    _Classid = 0;
                }
                return _Classid;
            }
            set { _Classid = value; }
        }

        /// <summary>
        /// Order matters: the domain check runs before the site switch, and each can end the
        /// response, so nothing after the first one that fires runs for that request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            checkdomain();
            SiteKg();
        }

        //主域名检测
        private void checkdomain()
        {
            // Only the host part of the request URL takes part in the comparison; scheme, port,
            // path and query string are ignored.
            string Url = Request.Url.Host; //获取域名
            string domainarr = com.Utility.api.dommain(); //获取主域名并转为数组
            // The list from dommain is split on commas without trimming, so an entry must equal
            // the host exactly, with no spaces around the commas.
            string[] arrcode = domainarr.Split(',');
            if (Array.IndexOf(arrcode, Url) < 1)
            {

            }
            else
            {
                // 如果在数组内,输出域名
                Response.Write(com.Utility.api.doname());
                // In the else branch, the text from doname becomes the whole response, and
                // Response.End stops processing, so SiteKg and normal rendering never happen for
                // that request.
                Response.End();
            }
        }


        //站点开关检测
        void SiteKg()
        {
            // Reads config row WebId 1 through a parameterised query. GameMainCateName,
            // CateGoryLists and CateGoryList read the same row again on their own rather than
            // sharing this result.
            var ThisSite =
  dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            // A switch value of exactly 1 closes the site and the configured message becomes the
            // response; any other value lets the page continue normally.
            if (ThisSite.WebSiteswitch == 1)
            {
                // A null message is written as an empty string, so a closed site with no message
                // text returns an empty page rather than failing here.
                Response.Write(ThisSite.WebSiteswitchName ?? "");
                // Response.End stops the page so no normal output follows the closing message.
                Response.End();
            }
        }

        //栏目编号列表只保留整数
        private static string IdList(string value)
        {
            // Rebuilds a comma-separated id string so that it holds only entries int.TryParse
            // accepts, because the result is concatenated directly into an SQL IN clause. Example:
            // " 3, x,007,-2" gives "3,7,-2"; null is treated as an empty string and gives an empty
            // result.
            var ids = new List<string>();
            foreach (var part in (value ?? "").Split(','))
            {
                int id;
                // Trim lets entries with spaces such as " 7" through. Text like "7a" or numbers
                // beyond int range fail to parse and are dropped singly rather than rejecting the
                // whole list.
                if (int.TryParse(part.Trim(), out id))
                {
                    // Writing id.ToString() instead of the original text normalises "007" to "7",
                    // so only digits and an optional leading minus sign reach the query text.
                    ids.Add(id.ToString());
                }
            }
            // Rejoined with plain commas, so the IN clause receives a list like "3,7" with no
            // spaces.
            return string.Join(",", ids);
        }



        //导航栏列表
        public string GameMainCateName()
        {
            // Builds the sub-navigation links from the category ids stored in the WebAppClassPara
            // field of config row WebId 1. Each category becomes a link back to this page carrying
            // its id as Classid, which the Classid property reads on the next request.
            System.Text.StringBuilder html = new System.Text.StringBuilder();


            var ThisSite = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            // The id list goes through IdList before concatenation because this filter is raw SQL
            // text rather than a dbParam. CateGoryLists and CateGoryList make the same call with
            // the same arguments, so a change to which categories appear must be made in all three
            // places.
            var CateList = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + IdList(ThisSite.WebAppClassPara) + ")", 10, 1, false, "");
            foreach (var model in CateList)
            {
                // Example: a category with id 5 and name "RPG" renders as a sub-nav-item link to
                // ./GameList.aspx?Classid=5 with text RPG.
                html.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"sub-nav-item\">{1}</a>", model.GameCateId, model.GameCateName));
            }

            // Returns an empty string when the call returns no categories.
            return html.ToString();

        }


        //游戏名称导航分页栏目设置时所需要的带过来的栏目编号
        public string classid()
        {
            // Returns the selected category's id as read back from the database row rather than
            // the raw query text. When Classid is 0 or less, no query runs and the result is an
            // empty string.
            System.Text.StringBuilder html = new System.Text.StringBuilder();

            if (Classid > 0)
            {
                // The Classid value is passed as the @GameCateId parameter, so it never appears in
                // the SQL text itself.
                var category = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = Classid } });
                html.Append(string.Format("{0}", category.GameCateId));
            }

            return html.ToString();
        }


        /// <summary>
        /// Same lookup as classid but returns GameCateName; each call queries the database again
        /// independently, and the result is empty when Classid is 0 or less.
        /// </summary>
        public string ClassName()
        {
            System.Text.StringBuilder html = new System.Text.StringBuilder();

            if (Classid > 0)
            {
                var category =
    dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = Classid } });
                html.Append(string.Format("{0}", category.GameCateName));
            }

            return html.ToString();
        }



        //标签列表
        public string CateGoryLists()
        {
            // Produces the same category set, order and links as GameMainCateName; only the CSS
            // class differs (tag-link instead of sub-nav-item).
            System.Text.StringBuilder html = new System.Text.StringBuilder();


            var ThisSite = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            // Same IdList-filtered IN clause over WebAppClassPara as in GameMainCateName.
            var CateList = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + IdList(ThisSite.WebAppClassPara) + ")", 10, 1, false, "");
            foreach (var model in CateList)
            {
                html.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", model.GameCateId, model.GameCateName));
            }

            // Empty when the call returns no categories.
            return html.ToString();

        }



        //人气排行榜
        /// <summary>
        /// 游戏名称列表
        /// </summary>
        /// <returns></returns>
        public string GameViewList()
        {
            // Builds the popularity ranking as eight list items. Eight separate GetList calls
            // share the filter, field list and "GameMood" sort column and differ only in the third
            // argument, 1 through 8. The rank number and badge class are written into each block's
            // template, so the number shown comes from which block produced the entry, not from
            // the data.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            // First place: only this block adds the "on" class to the li and the "top" class to
            // the number badge.
            var GameList = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 1, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            // Each returned row triggers its own category lookup to show the category name, so
            // each entry costs one extra query.
            foreach (Model.noodles.Gamefor model in GameList)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                // Entries are rendered only when the row's GameStatus is 1, matching the
                // "GameStatus=1" filter passed to the query.
                if (model.GameStatus == 1)
                {
                    // Placeholders: {0} is the game id used in both links to index.aspx, {1} the
                    // name used as title, alt and link text, {2} the image URL placed in both
                    // data-original and src, {3} the category name, and {4} the grade, which
                    // becomes a CSS class. Example: grade 4 gives "star-4".
                    html.Append(string.Format
                        (@" <li class=""rank-item on"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                      <span class=""g-sort-num top"">1</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Second place: the third argument is 2, and the badge carries the "second" class.
            var GameList2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 2, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList2)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  second"">2</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }


            // Third place: the third argument is 3, and the badge carries the "third" class; from
            // here on no li has the "on" class.
            var GameList3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 3, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList3)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  third"">3</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Fourth place: from here on the badge has no extra class, and only the argument and
            // printed number change.
            var GameList4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 4, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList4)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">4</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Fifth place, same template as the fourth with the number 5.
            var GameList5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 5, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList5)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">5</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Sixth place, same template with the number 6.
            var GameList6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 6, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList6)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">6</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Seventh place, same template with the number 7.
            var GameList7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 7, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList7)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">7</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Eighth and last place. Adding a ninth would mean another copied block with argument
            // 9 and badge number 9.
            var GameList8 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 8, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameMood", "GameMood");
            foreach (Model.noodles.Gamefor model in GameList8)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">8</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }

            }
            // Returns all entries joined in block order, or an empty string when every query
            // returns nothing.
            return html.ToString();
        }


        //下载排行榜
        /// <summary>
        /// 游戏名称列表
        /// </summary>
        /// <returns></returns>
        public string GameDownRank()
        {
            // Builds the download ranking with the same eight-block structure and markup as
            // GameViewList. The field list and sort column use "GameDowns" instead of "GameMood",
            // but the download count itself is not written into the markup, only name, image,
            // category and grade.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            // First place: the li gets "on" and the badge gets "top", as in the popularity list.
            var GameList = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 1, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList)
            {
                // Category name lookup per row, one extra query per entry, exactly as in
                // GameViewList.
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    // Same placeholder order as in GameViewList: id, name, image, category name,
                    // grade.
                    html.Append(string.Format
                        (@" <li class=""rank-item on"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                      <span class=""g-sort-num top"">1</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Second place: third argument 2, badge class "second".
            var GameList2 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 2, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList2)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  second"">2</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }


            // Third place: third argument 3, badge class "third".
            var GameList3 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 3, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList3)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  third"">3</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Fourth place: plain badge from here on.
            var GameList4 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 4, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList4)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">4</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Fifth place.
            var GameList5 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 5, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList5)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">5</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Sixth place.
            var GameList6 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 6, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList6)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">6</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Seventh place.
            var GameList7 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 7, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList7)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">7</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Eighth place; any template change must be copied into all sixteen blocks across both
            // ranking methods to keep them consistent.
            var GameList8 = dal.noodles.GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 8, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameDowns", "GameDowns");
            foreach (Model.noodles.Gamefor model in GameList8)
            {
                var GameForType =
         dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = model.GameCateId } });
                if (model.GameStatus == 1)
                {
                    html.Append(string.Format
                        (@" <li class=""rank-item"">
                   <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">8</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""./index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, GameForType.GameCateName, model.GameGrade));
                }
            }

            // Empty when no block produces an entry.
            return html.ToString();
        }



        /// 游戏分类列表
        /// </summary>
        /// <returns></returns>
        public string CateGoryList()
        {
            // Same category links as CateGoryLists, but the link for the category named by the
            // query-string Classid gets the extra "cur" class so the page can highlight it.
            System.Text.StringBuilder html = new System.Text.StringBuilder();



            var ThisSite = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            // Same IdList-filtered list of WebAppClassPara categories used by the other two
            // navigation builders.
            var CateList = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetList("GameCateId in(" + IdList(ThisSite.WebAppClassPara) + ")", 10, 1, false, "");
            foreach (var model in CateList)
            {
                // The selected category is looked up inside the loop. It uses Classid, not model,
                // so the same query repeats once for every listed category.
                var chosenCategory =
    dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam> { new dbParam { ParamName = "@GameCateId", ParamValue = Classid } });
                // Compared by GameCateId from the looked-up row. Example: with ?Classid=7 and
                // configured ids "3,7,9", only the link for 7 is rendered as "tag-link  cur".
                if (model.GameCateId == chosenCategory.GameCateId)
                {
                    html.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link  cur\">{1}</a>", model.GameCateId, model.GameCateName));
                }
                else
                {
                    html.Append(string.Format("<a href=\"./GameList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", model.GameCateId, model.GameCateName));
                }

            }
            // Empty when no configured category ids remain after IdList or none are found.
            return html.ToString();
        }





        /// 内页标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            // Reads only the WebTitle column through GetList with the always-true filter "1=1",
            // not the WebId 1 lookup used by SiteKg. Every returned row's value is appended in
            // turn, and no rows give an empty string.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (var model in SiteList)
            {
                html.Append(string.Format("{0}", model.WebTitle));
            }

            return html.ToString();
        }



        /// 游戏关键词
        /// </summary>
        /// <returns></returns>
        public string Word()
        {
            // Same pattern as Title for the WebWord column.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (var model in SiteList)
            {
                // The value is appended as stored; a null value yields an empty string through
                // string.Format.
                html.Append(string.Format("{0}", model.WebWord));
            }

            return html.ToString();
        }




        /// <summary>
        /// 内页描述
        /// </summary>
        /// <returns></returns>
        public string Descr()
        {
            // Same pattern as Title for the WebDuce column.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (var model in SiteList)
            {
                html.Append(string.Format("{0}", model.WebDuce));
            }

            return html.ToString();
        }

        /// <summary>
        /// 设置站点ico图标
        /// </summary>
        /// <returns></returns>
        public string WebIco()
        {
            // Same pattern as Title for the WebIco column; the stored value is returned unchanged.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (var model in SiteList)
            {
                html.Append(string.Format("{0}", model.WebIco));
            }

            return html.ToString();
        }


        /// <summary>
        /// qq群
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            // Same pattern as Title for the WebQQ column.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (var model in SiteList)
            {
                html.Append(string.Format("{0}", model.WebQQ));
            }

            return html.ToString();
        }


        /// <summary>
        /// 设置版权信息
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            // Same pattern as Title for the WebFooter column; the stored value is appended as-is
            // with no encoding.
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            var SiteList = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (var model in SiteList)
            {
                html.Append(string.Format("{0}", model.WebFooter));
            }

            return html.ToString();
        }



        /// 友情链接
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            // Reads HyperLink, LinkName and Status for rows matching "1=1", passing 10000 as the
            // first numeric argument and "LinkTime" as the last argument.
            var IndexList = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");

            System.Text.StringBuilder html = new System.Text.StringBuilder();

            foreach (var model in IndexList)
            {
                // Only rows with Status 1 are rendered; any other status hides a link without
                // deleting it.
                if (model.Status == 1)
                {
                    // rel="nofollow" and target="_blank" are set on every partner link. The
                    // address and name go into the markup encoded.
                    html.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(model.HyperLink), HttpUtility.HtmlEncode(model.LinkName)));
                }
            }
            // Each link is preceded by a space; the result is empty when no link has Status 1.
            return html.ToString();
        }
    }
}
