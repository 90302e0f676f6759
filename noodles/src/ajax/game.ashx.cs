/*
 * Answers the site's AJAX form posts for games and apps. ProcessRequest reads the "type" form
 * field, hands the request to one method, and writes that method's returned string as the response
 * body. The like, dislike and download methods work the same way: count today's records for the
 * caller's IP and game, compare that count with a daily cap read from a config row, and if the
 * count is under the cap, add a record and raise the matching counter on the game row. Comment
 * posting filters the text and checks it for sensitive words before storing it. The paging methods
 * put a total count and an HTML fragment into the shared dic and serialize it as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Model.noodles;
using com.Model.Base;
using dal.noodles;
using com.DAL.Base;
using System.Text;
using com.Utility;
using System.Web.Script.Serialization;

namespace noodles.ajax
{
    /// <summary>
    /// Game 的摘要说明
    /// </summary>
    public class GameBase : IHttpHandler
    {
        /// <summary>
        /// Set by ProcessRequest before any Ajax method runs. Every method reads its form fields
        /// through it, so calling a method directly without ProcessRequest throws
        /// NullReferenceException.
        /// </summary>
        HttpContext context = null;
        /// <summary>
        /// Stays "" when "type" matches no case, so an unknown or missing type gives an empty
        /// response body.
        /// </summary>
        string sResult = "";
        JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// Result map for the paging methods. They add their keys with Add, which throws
        /// ArgumentException on a duplicate key, so each instance can serve only one paging call;
        /// IsReusable returning false gives every request a fresh instance.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        /// <summary>
        /// Serialized as the reply by the like, dislike, download and comment methods; those
        /// methods set only Success, plus nothing else.
        /// </summary>
        ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Never assigned, so it stays null. GameListAjax and AppListAjax pass it as the parameter
        /// list because their filters contain no @ placeholders.
        /// </summary>
        List<dbParam> param = null;
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // A missing "type" field gives null, and a switch on a null string matches no case.
            switch (context.Request.Form["type"])
            {

                case "DianZan":
                    sResult = this.DianZanAjax();
                    break;
                case "Cai":
                    sResult = this.CaiAjax();
                    break;
                case "DownTj":
                    sResult = this.DownTjAjax();
                    break;
                case "PinlunList":
                    sResult = this.PinLunListAjax();
                    break;
                case "PinLun":
                    sResult = this.PinLunAjax();
                    break;
                case "GameList":
                    sResult = this.GameListAjax();
                    break;
                case "GameLists":
                    sResult = this.GameListsAjax();
                    break;
                case "AppList":
                    sResult = this.AppListAjax();
                    break;
                case "AppLists":
                    sResult = this.AppListsAjax();
                    break;
            }

            // Written once after dispatch. Each method returns a finished string: JSON from the
            // serializer, or the bare words "No" or "errer" from PinLunAjax.
            context.Response.Write(sResult);
        }
        /// <summary>
        /// 游戏点赞
        /// </summary>
        /// <returns></returns>
        public string DianZanAjax()
        {
            // "ids" picks the config row by WebId, and that row's WebZan is the daily cap.
            // "gamesid" is the game. Convert.ToInt32 turns a missing field into 0 and throws
            // FormatException on non-numeric text.
            int id = Convert.ToInt32(context.Request.Form["ids"]);
            int gameid = Convert.ToInt32(context.Request.Form["gamesid"]);
            string ip = WebHelp.GetIP();
            Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
            // @Time is today's date as yyyy-MM-dd. SQL Server CONVERT style 23 renders the stored
            // datetime in the same form, so the count only matches likes made on the current
            // calendar day.
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@DianZanIP", ParamValue = ip }, new dbParam() { ParamName = "@Time", ParamValue = System.DateTime.Now.ToString("yyyy-MM-dd") }, new dbParam() { ParamName = "@GameId", ParamValue = gameid } };
            var kai = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            // Counts the likes this IP has given this game today; likes on other games or on
            // earlier days do not count toward the cap.
            int count = ZanRecordforDal.m_ZanRecordforDal.GetCount("DianZanIP=@DianZanIP and GameId=@GameId and  CONVERT(varchar(100),DianZanTime,23)=@Time", p);
            // Example: with WebZan = 3 and two likes already today, count 2 < 3, so a third like
            // is recorded; the next request sees 3 >= 3 and gets Success false. A cap of 0 rejects
            // every like.
            if (count >= kai.WebZan)
            {
                rm.Success = false;
            }
            else
            {
                // Both GameId and DianZanId receive the game id.
                ZanRecordfor zanmo = new ZanRecordfor();
                rm.Success = true;
                zanmo.GameId = gameid;
                zanmo.DianZanId = gameid;
                zanmo.DianZanIP = WebHelp.GetIP();
                zanmo.DianZanTime = System.DateTime.Now;
                ZanRecordforDal.m_ZanRecordforDal.Add(zanmo);
                // Reloads the game row, adds one to GameZan and writes it back, so each accepted
                // like adds one record and raises the stored counter by one.
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
                game.GameZan += 1;
                GameforDal.m_WebGameforDal.Update(game);

            }

            // On both branches the reply carries only the Success flag.
            return jss.Serialize(rm);
        }
        /// <summary>
        /// 游戏踩一踩
        /// </summary>
        /// <returns></returns>
        public string CaiAjax()
        {
            // Same fields and roles as in DianZanAjax; the cap here comes from the config row's
            // WebCai.
            int id = Convert.ToInt32(context.Request.Form["ids"]);
            int gameid = Convert.ToInt32(context.Request.Form["gamesid"]);
            string ip = WebHelp.GetIP();
            Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@CaiIP", ParamValue = ip }, new dbParam() { ParamName = "@Time", ParamValue = System.DateTime.Now.ToString("yyyy-MM-dd") }, new dbParam() { ParamName = "@GameId", ParamValue = gameid } };
            var kai = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            // Counts today's dislikes for this IP and game, matching days through CONVERT style 23
            // against the yyyy-MM-dd @Time value.
            int count = CaiRecordforDal.m_CaiRecordforDal.GetCount("CaiIP=@CaiIP and GameId=@GameId and  CONVERT(varchar(100),CaiTime,23)=@Time", p);
            // Example: WebCai = 1 allows one dislike per IP per game per day; the second request
            // that day sees 1 >= 1 and gets Success false.
            if (count >= kai.WebCai)
            {
                rm.Success = false;
            }
            else
            {
                // CaiId and GameId both receive the game id.
                CaiRecordfor caimo = new CaiRecordfor();
                rm.Success = true;
                caimo.CaiId = gameid;
                caimo.GameId = gameid;
                caimo.CaiIP = WebHelp.GetIP();
                caimo.CaiTime = System.DateTime.Now;
                CaiRecordforDal.m_CaiRecordforDal.Add(caimo);
                // The reloaded game row gets GameCai raised by one and is written back, keeping
                // the counter in step with the added record.
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
                game.GameCai += 1;
                GameforDal.m_WebGameforDal.Update(game);

            }

            return jss.Serialize(rm);
        }
        /// <summary>
        /// 游戏下载统计
        /// </summary>
        /// <returns></returns>
        public string DownTjAjax()
        {
            // Same fields and roles as in DianZanAjax; the cap here comes from the config row's
            // WebDows.
            int id = Convert.ToInt32(context.Request.Form["ids"]);
            int gameid = Convert.ToInt32(context.Request.Form["gamesid"]);
            string ip = WebHelp.GetIP();
            Gamefor gameModel = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@DowsIP", ParamValue = ip }, new dbParam() { ParamName = "@Time", ParamValue = System.DateTime.Now.ToString("yyyy-MM-dd") }, new dbParam() { ParamName = "@GameId", ParamValue = gameid } };
            // Counts today's download records for this IP and game. Both this count and the config
            // read at the next line are reads only, so their order does not change the result.
            int count = DowsRecordforDal.m_DowsRecordforDal.GetCount("DowsIP=@DowsIP and GameId=@GameId and CONVERT(varchar(100), DowsTime, 23)=@Time", p);
            var kai = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            // Example: WebDows = 5 accepts the first five downloads per IP and game each day; from
            // the sixth onward the reply is Success false and GameDowns is left unchanged.
            if (count >= kai.WebDows)
            {
                rm.Success = false;
            }
            else
            {
                // Both GameId and DowsTjId receive the game id.
                DowsRecordfor dowsModel = new DowsRecordfor();
                rm.Success = true;
                dowsModel.GameId = gameid;
                dowsModel.DowsTjId = gameid;
                dowsModel.DowsIP = WebHelp.GetIP();
                dowsModel.DowsTime = System.DateTime.Now;
                DowsRecordforDal.m_DowsRecordforDal.Add(dowsModel);
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } });
                // Each accepted download raises GameDowns on the reloaded row by one before Update
                // writes it back.
                game.GameDowns += 1;
                GameforDal.m_WebGameforDal.Update(game);

            }

            return jss.Serialize(rm);
        }
        /// <summary>
        /// 游戏评论分页
        /// </summary>
        /// <returns></returns>
        public string PinLunListAjax()
        {
            StringBuilder str = new StringBuilder();
            int gameid = Convert.ToInt32(context.Request.Form["gamesid"]);
            // "pid" is the WebId of the config row whose WebGameComStatus sets the lowest comment
            // status that is shown.
            var id = Convert.ToInt32(context.Request.Form["pid"]);
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@GameId", ParamValue = gameid } };
            // Counts every comment on the game, whatever its status. It is stored under the key
            // "pegecount", and the client must read that exact key; the game and app lists use
            // "pagecount".
            int pagecount = GameCommentforDal.m_GameCommentforDal.GetCount("GameId=@GameId and 1=1", p);
            // Fetches one page ordered by GameComTime, loading only the four listed columns.
            var commentlist = GameCommentforDal.m_GameCommentforDal.GetList("GameId=@GameId", pagesize, pageindex, true, "GameComTitle,GameComTime,GameComText,GameComStatus", "GameComTime", p);
            dic.Add("pegecount", pagecount);
            var gw = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            foreach (var item in commentlist)
            {
                // Comments whose status is below the configured threshold are skipped, so a page
                // can render fewer than pagesize items. Example: with a threshold of 1, comments
                // with status 0 are not shown, but they still count in "pegecount".
                if (item.GameComStatus >= gw.WebGameComStatus)
                {
                    // {0} is the HTML-encoded title, {1} the time as yyyy-MM-dd HH:mm:ss, and {2}
                    // GameComText in the second block. PinLunAjax stores GameComText as "", so
                    // comments added through this handler render with an empty second block.
                    str.Append(string.Format(@"<div class=""comment_item level_0"" style=""margin-top: 36px;"">
                            <div class=""default_box mb30"">
                            <div class=""head_portrait fl"">
                        <p class=""user_type"">游客：</p></div>
                       <div class=""comment_cont fl"" style=""width: 715px"">
                    {0}<div class=""info"">
               <p>发表于：{1}</p></span></div></div></div></div>
                   <div class=""comment_item level_1""  style=""width:100%;box-sizing: border-box;height: 98px;border-bottom: 1px dashed #e4e4e4;"">
                     <div class=""default_box revert_box mb30"">
                    <div class=""comment_cont fl"" style=""width: 646px;"">
                    {2}
                      </div></div></div>", HttpUtility.HtmlEncode(item.GameComTitle), item.GameComTime.ToString("yyyy-MM-dd HH:mm:ss"), item.GameComText));
                }
            }
            // The fragment is "" when no comment on the page passes the status check.
            dic.Add("pagelist", str.ToString());
            return jss.Serialize(dic);
        }

        /// <summary>
        /// 留言
        /// </summary>
        /// <returns></returns>
        public string PinLunAjax()
        {

            int gameid = Convert.ToInt32(context.Request.Form["gamesid"]);
            string text = context.Request.Form["text"];
            // The HTML-filtered text is what gets checked for sensitive words and for emptiness;
            // the stored title is the original text.
            string cot = CRegex.FilterHTML(text);
            int no = ConfigDal.SensitiveWords(cot);
            // A positive match count returns plain "No" instead of JSON, so the caller must handle
            // three reply shapes: "No", "errer", or a serialized ReturnMessage.
            if (no > 0)
            {
                return "No";
            }
            else
            {
                // Input that is empty after filtering, for example markup with no visible text, is
                // refused with "errer" and nothing is stored.
                if (CRegex.FilterHTML(text) == "")
                {

                    return "errer";
                }
                else
                {
                    // The comment is stored as anonymous, with UserId 0 and the text in
                    // GameComTitle, which PinLunListAjax HTML-encodes when it renders the list.
                    GameCommentfor game = new GameCommentfor();
                    game.GameId = gameid;
                    game.UserId = 0;
                    game.GameComTitle = text;
                    game.GameComText = "";
                    game.GameComIP = WebHelp.GetIP();
                    game.GameComTime = System.DateTime.Now;
                    GameCommentforDal.m_GameCommentforDal.Add(game);
                    // Unlike likes and downloads, comments have no per-IP daily cap here.
                    rm.Success = true;
                    return jss.Serialize(rm);
                }
            }
        }
        /// <summary>
        /// 游戏分页
        /// </summary>
        /// <returns></returns>
        public string GameListAjax()
        {
            StringBuilder str = new StringBuilder();
            // A missing pagesize or pageindex becomes 0 through Convert.ToInt32.
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            // Always reads config row WebId 1, whatever site id the client sends.
            var gw = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // WebGameClassPara is placed as text inside the IN list, so it must hold
            // comma-separated category ids. Example: "1,2,5" gives "GameCateId in (1,2,5)". Only
            // games with GameStatus=1 are counted.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameCateId in (" + gw.WebGameClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", pagecount);
            // Fetches the page ordered by GameTime, using the same filter as the count so that the
            // total and the page agree.
            var gamelist = GameforDal.m_WebGameforDal.GetList("GameCateId in (" + gw.WebGameClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            // A null or empty page leaves the fragment as "", while "pagecount" still holds the
            // total.
            if (gamelist != null && gamelist.Count > 0)
            {
                foreach (var gl in gamelist)
                {
                    // Strips HTML from the description and shortens it. Example: 200 characters
                    // after filtering become the first 150 plus "..." (153 characters); text of
                    // exactly 150 characters is kept whole.
                    string strz = CRegex.FilterHTML(gl.GameCtt).Length > 150 ? CRegex.FilterHTML(gl.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(gl.GameCtt);
                    // {0} is the game id in every link, {1} the name as title and link text, {2}
                    // the image path as src and alt, {3} the size, {4} the date, {5} the language
                    // name, {6} the summary, and {7} the grade, which forms the CSS class star-N.
                    // The language name is looked up once per item through GameLang.
                    str.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
                           <img class=""soft-img fl"" src=""{2}"" alt=""{2}"" width=""70"" height=""70"">
                         </a>
                         <div class=""info"">
                              <p class=""detail f12"">
                               <span>大小：{3}</span>
                               <span class=""m130"">时间：{4}</span>
                               <span class=""m130"">语言：{5}</span>
                               <span class=""m130"">星级：<span class=""g-star sty-3 star-{7}""></span></span>
                              </p> 
                              <p class=""desc"">{6}</p>
                              <div class=""fix"">
                              <div class=""platform fl"">
                               <span  class=""p-btn az""></span>
                                <span  class=""p-btn ios"" style=""margin-left: -35px;position: absolute;"">手机版</span>
                            
                               </div>
                               <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", gl.GameId, gl.GameName, gl.GameImg, gl.GameBig, gl.GameTime.ToString("yyyy-MM-dd"), LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = gl.GameLang } }).LanguageName, strz, gl.GameGrade));

                }

            }

            // The page's list items are joined into one HTML string under "pagelist".
            dic.Add("pagelist", str.ToString());
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 应用分页
        /// </summary>
        /// <returns></returns>
        public string AppListAjax()
        {
            // Works exactly like GameListAjax, except that the category list comes from the config
            // row's WebAppClassPara.
            StringBuilder str = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            var gw = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Example: a WebAppClassPara of "3,4" counts only rows with GameStatus=1 in categories
            // 3 and 4.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameCateId in (" + gw.WebAppClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", pagecount);
            var gamelist = GameforDal.m_WebGameforDal.GetList("GameCateId in (" + gw.WebAppClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            if (gamelist != null && gamelist.Count > 0)
            {
                foreach (var gl in gamelist)
                {
                    string strz = CRegex.FilterHTML(gl.GameCtt).Length > 150 ? CRegex.FilterHTML(gl.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(gl.GameCtt);
                    str.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
                           <img class=""soft-img fl"" src=""{2}"" alt=""{2}"" width=""70"" height=""70"">
                         </a>
                         <div class=""info"">
                              <p class=""detail f12"">
                               <span>大小：{3}</span>
                               <span class=""m130"">时间：{4}</span>
                               <span class=""m130"">语言：{5}</span>
                               <span class=""m130"">星级：<span class=""g-star sty-3 star-{7}""></span></span>
                              </p> 
                              <p class=""desc"">{6}</p>
                              <div class=""fix"">
                              <div class=""platform fl"">
                               <span  class=""p-btn az""></span>
                                <span  class=""p-btn ios"" style=""margin-left: -35px;position: absolute;"">手机版</span>
                            
                               </div>
                               <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", gl.GameId, gl.GameName, gl.GameImg, gl.GameBig, gl.GameTime.ToString("yyyy-MM-dd"), LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = gl.GameLang } }).LanguageName, strz, gl.GameGrade));
                }

            }

            dic.Add("pagelist", str.ToString());
            return jss.Serialize(dic);
        }

        /// <summary>
        /// 应用分类分页
        /// </summary>
        /// <returns></returns>
        public string AppListsAjax()
        {
            StringBuilder str = new StringBuilder();
            // Shows a single category chosen by "classid"; a missing value becomes 0.
            int classid = Convert.ToInt32(context.Request.Form["classid"]);
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = classid } };
            // Here the category goes in as the parameter @GameCateId rather than as spliced text.
            // Count and page use the same filter.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameCateId=@GameCateId and GameStatus=1", p);
            dic.Add("pagecount", pagecount);
            var gamelist = GameforDal.m_WebGameforDal.GetList("GameCateId=@GameCateId and GameStatus=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", p);
            if (gamelist != null && gamelist.Count > 0)
            {
                foreach (var gl in gamelist)
                {
                    // Same 150-character summary rule as in GameListAjax.
                    string strz = CRegex.FilterHTML(gl.GameCtt).Length > 150 ? CRegex.FilterHTML(gl.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(gl.GameCtt);
                    str.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
                           <img class=""soft-img fl"" src=""{2}"" alt=""{2}"" width=""70"" height=""70"">
                         </a>
                         <div class=""info"">
                              <p class=""detail f12"">
                               <span>大小：{3}</span>
                               <span class=""m130"">时间：{4}</span>
                               <span class=""m130"">语言：{5}</span>
                               <span class=""m130"">星级：<span class=""g-star sty-3 star-{7}""></span></span>
                              </p> 
                              <p class=""desc"">{6}</p>
                              <div class=""fix"">
                              <div class=""platform fl"">
                               <span  class=""p-btn az""></span>
                                <span  class=""p-btn ios"" style=""margin-left: -35px;position: absolute;"">手机版</span>
                            
                               </div>
                               <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", gl.GameId, gl.GameName, gl.GameImg, gl.GameBig, gl.GameTime.ToString("yyyy-MM-dd"), LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = gl.GameLang } }).LanguageName, strz, gl.GameGrade));
                }

            }

            dic.Add("pagelist", str.ToString());
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 游戏分类分页
        /// </summary>
        /// <returns></returns>
        public string GameListsAjax()
        {
            // Same body as AppListsAjax; whether the page shows games or apps depends only on the
            // classid the client sends.
            StringBuilder str = new StringBuilder();
            int classid = Convert.ToInt32(context.Request.Form["classid"]);
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = classid } };
            // Total for the chosen category, limited to GameStatus=1, under "pagecount".
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameCateId=@GameCateId and GameStatus=1", p);
            dic.Add("pagecount", pagecount);
            var gamelist = GameforDal.m_WebGameforDal.GetList("GameCateId=@GameCateId and GameStatus=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", p);
            if (gamelist != null && gamelist.Count > 0)
            {
                foreach (var gl in gamelist)
                {
                    // Same 150-character summary rule and the same item template as the other list
                    // methods.
                    string strz = CRegex.FilterHTML(gl.GameCtt).Length > 150 ? CRegex.FilterHTML(gl.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(gl.GameCtt);
                    str.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""./index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
                           <img class=""soft-img fl"" src=""{2}"" alt=""{2}"" width=""70"" height=""70"">
                         </a>
                         <div class=""info"">
                              <p class=""detail f12"">
                               <span>大小：{3}</span>
                               <span class=""m130"">时间：{4}</span>
                               <span class=""m130"">语言：{5}</span>
                               <span class=""m130"">星级：<span class=""g-star sty-3 star-{7}""></span></span>
                              </p> 
                              <p class=""desc"">{6}</p>
                              <div class=""fix"">
                              <div class=""platform fl"">
                               <span  class=""p-btn az""></span>
                                <span  class=""p-btn ios"" style=""margin-left: -35px;position: absolute;"">手机版</span>
                            
                               </div>
                               <a href=""./index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", gl.GameId, gl.GameName, gl.GameImg, gl.GameBig, gl.GameTime.ToString("yyyy-MM-dd"), LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = gl.GameLang } }).LanguageName, strz, gl.GameGrade));
                }

            }

            dic.Add("pagelist", str.ToString());
            return jss.Serialize(dic);
        }

        /// <summary>
        /// Returning false makes ASP.NET build a new handler for each request, which the
        /// per-instance fields context, dic and rm depend on.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
