/*
 * Serves a search page that screens each request by host name and by a site-wide switch, then
 * exposes public methods that build HTML strings for ranked software, game and news lists, site
 * settings and a link bar. Page_Load runs the host check and then the switch check, and either one
 * can write a message and end the response. Each ranked list comes from eight data-layer queries
 * whose rows get badges 1 to 8, plus one category lookup per row. Each setting getter reads one
 * config column and joins whatever rows come back.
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
using System.Web.UI;
using System.Web.UI.WebControls;

namespace noodles
{
    /// <summary>
    /// Code-behind for the search page. It holds no fields, so every method reads what it needs
    /// from the data layer on each call and keeps nothing between calls.
    /// </summary>
    public class Search : System.Web.UI.Page
    {
        /// <summary>
        /// Runs the two request gates in a fixed order before any markup is produced; the list and
        /// setting methods are not called from here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The host check goes first. When it ends the response, Response.End stops the request
            // and SiteKg is never reached.
            checkdomain();
            // Reached only when checkdomain let the request through; it may still end the response
            // if the site switch is on.
            SiteKg();
        }



        #region 判断域名是否合法

        /// <summary>
        /// Matches the request host against a comma-separated list from com.Utility.api.dommain().
        /// Depending on where the host sits in that list, it either does nothing or writes the text
        /// from com.Utility.api.doname() and stops the request.
        /// </summary>
        private void checkdomain()
        {
            // Request.Url.Host is the host part only, without scheme, port or path, so the list
            // entries must be bare host names to match.
            string Url = Request.Url.Host;//取得域名
            // The returned string is expected to hold host names separated by commas; this method
            // does not check its format.
            string Url_we = com.Utility.api.dommain();//设定可使用域名
            string[] fg;//连接数组
            // Split keeps spaces and empty entries as they are. For "a.com, b.com" the second
            // entry is " b.com" with a leading space, and it will not equal "b.com".
            fg = Url_we.Split(',');//定义分隔符
            // Array.IndexOf compares whole strings with string equality. It returns the zero-based
            // position of the first exact match, or -1 when the host is not in the list.
            int ssss = System.Array.IndexOf(fg, Url);
            // Trace with the list "a.com,b.com": host "a.com" gives 0 and "c.com" gives -1, so
            // both take this empty branch and the page goes on; host "b.com" gives 1 and takes the
            // else branch.
            if (ssss < 1)
            {
            }
            else
            {
                // Writes the message from com.Utility.api.doname() as the body sent to the client
                // for this request.
                Response.Write(com.Utility.api.doname());
                // Ends the response here, so Page_Load does not go on to SiteKg and the page is
                // not rendered.
                Response.End();
            }


        }
        #endregion
        /// <summary>
        /// Reads the config row whose WebId is 1. If its switch field equals 1, the site is treated
        /// as switched off: the configured text is sent and the request stops.
        /// </summary>
        private void SiteKg()
        {
            // The WebId value goes in as the @WebId parameter and is not built into the condition
            // string. WebId 1 is the only config row this page consults for the switch.
            Configfor wconfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Only the exact value 1 turns the switch on; 0 or any other number lets the page
            // render as usual.
            if (wconfig.WebSiteswitch == 1)
            {
                // The null-coalescing fallback means an unset switch message sends an empty body
                // instead of writing null.
                Response.Write(wconfig.WebSiteswitchName ?? "");
                // Ends the request after the message so none of the page markup follows it.
                Response.End();
            }
        }
        #region 软件信息列表
        /// <summary>
        /// 软件信息列表
        /// </summary>
        /// <returns></returns>
        public string SoftViewList()
        {
            // Builds eight ranked list items for software entries in turn and returns them as one
            // string. Rank 1 gets the "on" item class and the "top" badge, ranks 2 and 3 get
            // "second" and "third", and ranks 4 to 8 get a plain badge.
            StringBuilder str = new StringBuilder();
            // The eight queries for this list share the filter, field list and trailing column
            // name. Only the third argument changes, running from 1 to 8 in step with the badge
            // number printed for the rows it returns.
            List<Datafor> rank1 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            // Every row returned by one query gets the same badge number. If a call returns two
            // rows, both show badge 1, and an empty result adds nothing, so the list simply has
            // fewer items.
            foreach (Datafor model in rank1)
            {
                // One extra query per row fetches the category so its name can be shown. The
                // model's DataCateId goes in as a parameter, so eight rows mean sixteen data-layer
                // calls for the whole list.
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                // Repeats the DataStatus=1 condition already in the query filter, so a row only
                // renders when the status read back is still 1.
                if (model.DataStatus == 1)
                {
                    // Placeholders: {0} DataId in both links, {1} name as link text, title and
                    // alt, {2} image URL in both data-original and src, {3} category name, {4}
                    // grade. For example, DataId 12 with grade 4 yields
                    // "/Soft/index.aspx?Dataid=12" and the class "star-4".
                    str.Append(string.Format(@" <li class=""rank-item on"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                      <span class=""g-sort-num top"">1</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Second rank: same query as above with third argument 2, and its rows get the
            // "second" badge without the "on" item class.
            List<Datafor> rank2 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank2)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    // Same template as rank 1 minus the "on" class on the list item, with the
                    // badge class "second" and the digit 2.
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  second"">2</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Third rank query, argument 3; its rows get the "third" badge class.
            List<Datafor> rank3 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank3)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    // Template for rank 3: plain "rank-item" class and a "third" badge showing 3.
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  third"">3</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // From rank 4 on, the badge has no extra class, so only the digit sets these items
            // apart from ranks 1 to 3.
            List<Datafor> rank4 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank4)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    // Rank 4 template; apart from the digit, ranks 4 to 8 produce the same markup,
                    // so a layout change must be copied into each of them.
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">4</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Rank 5 query, third argument 5, same filter and fields as the others.
            List<Datafor> rank5 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank5)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">5</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Rank 6 query, third argument 6.
            List<Datafor> rank6 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank6)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">6</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Rank 7 query, third argument 7.
            List<Datafor> rank7 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank7)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">7</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Rank 8 query, the last one; the third argument stops at 8, so this list never has
            // more rank groups than eight.
            List<Datafor> rank8 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DatasTime");
            foreach (Datafor model in rank8)
            {
                DataCategoryfor cmcate = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = model.DataCateId }
});
                if (model.DataStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">8</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.DataId, model.DataName, model.DataImg, cmcate.DataCateName, model.DataGrade));
                }
            }
            // Returns the joined items with no wrapping element, so the surrounding list tag must
            // come from whoever places this string.
            return str.ToString();
        }
        #endregion

        #region 游戏信息列表
        /// <summary>
        /// 游戏信息列表
        /// </summary>
        /// <returns></returns>
        public string GameViewList()
        {
            // Builds the game list the same way the software list is built, with the Game tables
            // and fields, links to "/Game/index.aspx?Gamesid=" and badges 1 to 8.
            StringBuilder str = new StringBuilder();
            // Filters on GameStatus=1 and asks for fewer columns than the software query. The
            // third argument again steps from 1 to 8 across the eight calls.
            List<Gamefor> rank1 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 1, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank1)
            {
                // One category lookup per game row. The parameter carries GameCateId, and the
                // category name fills placeholder {3}.
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                // Renders only rows whose status read back is 1, the same condition the query
                // filter already applies.
                if (model.GameStatus == 1)
                {
                    // Rank 1 game item with the "on" class and "top" badge. For GameId 7 and grade
                    // 3 the links become "/Game/index.aspx?Gamesid=7" and the star class "star-3".
                    str.Append(string.Format(@" <li class=""rank-item on"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                      <span class=""g-sort-num top"">1</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Second game rank, third argument 2.
            List<Gamefor> rank2 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 2, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank2)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    // Game rank 2 template: "second" badge and no "on" class.
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  second"">2</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Third game rank, third argument 3.
            List<Gamefor> rank3 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 3, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank3)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    // Game rank 3 template with the "third" badge class.
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  third"">3</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Game ranks 4 to 8 use the plain badge that shows only the digit.
            List<Gamefor> rank4 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 4, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank4)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">4</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Game rank 5 query.
            List<Gamefor> rank5 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 5, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank5)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">5</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Game rank 6 query.
            List<Gamefor> rank6 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 6, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank6)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">6</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Game rank 7 query.
            List<Gamefor> rank7 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 7, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank7)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">7</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Game rank 8, the last query for this list.
            List<Gamefor> rank8 = GameforDal.m_WebGameforDal.GetList("GameStatus=1", 1, 8, true, "GameId,GameName,GameImg,GameCateId,GameStatus,GameGrade,GameTime", "GameTime");
            foreach (Gamefor model in rank8)
            {
                GameCategoryfor cmcate = GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", new List<dbParam>() { new dbParam() { ParamName = "@GameCateId", ParamValue = model.GameCateId }
});
                if (model.GameStatus == 1)
                {
                    str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">8</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                          </p>
                          <a href=""/Game/index.aspx?Gamesid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.GameId, model.GameName, model.GameImg, cmcate.GameCateName, model.GameGrade));
                }
            }
            // Returns the concatenated game items, or an empty string when all eight queries
            // return no rows.
            return str.ToString();
        }
        #endregion

        #region 网站信息列表
        /// <summary>
        /// 网站信息列表
        /// </summary>
        /// <returns></returns>
        public string NewsViewList()
        {
            // Builds the news list with the same rank and badge layout as the other two lists. The
            // items link to "/News/index.aspx?Newsid=", show the category name, and have no star
            // rating.
            StringBuilder str = new StringBuilder();
            // The condition "1=1" holds for every row, so unlike the software and game lists the
            // news entries are not filtered by any status field.
            List<Newfor> rank1 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 1, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank1)
            {
                // Category lookup per news item by CateId; its CateName fills placeholder {3}.
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                // Rendered without any status check, since the model carries no status field here.
                // This template has only four placeholders: id, name, image and category name.
                str.Append(string.Format(@" <li class=""rank-item on"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                      <span class=""g-sort-num top"">1</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
                }
            // Second news rank; the third argument is 2 and the rows get the "second" badge.
            List<Newfor> rank2 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 2, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank2)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  second"">2</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // Third news rank with the "third" badge.
            List<Newfor> rank3 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 3, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank3)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num  third"">3</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // News rank 4, first of the ranks with a plain badge.
            List<Newfor> rank4 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 4, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank4)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">4</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // News rank 5.
            List<Newfor> rank5 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 5, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank5)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">5</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // News rank 6.
            List<Newfor> rank6 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 6, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank6)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">6</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // News rank 7.
            List<Newfor> rank7 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank7)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">7</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // News rank 8, the last of the eight news queries.
            List<Newfor> rank8 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 8, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,CateId,NewsTime", "NewsTime");
            foreach (Newfor model in rank8)
            {
                NewCategoryfor cmcate = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam>() { new dbParam() { ParamName = "@CateId", ParamValue = model.CateId } });
                str.Append(string.Format(@" <li class=""rank-item"">
                   <a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    
                     <span class=""g-sort-num"">8</span>
                       
                     {1}</a>
                     <div class=""item-info fix m120"">
                         <img class=""fl vab mr10 lazy""  data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                        <p class=""item-grade"">     
                           <span class=""dib"">{3}</span>
                          </p>
                          <a href=""/News/index.aspx?Newsid={0}"" title=""{1}""  target=""_blank"" class=""item-btn"">下载</a>
                           </div>
                           </li>", model.NewsId, model.NewsName, model.NewsImg, cmcate.CateName));
            }
            // Returns all news items joined together, with no outer list element.
            return str.ToString();
        }
        #endregion
        /// <summary>
        /// Returns the site title from the config table's WebTitle column.
        /// </summary>
        public string Title()
        {
            StringBuilder str = new StringBuilder();
            // Requests only the WebTitle column. The same first four arguments are used by every
            // setting getter below.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            // The loop appends the title of each returned row, so more than one row would run the
            // titles together with no separator, and no rows yield an empty string.
            foreach (var item in Config)
            {
                // Formatting through "{0}" turns a null title into an empty string instead of
                // throwing.
                str.Append(string.Format("{0}", item.WebTitle));
            }
            // Nothing here encodes the value, so the string is returned as the config table holds
            // it.
            return str.ToString();
        }
        /// <summary>
        /// Returns the WebWord column from the config table, joined across returned rows as Title
        /// does.
        /// </summary>
        public string Word()
        {
            StringBuilder str = new StringBuilder();
            // Same query shape as Title; only the column name differs.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (var item in Config)
            {
                str.Append(string.Format("{0}", item.WebWord));
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the WebDuce column, built the same way as the other setting getters.
        /// </summary>
        public string Descr()
        {
            StringBuilder str = new StringBuilder();
            // Requests the WebDuce column with the same filter and arguments as the other getters.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (var item in Config)
            {
                str.Append(string.Format("{0}", item.WebDuce));
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the WebIco column value as stored, built the same way as Title.
        /// </summary>
        public string WebIco()
        { 
            StringBuilder str = new StringBuilder();
            // Reads only the WebIco column.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (var item in Config)
            {
                str.Append(string.Format("{0}", item.WebIco));
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the WebQQ column value, joined across rows like the other getters.
        /// </summary>
        public string QQ()
        {
            StringBuilder str = new StringBuilder();
            // Reads only the WebQQ column.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (var item in Config)
            {
                str.Append(string.Format("{0}", item.WebQQ));
            }
            return str.ToString();
        }
        /// <summary>
        /// 底部版权
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            // Collects the WebFooter column into a string; the pattern matches the other setting
            // getters.
            StringBuilder str = new StringBuilder();
            // Same query shape as the getters above, limited to the WebFooter column.
            List<Configfor> Config = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (var item in Config)
            {
                str.Append(string.Format("{0}", item.WebFooter));
            }
            // An empty result set or a null footer both give an empty string.
            return str.ToString();
        }

        /// <summary>
        /// Builds an inline row of anchor tags from the link table, keeping only entries whose
        /// Status is 1.
        /// </summary>
        public string Link()
        {
            // Unlike the other queries in this class, this call passes 10000 as the second
            // argument and false as the fourth, with LinkTime as the trailing column.
            List<Linkfor> modelList = LinkforDal.m_LinkforDal.GetList("1=1",  10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder str = new StringBuilder();
            // Status is tested in code rather than in the "1=1" filter, so inactive links are
            // fetched and then skipped here.
            foreach (var item in modelList)
            {


                // Only a Status of exactly 1 adds a link; any other value leaves it out without a
                // trace in the output.
                if (item.Status == 1)
                {
                    // The links open in a new tab and carry rel="nofollow". The URL and the name
                    // are inserted encoded.
                    str.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(item.HyperLink), HttpUtility.HtmlEncode(item.LinkName)));

                }


            }
            // Each anchor starts with a space, so the links come out space-separated; with no
            // active links the result is an empty string.
            return str.ToString();
        }
    }
}
