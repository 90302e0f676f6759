/*
 * Serves the site's front-end Ajax posts. ProcessRequest reads the posted type field, calls one
 * handler method and writes the string that method returns as the response body. FeedAjax,
 * TortAjax and PinLunAjax store user submissions: feedback, infringement reports and comments.
 * Feedback and reports are limited per IP per day by counts held in a config row. The other
 * methods fetch one page of software, game, app, news or comment rows and return JSON with a
 * pagecount and a pagelist of ready-made HTML. All methods share the request context and the rm
 * and dic result objects held in instance fields, which is why IsReusable returns false.
 */
using com.Model.Base;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using com.Utility;
using com.DAL.Base;
using dal.noodles;
using Model.noodles;

namespace noodles.ajax
{
    /// <summary>
    /// 前台Ajax请求处理
    /// </summary>
    public class Overall : IHttpHandler
    {
        /// <summary>
        /// Set by the chosen handler method. If the posted type matches no case, it keeps its
        /// initial value and that value is written as the body.
        /// </summary>
        private string json = ""; //返回前台的json
        /// <summary>
        /// One serializer turns either rm or dic into the response JSON.
        /// </summary>
        private JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// Result object for the submission methods, serialized with its Success flag and, on
        /// TortAjax's success path, an Info message.
        /// </summary>
        ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Result for the list methods. pagecount and pagelist are put in with Add, which throws on
        /// a key already present, so a list method can fill it only once per instance.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        /// <summary>
        /// Passed as the parameter list by the list methods whose filters have no placeholders.
        /// Nothing in this class assigns it, so it stays null; the search methods declare a local
        /// param that hides this field.
        /// </summary>
        private List<dbParam> param = null;
       
        /// <summary>
        /// Saved in ProcessRequest so the handler methods can read Request.Form without taking the
        /// context as an argument. It must be set before any of them runs.
        /// </summary>
        private HttpContext context = null;

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // Set before Form is read so that posted Chinese text is decoded as UTF-8.
            context.Request.ContentEncoding = System.Text.Encoding.GetEncoding("utf-8");
            //分析type  来进行调用
            switch (context.Request.Form["type"])
            {
                //文章
                #region 文章
                case "feed"://反馈
                    // Submission types: each returns a serialized ReturnMessage, except PinLun,
                    // which can also return a bare string.
                    json = FeedAjax();
                    break;
                case "Tort"://侵权
                    json = TortAjax();
                    break;
                case "PinLun"://评论
                    json = PinLunAjax();
                    break;
                // Comment list and category news list both return dic JSON, with page sizes and
                // visibility taken from a config row picked by the posted pid.
                case "PinlunList"://评论
                    json = PinlunListAjax();
                    break;
                case "NewsCateList"://新闻
                    json = NewsCateListAjax();
                    break;
                #endregion
                //列表
                #region 列表
                case "Soft": //软件
                    // Search lists: match a posted title and render li items with descriptions.
                    json = SoftAjax();
                    break;
                case "News": //新闻
                    json = NewsAjax();
                    break;
                case "Game": //游戏
                    json = GameAjax();
                    break;
                case "App": //应用
                    json = AppAjax();
                    break;
                // Plain lists: no title filter, and each row is rendered as a table row.
                case "SoftList": //软件
                    json = SoftListAjax();
                    break;
                case "GameList": //游戏
                    json = GameListAjax();
                    break;
                case "AppList": //应用
                    json = AppListAjax();
                    break;
                case "NewsList": //新闻
                    json = NewsListAjax();
                    break;
                #endregion
            }
            // Written as plain text with no content type set here. The client must parse it itself
            // and must allow for the bare strings No and errer from PinLun.
            context.Response.Write(json);
        }
        /// <summary>
        /// 反馈
        /// </summary>
        /// <returns></returns>
        public string FeedAjax()
        {
            // pid, ids and pcontent must all be posted: a missing field makes ToString throw, and
            // a non-numeric pid or ids makes Convert.ToInt32 throw FormatException.
            int DataId = Convert.ToInt32(context.Request.Form["pid"].ToString());
            int Ids = Convert.ToInt32(context.Request.Form["ids"].ToString());
            string pContent = context.Request.Form["pcontent"].ToString();
            string IP = WebHelp.GetIP();
            //判断
            List<dbParam> dbPar = new List<dbParam>()
                           {
                               new dbParam(){ParamName="@pcontent",ParamValue=pContent},
                                new dbParam(){ParamName="@FeedId",ParamValue=DataId},
                                  new dbParam(){ParamName="@FeedIP",ParamValue=IP},
                                      new dbParam(){ParamName="@Time",ParamValue=DateTime.Now.ToString("yyyy-MM-dd")  },
                                new dbParam(){ParamName="@DataId",ParamValue=DataId}
                       };


            // Counts today's feedback from this IP on this DataId. SQL Server style 23 turns
            // FeedTime into yyyy-mm-dd text, so it compares with @Time, which is formatted the
            // same way. The other entries in dbPar are not referenced by this filter.
            int count = FeedforDal.m_FeedforDal.GetCount("FeedIP=@FeedIP and DataId=@DataId and  CONVERT(varchar(100), FeedTime, 23)=@Time", dbPar);
            // ids selects the config row whose WebFeed is the daily limit. The row is read without
            // a null check, so ids must name an existing row.
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = Ids } });
            Feedfor fo = FeedforDal.m_FeedforDal.GetModel("FeedCtt=@pcontent", dbPar);          
            // Example: with WebFeed 3 and two entries already today, count is 2 and the post is
            // stored. A fourth attempt sees 3 and gets Success false. A limit of 0 refuses every
            // post.
            if (count >= wc.WebFeed)
            {
                rm.Success = false;
            }
            else
            {
                Feedfor feed = new Feedfor();
                feed.DataId = DataId;
                feed.FeedCtt = pContent;
                feed.FeedIP = WebHelp.GetIP();
                // FeedTime keeps the full time of day; the count query compares only its date
                // part.
                feed.FeedTime = DateTime.Now;
                //添加
                FeedforDal.m_FeedforDal.Add(feed);
                rm.Success = true;
            }
            // Only Success is set on this path, so the client tells the two outcomes apart by that
            // flag alone.
            return jss.Serialize(rm);
        }
        public string TortAjax()
        {
            // ids picks the config row holding WebTork, the per-IP daily report limit. All seven
            // form fields must be present or ToString throws.
            int ids = Convert.ToInt32(context.Request.Form["ids"].ToString());
            string Tort_Name = context.Request.Form["Tort_Name"].ToString();
            string Tort_Link = context.Request.Form["Tort_Link"].ToString();
            string pContent = context.Request.Form["pContent"].ToString();
            string imgSelf = context.Request.Form["imgSelf"].ToString();
             string imgSelfs = context.Request.Form["imgSelfs"].ToString();
             string imgSelfss = context.Request.Form["imgSelfss"].ToString();
             string IP = WebHelp.GetIP();

            

            //判断
            List<dbParam> dbPar = new List<dbParam>()
                           {
                               new dbParam(){ParamName="@Tort_Name",ParamValue=Tort_Name },
                                  new dbParam(){ParamName="@TortIP",ParamValue=IP},
                                      new dbParam(){ParamName="@Time",ParamValue=DateTime.Now.ToString("yyyy-MM-dd")}
                       };


            // Counts reports from this IP today across all items. Feedback, by contrast, also
            // filters by DataId, so one IP shares a single report quota for the whole site.
            int count = TortforDal.m_TortforDal.GetCount("TortIP=@TortIP and  CONVERT(varchar(100), TortTime, 23)=@Time", dbPar);
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = ids } });
            Tortfor wa = TortforDal.m_TortforDal.GetModel("TortName=@Tort_Name", dbPar);
            // Example: with WebTork 2, an IP can file two reports a day. The third sees count 2
            // and gets Success false with no Info text set.
            if (count >= wc.WebTork)
            {
                rm.Success = false;
            }
            else
            {
                Tortfor tort = new Tortfor();
                tort.TortName = Tort_Name;
                tort.TortLink = Tort_Link;
                tort.TortCtt = pContent;
                // The three image strings are stored as posted: imgSelf, imgSelfs and imgSelfss go
                // to TortImg, TortImgA and TortImgB.
                tort.TortImg = imgSelf;
                tort.TortImgA = imgSelfs;
                tort.TortImgB = imgSelfss;
                tort.TortIP = WebHelp.GetIP();
                tort.TortTime = DateTime.Now;
                //添加
                TortforDal.m_TortforDal.Add(tort);
                rm.Success = true;
                // Info is set only on success, so a refused report carries no message.
                rm.Info = "提交成功";
            }
            return jss.Serialize(rm);
        }
        /// <summary>
        /// 评论
        /// </summary>
        /// <returns></returns>
        public string PinLunAjax()
        {
            // hidqid is the news id and must be posted and numeric. It is stored as both NewsComId
            // and NewsId of the new comment.
            int Id = Convert.ToInt32(context.Request.Form["hidqid"].ToString());
            string content = context.Request.Form["text"];
            // Sensitive words are checked on the text after CRegex.FilterHTML, while the raw
            // posted text is what gets stored.
            string contenttext = CRegex.FilterHTML(content);
            //验证是否存在敏感词
            int count = ConfigDal.SensitiveWords(contenttext);
            // Any sensitive-word hit returns the bare string No rather than JSON, so the caller
            // must test for it before parsing.
            if (count > 0)
            {
                return "No";
            }
            else
            {
                // A comment whose filtered text is empty returns the bare string errer, and
                // nothing is stored.
                if (CRegex.FilterHTML(content) == "")
                {
                    return "errer";
                }
                else
                {
                    NewsCommentfor piao = new NewsCommentfor();
                    piao.NewsComId = Id;
                    // The raw comment goes into NewsComTitle and NewsComText starts empty.
                    // PinlunListAjax HTML-encodes the title when it renders it and shows
                    // NewsComText below it.
                    piao.NewsComText = "";
                    piao.NewsComTitle = content;
                    piao.NewsId = Id;
                    piao.NewsComIP = WebHelp.GetIP();
                    piao.NewsComTime = DateTime.Now;
                    NewsCommentforDal.m_NewsCommentforDal.Add(piao);
                    rm.Success = true;
                    return jss.Serialize(rm);
                }
            }
        }
        #region 三个列表
        /// <summary>
        /// Searches app entries by name within the app categories. Returns pagecount plus one HTML
        /// li per entry on the requested page.
        /// </summary>
        public string AppAjax()
        {
            StringBuilder sb = new StringBuilder();
            string title = context.Request.Form["title"];
            // A missing pagesize or pageindex reaches Convert.ToInt32 as null and becomes 0; a
            // non-numeric value throws FormatException.
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            // The category list comes from config row 1, not from a posted id.
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // A missing title gives the pattern %%, because null concatenates as empty, so every
            // name matches.
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@GameName",ParamValue="%"+title+"%"}
            };
            // WebAppClassPara is placed as text inside IN (...), so it must hold a comma-separated
            // list of category ids. Only GameStatus 1 rows are counted.
            int count = GameforDal.m_WebGameforDal.GetCount("GameName like @GameName and GameCateId in (" + wc.WebAppClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", count);
            // Uses the same filter and parameters as the count query, which keeps pagecount and
            // the page in step. Only the listed columns are loaded.
            List<Gamefor> list = GameforDal.m_WebGameforDal.GetList("GameName like @GameName and GameCateId in (" + wc.WebAppClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            if (list != null && list.Count > 0)
            {
                foreach (Gamefor g in list)
                {

                    // Example: a 200-character filtered description becomes its first 150
                    // characters plus ..., 153 in all. One of exactly 150 characters is kept
                    // whole.
                    string gctt = CRegex.FilterHTML(g.GameCtt).Length > 150 ? CRegex.FilterHTML(g.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(g.GameCtt);

                    // Placeholders: {0} is the id in the links, {1} the name, {2} the image used
                    // as both src and alt, {3} the size, {4} the date, {5} the language name, {6}
                    // the short description, and {7} the grade used in the star-{7} class. The
                    // language name costs one query per row and is read without a null check, so
                    // every GameLang must match a language row.
                    sb.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""/App/index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""/App/index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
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
                               <a href=""/App/index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", g.GameId, g.GameName, g.GameImg, g.GameBig, g.GameTime.ToString("yyyy-MM-dd"),
            LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = g.GameLang } }).LanguageName, gctt, g.GameGrade));

                }
            }
            // pagelist is added even when the page has no rows, giving an empty string.
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// Works as AppAjax does but filters by WebGameClassPara and links to /Game/ pages, so the
        /// two differ only in category set and URL prefix.
        /// </summary>
        public string GameAjax()
        {
            StringBuilder sb = new StringBuilder();
            string title = context.Request.Form["title"];
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@GameName",ParamValue="%"+title+"%"}
            };
            // WebGameClassPara is inserted verbatim into IN (...), as in AppAjax, and must be a
            // comma-separated id list.
            int count = GameforDal.m_WebGameforDal.GetCount("GameName like @GameName and GameCateId in (" + wc.WebGameClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", count);
            List<Gamefor> list = GameforDal.m_WebGameforDal.GetList("GameName like @GameName and GameCateId in (" + wc.WebGameClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            if (list != null && list.Count > 0)
            {
                foreach (Gamefor g in list)
                {

                    string gctt = CRegex.FilterHTML(g.GameCtt).Length > 150 ? CRegex.FilterHTML(g.GameCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(g.GameCtt);

                    sb.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""/Game/index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"">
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
                               <a href=""/Game/index.aspx?Gamesid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", g.GameId, g.GameName, g.GameImg, g.GameBig, g.GameTime.ToString("yyyy-MM-dd"),
            LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = g.GameLang } }).LanguageName, gctt, g.GameGrade));

                }
            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// Searches all news by name. Unlike the game, app and software searches, it has no status
        /// filter.
        /// </summary>
        public string NewsAjax()
        {
            StringBuilder sb = new StringBuilder();
            string title = context.Request.Form["title"];
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@NewsName",ParamValue="%"+title+"%"}
            };
            int count = NewsforDal.m_WebNewsforDal.GetCount("NewsName like @NewsName", param);
            // The list is iterated directly, so GetList must return a list, which may be empty.
            List<Newfor> list = NewsforDal.m_WebNewsforDal.GetList("NewsName like @NewsName", pagesize, pageindex, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime", param);
            dic.Add("pagecount", count);
            foreach (Newfor n in list)
            {

                string gctt = CRegex.FilterHTML(n.NewsCtt).Length > 150 ? CRegex.FilterHTML(n.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(n.NewsCtt);

                // {3} and {4} split NewsTime into its date and HH:mm:ss parts. The image alt uses
                // the title rather than the image path.
                sb.Append(string.Format(@"<li class=""item"">
                            <div class=""pr"">
                                <h3 class=""title"">
                                    <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">{1}</a>
                                </h3>
                                <div class=""fix item-main"">
                                    <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                        <img class=""img fl"" src=""{2}"" alt=""{1}"" width=""240"" height=""180"">
                                    </a>
                                    <div class=""info"">
                                        <p class=""detail f12"">
                                            <span>{3}</span>
                                            <span class=""ml30"">{4}</span>
                                        </p>
                                        <p class=""desc"">{5}</p>
                                    </div>
                                </div>
                            </div>
                        </li>
                  ", n.NewsId, n.NewsName, n.NewsImg, n.NewsTime.ToString("yyyy-MM-dd"), n.NewsTime.ToString("HH:mm:ss"), gctt));
            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// Searches published software (DataStatus 1) by name and renders li items like AppAjax,
        /// with an extra licence field.
        /// </summary>
        public string SoftAjax()
        {
            StringBuilder sb = new StringBuilder();
            string title = context.Request.Form["title"];
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@DataName",ParamValue="%"+title+"%"}
            };
            int count = DataforDal.m_DataforDal.GetCount("DataStatus=1 and DataName like @DataName", param);
            dic.Add("pagecount", count);
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataName like @DataName", pagesize, pageindex, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime", param);
            if (list != null && list.Count > 0)
            {
                foreach (Datafor d in list)
                {
                    string sq = "";
                    // DataPower 1 to 4 selects the licence label. Any other value leaves sq empty,
                    // so the label shows nothing after the colon.
                    switch (d.DataPower)
                    {
                        case 1: sq = "免费软件";
                            break;
                        case 2: sq = "试用软件";
                            break;
                        case 3: sq = "商用软件";
                            break;
                        case 4: sq = "收费软件";
                            break;
                    }
                    string dctt = CRegex.FilterHTML(d.DataCtt).Length > 150 ? CRegex.FilterHTML(d.DataCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(d.DataCtt);

                    // {8} is the licence label, and the platform button in this template reads
                    // PC版. The language lookup per row has the same requirement as in AppAjax.
                    sb.Append(string.Format(@"<li class=""item"">
                    <div class=""pr"">
                      <h3 class=""title"">
                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""txt"">{1}</a>
                      </h3>
                       <div class=""fix item-main"">
                        <a href=""/Soft/index.aspx?Dataid={0}""  title=""{1}"" target=""_blank"">
                           <img class=""soft-img fl"" src=""{2}"" alt=""{2}"" width=""70"" height=""70"">
                         </a>
                         <div class=""info"">
                              <p class=""detail f12"">
                               <span>大小：{3}</span>
                               <span class=""m130"">时间：{4}</span>
                               <span class=""m130"">语言：{5}</span>
                               <span class=""m130"">授权：{8}</span>
                               <span class=""m130"">星级：<span class=""g-star sty-3 star-{7}""></span></span>
                              </p> 
                              <p class=""desc"">{6}</p>
                              <div class=""fix"">
                              <div class=""platform fl"">
                               <a href=""/Soft/index.aspx?Dataid={0}""  title=""{1}"" target=""_blank"" class=""p-btn pc"">PC版</a>
                               </div>
                               <a href=""/Soft/index.aspx?Dataid={0}""  title=""{1}"" target=""_blank"" class=""btn fr"">立即下载</a>
                               </div>
                            </div>
                         </div>
                       </div>
                  </li>", d.DataId, d.DataName, d.DataImg, d.DataBig, d.DatasTime.ToString("yyyy-MM-dd"),
            LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = d.DataLang } }).LanguageName, dctt, d.DataGrade, sq));

                }
            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        /// <summary>
        /// Lists one page of comments for news hidqid. pid selects the config row whose
        /// WebNewsComStatus is the lowest status shown.
        /// </summary>
        public string PinlunListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int id = Convert.ToInt32(context.Request.Form["hidqid"]);
            int pid = Convert.ToInt32(context.Request.Form["pid"]);
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@NewsId",ParamValue=id}
            };
            // pagecount counts every comment on the news, including those the status check below
            // hides, so it can exceed the number of rows rendered.
            int count = NewsCommentforDal.m_NewsCommentforDal.GetCount("NewsId=@NewsId and 1=1", param);
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = pid } });
            List<NewsCommentfor> list = NewsCommentforDal.m_NewsCommentforDal.GetList("NewsId=@NewsId", pagesize, pageindex, true, "NewsComTitle,NewsComText,NewsComTime,NewsComStatus", "NewsComTime", param);
            dic.Add("pagecount", count);
            foreach (NewsCommentfor nc in list)
            {
                // Example: with WebNewsComStatus 1, a comment with status 0 is skipped and one
                // with status 1 or 2 is shown. A hidden comment still takes a slot on its page.
                if (nc.NewsComStatus >= wc.WebNewsComStatus)
                {
                    // {0} is the HTML-encoded comment, {1} NewsComText as stored, and {2} the time
                    // with seconds.
                    sb.Append(string.Format(@"<div class=""comment_item level_0"" style=""margin-top: 36px;"">
                            <div class=""default_box mb30"">
                            <div class=""head_portrait fl"">
                        <p class=""user_type"">游客：</p></div>
                       <div class=""comment_cont fl"" style=""width: 715px"">
                    {0}<div class=""info"">
               <p>发表于：{2}</p></span></div></div></div></div>
                   <div class=""comment_item level_1""  style=""width:100%;box-sizing: border-box;height: 98px;border-bottom: 1px dashed #e4e4e4;"">
                     <div class=""default_box revert_box mb30"">
                    <div class=""comment_cont fl"" style=""width: 646px;"">
                    {1}
                      </div></div></div>", HttpUtility.HtmlEncode(nc.NewsComTitle), nc.NewsComText, nc.NewsComTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);


        }
        /// <summary>
        /// Pages the news of category Cataid, with pid selecting the config row.
        /// </summary>
        public string NewsCateListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int cid = Convert.ToInt32(context.Request.Form["Cataid"]);
            int pid = Convert.ToInt32(context.Request.Form["pid"]);
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<dbParam> param = new List<dbParam>(){
              new dbParam(){ParamName="@CateId",ParamValue=cid}
            };
            int count = NewsforDal.m_WebNewsforDal.GetCount("CateId=@CateId", param);
            dic.Add("pagecount", count);
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = pid} });
            // The assignment inside the call replaces the posted pagesize with wc.WebNewsPager, so
            // the config row decides the page size, not the client.
            List<Newfor> list = NewsforDal.m_WebNewsforDal.GetList("CateId=@CateId", pagesize = wc.WebNewsPager, pageindex, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime", param);
            foreach (Newfor n in list)
            {

                string gctt = CRegex.FilterHTML(n.NewsCtt).Length > 150 ? CRegex.FilterHTML(n.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(n.NewsCtt);

                // Links are relative (index.aspx?Newsid=...), so they resolve against the page
                // that inserts this HTML.
                sb.Append(string.Format(@"<li class=""item"">
                            <div class=""pr"">
                                <h3 class=""title"">
                                    <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">{1}</a>
                                </h3>
                                <div class=""fix item-main"">
                                    <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                        <img class=""img fl"" src=""{2}"" alt=""{1}"" width=""240"" height=""180"">
                                    </a>
                                    <div class=""info"">
                                        <p class=""detail f12"">
                                            <span>{3}</span>
                                            <span class=""ml30"">{4}</span>
                                        </p>
                                        <p class=""desc"">{5}</p>
                                    </div>
                                </div>
                            </div>
                        </li>
                  ", n.NewsId, n.NewsName, n.NewsImg, n.NewsTime.ToString("yyyy-MM-dd"), n.NewsTime.ToString("HH:mm:ss"), gctt));
            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        #endregion
        #region 三个列表2
        /// <summary>
        /// Builds table rows for one page of published software, with no name search.
        /// </summary>
        public string SoftListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            // Passes the param field, which is null here, because the filter has no placeholders.
            int count = DataforDal.m_DataforDal.GetCount("DataStatus=1", param);
            dic.Add("pagecount", count);
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataStatus=1", pagesize, pageindex, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime", param);
            if (list != null && list.Count > 0)
            {
                foreach (Datafor d in list)
                {
                    // Rows are checked again for DataStatus 1, which the query filter already
                    // requires.
                    if (d.DataStatus == 1)
                    {
                        sb.Append(string.Format(@"<tr>
                                <td>
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"">
                                        <div class=""td_1"">
                                            <img src=""{2}"" alt=""{1}"">{1}
                                        </div>
                                    </a>
                                </td>
                                <td class=""td_2""><a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank""><span class=""g-star sty-5 star-{3}""></span></a></td>
                                <td class=""td_3""><a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"">{4}</a></td>
                                <td class=""td_3""><a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"">{5}</a></td>
                                <td class=""td_3""><a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"">{6}</a></td>
                            </tr>", d.DataId, d.DataName, d.DataImg, d.DataGrade, d.DatasTime.ToString("yyyy-MM-dd"),
                LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = d.DataLang } }).LanguageName,
                d.DataBig));
                    }

                }
                // pagelist is added only when the page has rows. An empty page returns JSON with
                // pagecount alone, so the client must allow for a missing pagelist.
                dic.Add("pagelist", sb.ToString());
            }
            return jss.Serialize(dic);
        }
        /// <summary>
        /// Table rows of news titles and dates across all news. The 1=1 filter matches every row.
        /// </summary>
        public string NewsListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            int count = NewsforDal.m_WebNewsforDal.GetCount("1=1", param);
            dic.Add("pagecount", count);
            List<Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", pagesize, pageindex, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime", param);

            foreach (Newfor n in list)
            {
                sb.Append(string.Format(@"<tr>
                                <td>
                                    <a href=""/News/index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"">
                                        <div class=""td_1 td_1_1"">{1}</div>
                                    </a>
                                </td>
                                <td class=""td_3 td_3_3""><a href=""/News/index.aspx?Newsid={0}"" target=""_blank"">{2}</a></td>
                            </tr>", n.NewsId, n.NewsName, n.NewsTime.ToString("yyyy-MM-dd")));
            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// Table rows for the game categories listed in config row 1, with the same cells as
        /// SoftListAjax.
        /// </summary>
        public string GameListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            int count = GameforDal.m_WebGameforDal.GetCount("GameCateId in (" + wc.WebGameClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", count);
            List<Gamefor> list = GameforDal.m_WebGameforDal.GetList("GameCateId in (" + wc.WebGameClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            foreach (Gamefor g in list)
            {
                if (g.GameStatus == 1)
                {
                    // Cells: star-{3} is the grade, {4} the date, {5} the language name from a
                    // per-row lookup, and {6} the size.
                    sb.Append(string.Format(@"<tr>
                                <td>
                                    <a href=""/Game/index.aspx?Gamesid={0}"" target=""_blank"" title=""{1}"">
                                        <div class=""td_1"">
                                            <img src=""{2}"" alt=""{1}"">{1}
                                        </div>
                                    </a>
                                </td>
                                <td class=""td_2""><a href=""/Game/index.aspx?Gamesid={0}"" target=""_blank""><span class=""g-star sty-5 star-{3}""></span></a></td>
                                <td class=""td_3""><a href=""/Game/index.aspx?Gamesid={0}"" target=""_blank"">{4}</a></td>
                                <td class=""td_3""><a href=""/Game/index.aspx?Gamesid={0}"" target=""_blank"">{5}</a></td>
                                <td class=""td_3""><a href=""/Game/index.aspx?Gamesid={0}"" target=""_blank"">{6}</a></td>
                            </tr>", g.GameId, g.GameName, g.GameImg, g.GameGrade, g.GameTime.ToString("yyyy-MM-dd"),
                LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = g.GameLang } }).LanguageName,
                g.GameBig));
                }

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// Works as GameListAjax does but uses WebAppClassPara and /App/ links.
        /// </summary>
        public string AppListAjax()
        {
            StringBuilder sb = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            Configfor wc = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            int count = GameforDal.m_WebGameforDal.GetCount("GameCateId in (" + wc.WebAppClassPara + ") and GameStatus=1 and 1=1", param);
            dic.Add("pagecount", count);
            List<Gamefor> list = GameforDal.m_WebGameforDal.GetList("GameCateId in (" + wc.WebAppClassPara + ") and GameStatus=1 and 1=1", pagesize, pageindex, true, "GameId,GameName,GameImg,GameBig,GameTime,GameLang,GameCtt,GameCateId,GameStatus,GameGrade", "GameTime", param);
            foreach (Gamefor g in list)
            {
                if (g.GameStatus == 1)
                {
                    sb.Append(string.Format(@"<tr>
                                <td>
                                    <a href=""/App/index.aspx?Gamesid={0}"" target=""_blank"" title=""{1}"">
                                        <div class=""td_1"">
                                            <img src=""{2}"" alt=""{1}"">{1}
                                        </div>
                                    </a>
                                </td>
                                <td class=""td_2""><a href=""/App/index.aspx?Gamesid={0}"" target=""_blank""><span class=""g-star sty-5 star-{3}""></span></a></td>
                                <td class=""td_3""><a href=""/App/index.aspx?Gamesid={0}"" target=""_blank"">{4}</a></td>
                                <td class=""td_3""><a href=""/App/index.aspx?Gamesid={0}"" target=""_blank"">{5}</a></td>
                                <td class=""td_3""><a href=""/App/index.aspx?Gamesid={0}"" target=""_blank"">{6}</a></td>
                            </tr>", g.GameId, g.GameName, g.GameImg, g.GameGrade, g.GameTime.ToString("yyyy-MM-dd"),
                LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = g.GameLang } }).LanguageName,
                g.GameBig));
                }

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        #endregion
        /// <summary>
        /// Returns false because rm, dic, json and context hold one request's state and dic rejects
        /// duplicate keys. ASP.NET therefore does not reuse the instance for another request.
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
