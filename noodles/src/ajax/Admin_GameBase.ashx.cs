/*
 * Handles admin requests for game categories, games and game comments, choosing an action from the
 * posted "type" form field and writing that action's string result as the whole response. Create
 * and edit actions return a serialized ReturnMessage through the shared jss and rm fields. The two
 * delete-by-id actions for games and comments return the bare text "ok" or "error". List actions
 * fill the shared dic with a "pagecount" number and a "pagelist" HTML fragment, then serialize it.
 * IsReusable is false, so ASP.NET does not reuse an instance and the per-instance fields start
 * fresh for each request.
 */
using com.DAL.Base;
using com.Model.Base;
using com.Utility;
using dal.noodles;
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace noodles.ajax
{
    /// <summary>
    /// Admin_GameBase 的摘要说明
    /// </summary>
    public class Admin_GameBase : IHttpHandler
    {

        /// <summary>
        /// Assigned at the start of ProcessRequest; every action method reads the form through it,
        /// so they depend on ProcessRequest having run first.
        /// </summary>
        HttpContext context = null;
        string sResult = "";
        System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
        /// <summary>
        /// Output object for the list actions; they add the keys "pagecount" and "pagelist" with
        /// Add, which throws on a repeated key, so one instance can build only one list response.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        string sAdd = "";      // 方法返回值
        /// <summary>
        /// Create and edit actions set only Success here; the other ReturnMessage members keep
        /// whatever defaults the type gives them.
        /// </summary>
        ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Never assigned, so it stays null; it is passed as the parameter list for queries whose
        /// where clause has no parameters ("GameStatus=1", "1=1").
        /// </summary>
        List<dbParam> listPm = null;

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            string rqType = context.Request.Form["type"];
            // Matching is exact and case-sensitive, so clients must send the spellings used below
            // as they stand, including "CataDel" and "gamedel".
            switch (rqType)
            {
                /*分类添加*/
                case "CateAdd":
                    sAdd = CateAddAjax();
                    break;
                /*分类更新*/
                case "CateEdit":
                    sAdd = CateEditAjax();
                    break;
                /*分类删除*/
                case "CataDel":
                    sAdd = CataDelAjax();
                    break;
                /*游戏添加*/
                case "GameAdd":
                    sAdd = GameAddAjax();
                    break;
                /*获取游戏 - 管理*/
                case "GameList":
                    sAdd = GameListAjax();
                    break;
                /* 游戏搜索- 管理*/
                case "GameQueryList":
                    sAdd = GameQueryListAjax();
                    break;
                case "GameQueryLists":
                    sAdd = GameQueryListsAjax();
                    break;
                    /*游戏编辑*/
                case "GameEdit":
                    sAdd = GameEditAjax();
                    break;
                case "gamedel":
                    sAdd = gamedelAjax();
                    break;
                case "PinLun":
                    sAdd = PinLunAjax();
                    break;
                case "CommDel":
                    sAdd = CommDelAjax();
                    break;
                case "Comment":
                    sAdd = CommentAjax();
                    break;

            }
            // When type is missing or matches no case, sAdd keeps its initial "" and an empty body
            // is written.
            context.Response.Write(sAdd);

        }
        #region 添加分类
        /// <summary>
        /// Builds a new category from the posted GameCateName and the current server time, passes
        /// it to the DAL's Add, and reports Success true once Add returns; the result of Add is not
        /// inspected.
        /// </summary>
        public string CateAddAjax()//序列化模型
        {

            string cateName = context.Request.Form["GameCateName"];
            GameCategoryfor m = new GameCategoryfor();
            m.GameCateName = cateName;
            m.GameCateTime = DateTime.Now;
            GameCategoryforDal.m_GameGategoryforDal.Add(m);
            rm.Success = true;
            return jss.Serialize(rm);
        }
        #endregion
        #region 分类更新
        public string CateEditAjax()//序列化模型
        {
            // Convert.ToInt32 turns a missing (null) field into 0, but non-numeric text throws a
            // FormatException.
            int cateid = System.Convert.ToInt32(context.Request.Form["gamecateeditid"]);
            string cateName = context.Request.Form["gamecateeditname"];
            // The stored row is loaded first so that columns not assigned below keep their saved
            // values when Update writes the model back.
            GameCategoryfor model = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam("@GameCateId", cateid) });
            model.GameCateId = cateid;
            model.GameCateName = cateName;
            GameCategoryforDal.m_GameGategoryforDal.Update(model);
            rm.Success = true;
            return jss.Serialize(rm);
        }
        #endregion
        #region 分类删除
        public string CataDelAjax()//序列化模型
        {

            // The id goes into the parameter as the raw posted string, without conversion to a
            // number.
            string id = context.Request.Form["id"];
            List<dbParam> param = new List<dbParam>()
            {
         new dbParam("@GameCateId",id),

            };
            // Both halves of the condition test the same column against the same parameter, so
            // this counts the games currently assigned to the category.
            int gameCount = GameforDal.m_WebGameforDal.GetCount("GameCateId=@GameCateId and GameCateId=@GameCateId", param);
            // A category that still has games is left in place and Success is false; deletion
            // happens only when the count is 0.
            if (gameCount > 0)
            {
                rm.Success = false;
                return jss.Serialize(rm);
            }
            else
            {
                // Reuses the same parameter list as the count, so both queries address the same
                // category id.
                GameCategoryforDal.m_GameGategoryforDal.Delete("GameCateId=@GameCateId", param);
                rm.Success = true;
                return jss.Serialize(rm);
            }

        }
        #endregion
        #region 游戏添加
        /// <summary>
        /// Reads every game field from the form, refuses the request if the description text fails
        /// the FilterHTML check, and otherwise inserts a new Gamefor through the game DAL.
        /// </summary>
        public string GameAddAjax()//序列化模型
        {
            string gamename = context.Request.Form["Game_Name"];
            string gamesimple = context.Request.Form["Game_Simple"];
            string gameimg = context.Request.Form["img"];
            string gameimgzheng = context.Request.Form["imgSelf"];
            string gameimgz = context.Request.Form["imgSelfs"];
            string gameimgn = context.Request.Form["imgSelfn"];
            string gameimgj = context.Request.Form["imgSelfj"];
            string gameimgzhang = context.Request.Form["imgSelfz"];
            // Calling ToString on a missing field throws a NullReferenceException before
            // conversion, whereas the conversions without ToString turn a missing field into 0.
            int gameCate = System.Convert.ToInt32(context.Request.Form["Game_Cate"].ToString());
            string gamebig = context.Request.Form["Game_Big"];
            int gamelang = System.Convert.ToInt32(context.Request.Form["Game_Lang"].ToString());
            int gamegrade = System.Convert.ToInt32(context.Request.Form["Game_Grade"]);
            string gamefen = context.Request.Form["Game_Fen"];
            string gameversion = context.Request.Form["Game_Version"];
            int gamemood = System.Convert.ToInt32(context.Request.Form["Game_Mood"]);
            int gamezan = System.Convert.ToInt32(context.Request.Form["Game_Zan"]);
            int gamecai = System.Convert.ToInt32(context.Request.Form["Game_Cai"]);
            int gamedowns = System.Convert.ToInt32(context.Request.Form["Game_Downs"]);
            int gamegrant = System.Convert.ToInt32(context.Request.Form["Game_grant"]);
            string gamelink = context.Request.Form["Game_Link"];
            string gamelinks = context.Request.Form["Game_Links"];
            string text = context.Request.Form["text"];
            string rotionimg = context.Request.Form["Rotionimg"];
            int rotion = System.Convert.ToInt32(context.Request.Form["Game_Rotion"]);
            int gametop = System.Convert.ToInt32(context.Request.Form["Game_Top"]);
            // The game is saved only when FilterHTML of the posted text is not an empty string;
            // otherwise Success is false and nothing is written.
            if (CRegex.FilterHTML(text) == "")
            {
                rm.Success = false;
            }
            else
            {
                Gamefor m = new Gamefor();
                m.GameName = gamename;
                m.GameSimple = gamesimple;
                m.GameImg = gameimg;
                // The five extra image fields map in order: imgSelf, imgSelfs, imgSelfn, imgSelfj
                // and imgSelfz go to GameImgA through GameImgE, the same mapping GameEditAjax
                // uses.
                m.GameImgA = gameimgzheng;
                m.GameImgB = gameimgz;
                m.GameImgC = gameimgn;
                m.GameImgD = gameimgj;
                m.GameImgE = gameimgzhang;
                m.GameCateId = gameCate;
                m.GameBig = gamebig;
                m.GameLang = gamelang;
                m.GameFen = gamefen;
                m.GameGrade = gamegrade;
                // The posted Game_grant value is stored in GamePower.
                m.GamePower = gamegrant;
                m.GameVersion = gameversion;
                m.GameMood = gamemood;
                m.GameZan = gamezan;
                m.GameCai = gamecai;
                m.GameDowns = gamedowns;
                m.GameLink = gamelink;
                m.GameLinks = gamelinks;
                m.GameCtt = text;
                m.GameRotionImg = rotionimg;
                m.GameRotion = rotion;
                m.GameTop = gametop;
                // New games are stored with status 1, which the list actions render as 审核通过.
                m.GameStatus = 1;
                m.GameTime = DateTime.Now;
                GameforDal.m_WebGameforDal.Add(m);
                rm.Success = true;
            }
            return jss.Serialize(rm);
        }
        #endregion
        #region 游戏编辑
        /// <summary>
        /// Updates an existing game identified by Game_Edit_Id: it loads the stored row, overwrites
        /// it with the posted values and saves it, applying the same FilterHTML text check as
        /// GameAddAjax.
        /// </summary>
        public string GameEditAjax()//序列化模型
        {
            int id = System.Convert.ToInt32(context.Request.Form["id"]);
            // This posted id selects the row to load and is written back into the model's GameId.
            int gameid = System.Convert.ToInt32(context.Request.Form["Game_Edit_Id"].ToString());
            string gamename = context.Request.Form["Game_Edit_Name"];
            string gamesimple = context.Request.Form["Game_Edit_Simple"];
            string gameimg = context.Request.Form["img"];
            string gameimgzheng = context.Request.Form["imgSelf"];
            string gameimgz = context.Request.Form["imgSelfs"];
            string gameimgn = context.Request.Form["imgSelfn"];
            string gameimgj = context.Request.Form["imgSelfj"];
            string gameimgzhang = context.Request.Form["imgSelfz"];
            // Only the edit action reads "imgs" and "imgd"; they end up in GameQuanImg and
            // GameFenImg.
            string quanimg = context.Request.Form["imgs"];
            string fenimg = context.Request.Form["imgd"];
            int gameCate = System.Convert.ToInt32(context.Request.Form["Game_Edit_Cate"].ToString());
            string gamebig = context.Request.Form["Game_Edit_Big"];
            int gamegrade = System.Convert.ToInt32(context.Request.Form["Game_Edit_Grade"]);
            string gamefen = context.Request.Form["Game_Edit_Fen"];
            int gamelang = System.Convert.ToInt32(context.Request.Form["Game_Edit_Lang"].ToString());
            string gameversion = context.Request.Form["Game_Edit_Version"];
            int gamemood = System.Convert.ToInt32(context.Request.Form["Game_Edit_Mood"]);
            int gamezan = System.Convert.ToInt32(context.Request.Form["Game_Edit_Zan"]);
            int gamecai = System.Convert.ToInt32(context.Request.Form["Game_Edit_Cai"]);
            int gametop = System.Convert.ToInt32(context.Request.Form["Game_Edit_Top"]);
            int gamegrant = System.Convert.ToInt32(context.Request.Form["Game_Edit_grant"]);
            int gamedowns = System.Convert.ToInt32(context.Request.Form["Game_Edit_Downs"]);
            int gamerotion = System.Convert.ToInt32(context.Request.Form["Game_Edit_Rotion"]);
            string  rotionimg = context.Request.Form["Rotionimg"];
            string gamelink = context.Request.Form["Game_Edit_Link"];
            string gamelinks = context.Request.Form["Game_Edit_Links"];
            // Game_Edit_Jujue is stored in GameJuJue and Game_Edit_Notes in GameSus.
            string gamejuejue = context.Request.Form["Game_Edit_Jujue"];
            string gamenotes = context.Request.Form["Game_Edit_Notes"];
            // Status comes from the form, so an edit can move a game between 0, 1 and 2, the
            // values the search lists label as pending, approved and rejected.
            int gamestatus = System.Convert.ToInt32(context.Request.Form["Game_Edit_Status"]);
            string text = context.Request.Form["text"];
            if (CRegex.FilterHTML(text)=="")
            {
                rm.Success = false;
            }
            else 
            {
                // Loading the existing row keeps columns this method never assigns, such as
                // GameTime, at their stored values.
                Gamefor m = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam("@GameId", gameid) });
                m.GameId = gameid;
                m.GameName = gamename;
                m.GameSimple = gamesimple;
                m.GameImg = gameimg;
                m.GameImgA = gameimgzheng;
                m.GameImgB = gameimgz;
                m.GameImgC = gameimgn;
                m.GameImgD = gameimgj;
                m.GameImgE = gameimgzhang;
                m.GameFenImg = fenimg;
                m.GameQuanImg = quanimg;
                m.GameCateId = gameCate;
                m.GameBig = gamebig;
                m.GameGrade = gamegrade;
                m.GameFen = gamefen;
                m.GameSus = gamenotes;
                m.GameJuJue = gamejuejue;
                m.GamePower = gamegrant; ;
                m.GameLang = gamelang;
                m.GameVersion = gameversion;
                m.GameMood = gamemood;
                m.GameZan = gamezan;
                m.GameCai = gamecai;
                m.GameDowns = gamedowns;
                m.GameLink = gamelink;
                m.GameLinks = gamelinks;
                m.GameRotion = gamerotion;
                m.GameTop = gametop;
                m.GameRotionImg = rotionimg;
                m.GameStatus = gamestatus;
                m.GameCtt = text;

                GameforDal.m_WebGameforDal.Update(m);
                rm.Success = true;
            }
            return jss.Serialize(rm);

        }
        #endregion
        #region 游戏管理
        /// <summary>
        /// Returns one page of games with status 1 as HTML rows, together with the total count of
        /// such games.
        /// </summary>
        public string GameListAjax()
        {

            StringBuilder strHtml = new StringBuilder();
            // A missing pagesize or pageindex becomes 0 and is passed on to GetList unchanged.
            int pagesize = System.Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = System.Convert.ToInt32(context.Request.Form["pageindex"]);

            // The value stored under "pagecount" is the row count that GetCount returns for status
            // 1.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameStatus=1", listPm);

            dic.Add("pagecount", pagecount);

            // Only the four named columns are requested, so the other Gamefor properties are not
            // filled from the query; rows are ordered by GameTime, and the boolean passed here is
            // true, where the search lists pass false.
            List<Gamefor> listgame = GameforDal.m_WebGameforDal.GetList("GameStatus=1", pagesize, pageindex, true, "GameId,GameName,GameStatus,GameTime", "GameTime", listPm);
            foreach (Gamefor m in listgame)
            {
                // Only status 1 rows produce markup, and these rows have no 更新版本 link, unlike the
                // search lists.
                if (m.GameStatus == 1)
                {
                    // {0} is the GameId, used both in the first cell and in the edit link, {1} is
                    // the name and {3} the time written as yyyy-MM-dd, two spaces, HH:mm:ss; the
                    // status argument {2} is passed but not used, because the label text is fixed.
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a></li>
                </ul>", m.GameId,m.GameName,m.GameStatus,m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
         

            }
            dic.Add("pagelist", strHtml.ToString());

            return jss.Serialize(dic);
        }
        /// <summary>
        /// Searches games by name across all statuses and returns the count and one page of HTML
        /// rows, each labelled with its review state.
        /// </summary>
        public string GameQueryListsAjax()
        {
            StringBuilder strHtml = new StringBuilder();
            string gameType = context.Request.Form["GameQueryName"];
            int pagesize = System.Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = System.Convert.ToInt32(context.Request.Form["pageindex"]);
            //添加指定要查询游戏的参数
            List<dbParam> param = new List<dbParam>() { new dbParam("@GameName", "%" + gameType + "%") };
            // The name is wrapped in % on both sides, so "abc" matches any name containing abc; a
            // missing field concatenates as "", which gives "%%" and matches every game.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameName like @GameName", param);

            dic.Add("pagecount", pagecount);

            // Unlike GameListAjax there is no status filter, so the count includes every status,
            // even ones that produce no row below.
            List<Gamefor> listgame = GameforDal.m_WebGameforDal.GetList("GameName like @GameName", pagesize, pageindex, false, "GameId,GameName,GameStatus,GameTime", "GameTime", param);
            foreach (Gamefor m in listgame)
            {
                // Status 1 is shown as 审核通过, 0 as 等待审核 and 2 as red 审核不通过; any other value is
                // counted but produces no row.
                if (m.GameStatus == 1)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus, m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
                if (m.GameStatus == 0)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">等待审核</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus, m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
                if (m.GameStatus == 2)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">审核不通过</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus, m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
            }
            dic.Add("pagelist", strHtml.ToString());

            return jss.Serialize(dic);

        }
        /// <summary>
        /// Searches games by id through a LIKE pattern instead of an equality test, returning the
        /// count and HTML rows in the same format as GameQueryListsAjax.
        /// </summary>
        public string GameQueryListAjax()
        {
            StringBuilder strHtml = new StringBuilder();
            // A missing or empty GameQueryId converts to 0.
            int gameId = System.Convert.ToInt32(context.Request.Form["GameQueryId"]);
            int pagesize = System.Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = System.Convert.ToInt32(context.Request.Form["pageindex"]);
            //添加指定要查询游戏的参数
            List<dbParam> param = new List<dbParam>() { new dbParam("@GameId", "%" + gameId + "%") };
            // The id is wrapped in %, so 12 becomes "%12%", and LIKE matches any GameId whose
            // digits contain 12, such as 112 or 120.
            int pagecount = GameforDal.m_WebGameforDal.GetCount("GameId like @GameId", param);

            dic.Add("pagecount", pagecount);

            List<Gamefor> listgame = GameforDal.m_WebGameforDal.GetList("GameId like @GameId", pagesize, pageindex, false, "GameId,GameName,GameStatus,GameTime", "GameTime", param);
            foreach (Gamefor m in listgame)
            {
                // The three status branches match those of the name search; rows with other status
                // values are counted but not rendered.
                if (m.GameStatus == 1)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus,m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
                if (m.GameStatus == 0)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">等待审核</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus, m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
                if (m.GameStatus == 2)
                {
                    strHtml.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">审核不通过</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", m.GameId, m.GameName, m.GameStatus, m.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
                }
            }
            dic.Add("pagelist", strHtml.ToString());

            return jss.Serialize(dic);

        }

        #endregion


        /// <summary>
        /// Deletes the game with the posted id and answers with plain text rather than JSON, so the
        /// client checks for "ok" or "error".
        /// </summary>
        public string gamedelAjax()//序列化模型
        {

            string id = context.Request.Form["gamedelid"];
            List<dbParam> param = new List<dbParam>()
            {
                 new dbParam("@GameId",id),

            };
            int rows = GameforDal.m_WebGameforDal.Delete("GameId=@GameId", param);
            // When no row matches the id, Delete affects 0 rows and the response is "error".
            if (rows > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }
        #region 游戏评论

        /// <summary>
        /// Lists all comments one page at a time, with the description of each comment's game, and
        /// returns the count plus HTML rows that carry reply and delete controls.
        /// </summary>
        public string PinLunAjax()
        {


            StringBuilder strHtml = new StringBuilder();

            int pagesize = System.Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = System.Convert.ToInt32(context.Request.Form["pageindex"]);

            // "1=1" applies no filter, so the count covers every comment whatever its status.
            int pagecount = GameCommentforDal.m_GameCommentforDal.GetCount("1=1", listPm);

            dic.Add("pagecount", pagecount);

            // GameComText is not among the requested columns, so the listing has only the title,
            // IP, time and status of each comment.
            List<GameCommentfor> PinComment = GameCommentforDal.m_GameCommentforDal.GetList("1=1", pagesize, pageindex, true, "GameComId,GameId,GameComTitle,GameComIP,GameComTime,GameComStatus", "GameComTime", listPm);

            foreach (GameCommentfor m in PinComment)
            {
                // Status 0 is shown as 等待审核 and 1 as 审核通过; comments with any other status are
                // counted but not rendered.
                if (m.GameComStatus == 0)
                {
                    // Each row runs its own GetModel to fetch the game, which is one extra query
                    // per comment; if the game is gone, the ?? fallback gives an empty Gamefor
                    // whose null GameSimple prints as an empty cell. The IP is HTML-encoded for
                    // display and URL-encoded for the search link in {5}, and the delete button
                    // passes the comment id to the client-side CommDel function.
                    strHtml.Append(string.Format(@"<ul class=""commentlist"">
            <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">等待审核</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={5}"" target=""_blank"">{3}</a></li>
                   <li class=""l4"">{4}</li>
                   <li class=""l6""><a href=""Admin_GameCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""CommDel({0})"">删除</button></li>
                   </ul>", m.GameComId, HttpUtility.HtmlEncode((GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam("@GameId", m.GameId) }) ?? new Gamefor()).GameSimple), HttpUtility.HtmlEncode(m.GameComTitle), HttpUtility.HtmlEncode(m.GameComIP), m.GameComTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.UrlEncode(m.GameComIP)));
                }
                if (m.GameComStatus == 1)
                {
                    strHtml.Append(string.Format(@"<ul class=""commentlist"">
            <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">审核通过</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={5}"" target=""_blank"">{3}</a></li>
                   <li class=""l4"">{4}</li>
                   <li class=""l6""><a href=""Admin_GameCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""CommDel({0})"">删除</button></li>
                   </ul>", m.GameComId, HttpUtility.HtmlEncode((GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<dbParam>() { new dbParam("@GameId", m.GameId) }) ?? new Gamefor()).GameSimple), HttpUtility.HtmlEncode(m.GameComTitle), HttpUtility.HtmlEncode(m.GameComIP), m.GameComTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.UrlEncode(m.GameComIP)));
                }
            }
            dic.Add("pagelist", strHtml.ToString());
            return jss.Serialize(dic);
        }
        #endregion

        /// <summary>
        /// Deletes the comment with the posted id and answers "ok" when at least one row was
        /// removed, or "error" otherwise, as plain text.
        /// </summary>
        public string CommDelAjax()//序列化模型
        {

            string id = context.Request.Form["id"];
            List<dbParam> param = new List<dbParam>()
            {
            new dbParam("@GameComId",id),

            };
            int rows = GameCommentforDal.m_GameCommentforDal.Delete("GameComId=@GameComId", param);
            if (rows > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }

        }

        /// <summary>
        /// Saves an admin's edit or reply to a comment: it loads the stored comment, replaces its
        /// text and title, and changes its status only when the site configuration allows it.
        /// </summary>
        public string CommentAjax()//序列化模型
        {
            int Commentid = System.Convert.ToInt32(context.Request.Form["gamecomsid"]);
            string comtext = context.Request.Form["text"];
            string comtitle = context.Request.Form["con"];

            // Reads the site configuration row with WebId 1, whose WebGameComStatus decides below
            // whether the posted status is applied.
            Configfor c = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam("@WebId", 1) });
            // The comment is loaded first so that columns not assigned here, such as GameId and
            // GameComIP, keep their stored values on Update.
            GameCommentfor model = GameCommentforDal.m_GameCommentforDal.GetModel("GameComId=@GameComId", new List<dbParam>() { new dbParam("@GameComId", Commentid) });
            model.GameComId = Commentid;
            // Only when WebGameComStatus is 1 is commenteditstatus read and applied; otherwise the
            // comment keeps its stored status.
            if (c.WebGameComStatus == 1)
            {
                int comstatus = System.Convert.ToInt32(context.Request.Form["commenteditstatus"]);
                model.GameComStatus = comstatus;

            }
            // The posted "text" becomes the comment body and "con" becomes its title.
            model.GameComText = comtext;
            model.GameComTitle = comtitle;
            GameCommentforDal.m_GameCommentforDal.Update(model);

            rm.Success = true;
            return jss.Serialize(rm);
        }

        #region 可重用类型
        /// <summary>
        /// Returning false stops ASP.NET from reusing an instance, which keeps the per-request
        /// fields (context, rm, dic) from carrying over between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
