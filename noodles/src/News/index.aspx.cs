/*
 * Renders a single news article page for an ASP.NET Web Forms site, together with its sidebars and
 * site-wide header and footer text. Page_Load first runs two gates, checkdomain and SiteKg, and
 * either one can write a short message and end the response. If neither ends it and the query
 * string carries a positive Newsid, Page_Load adds one to that article's NewsMood counter and
 * stores the id in a hidden input. Each public string method then runs its own DAL query and
 * returns an HTML or plain-text fragment built in a local StringBuilder. The methods tied to the
 * current article all read the Newsid property, which re-parses the query string on every access,
 * and they return an empty string when the id is not positive.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using com.DAL.Base;
using dal.noodles;
using com.Utility;
using System.Text;
using System.Data;
using System.Linq;

namespace noodles.News
{
    /// <summary>
    /// Code-behind for the article page. Apart from the hidden input and a scratch field, it keeps
    /// no state between calls, so each fragment method can be called on its own and in any order
    /// once the request is running.
    /// </summary>
    public class index : Page
    {
        /// <summary>
        /// Scratch storage for the Newsid getter. It is overwritten on every read and never reused,
        /// so it holds only the last parsed value.
        /// </summary>
        private int _Newsid;
        /// <summary>
        /// Hidden input whose value Page_Load sets to the current article id, so the rendered page
        /// carries that id as a form field. It stays unset when the id is missing or not positive.
        /// </summary>
        protected HtmlInputHidden hidQId;
        /// <summary>
        /// Article id from the "Newsid" query-string key, parsed again on every access. A missing
        /// key gives 0, and so does any value int.Parse rejects. For example, "42" gives 42, while
        /// "abc" or a number too large for an int gives 0. A negative value such as "-3" is
        /// returned as -3, and the callers' Newsid &gt; 0 checks then treat it like a missing id.
        /// </summary>
        public int Newsid
        {
            get
            {
                try
                {
                    // A null key short-circuits to 0 without calling int.Parse. Any other text
                    // goes to int.Parse, which throws FormatException for non-digits and
                    // OverflowException for out-of-range numbers.
                    _Newsid = Request.QueryString["Newsid"] == null ? 0 : int.Parse(Request.QueryString["Newsid"]);
                }
                catch 
                {
                    // Any parse exception is swallowed here, so the property never throws and a
                    // bad query string behaves the same as a missing one.
                    _Newsid = 0;
                }
                return _Newsid;
            }
        }

        /// <summary>
        /// Runs the two response-ending gates, then records a view of the requested article. The
        /// order matters: if a gate ends the response, the view counter is not touched.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Ends the response when the request's host is listed in the configured domain list at
            // any position except the first.
            checkdomain();
            // Ends the response when the site-switch flag in the configuration row is on.
            SiteKg();
            // Both the hidden field and the counter update are skipped for a zero or negative id,
            // which covers a missing or unparsable query value.
            if (Newsid > 0)
            {
                // Newsid is read again here, so the query string is parsed once more. The value
                // matches the one just checked because the request does not change.
                this.hidQId.Value = Newsid.ToString();
                // The id is passed as the @NewsId parameter rather than being written into the SQL
                // text. The string.Format call has no arguments, so it returns the condition
                // string as it is.
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel(string.Format("NewsId=@NewsId"), new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Read-modify-write of the counter in memory. A record with NewsMood 7 becomes
                    // 8 and is then saved. The same column is the sort key for the popular-article
                    // rankings and is what NewsMoods prints.
                    model.NewsMood += 1;
                    // Saves the incremented model. If NewsMoods is called during rendering, which
                    // comes after Page_Load, the count it prints already includes this request.
                    NewsforDal.m_WebNewsforDal.Update(model);
                }
            }

        }
        /// <summary>
        /// Host gate. It compares the request's host name with each comma-separated entry returned
        /// by api.dommain().
        /// </summary>
        void checkdomain()
        {
            string host = Request.Url.Host;
            // The list is split on commas only. Entries are compared exactly as written, so an
            // entry with surrounding spaces will not equal the host.
            string urls = com.Utility.api.dommain();
            string[] arrDomain = urls.Split(',');
            // Array.IndexOf returns -1 for no match and 0 for a match on the first entry. Only a
            // match at index 1 or later passes this test. With the list "a,b,c", host "b" (index
            // 1) ends the response, while host "a" (index 0) and host "d" (index -1) continue.
            if (Array.IndexOf(arrDomain, host) >= 1)
            {
                Response.Write(com.Utility.api.doname());
                // Response.End stops the request after the message from api.doname() is written,
                // so Page_Load's remaining steps and the page rendering do not run.
                Response.End();
            }
        }
        /// <summary>
        /// Site-switch gate, driven by the configuration row with WebId 1.
        /// </summary>
        private void SiteKg()
        {
            // The configuration row is fetched by the fixed key WebId = 1, passed as a parameter.
            Model.noodles.Configfor model = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            // Only the exact value 1 closes the site. Any other value lets the request continue.
            if (model.WebSiteswitch == 1)
            {
                // A null WebSiteswitchName is written as an empty string, so the response ends
                // with an empty body in that case.
                Response.Write(model.WebSiteswitchName ?? "");
                Response.End();
            }
        }
     /// <summary>
     /// 分类栏目表
     /// </summary>
     /// <returns></returns>
        public string CateNews()
        {
            // Loads categories with the condition "1=1", meaning no filter in the WHERE clause.
            // The remaining arguments are passed to the DAL as they stand.
            List<Model.noodles.NewCategoryfor> list = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetList("1=1", 1000, 1, false, "");
            StringBuilder html = new StringBuilder();
            foreach (Model.noodles.NewCategoryfor item in list)
            {
                // One anchor per category, pointing at News.aspx with the category's CateId in the
                // Cataid query key. The anchors are concatenated with no separator between them.
                html.Append(string.Format(@"<a href=""News.aspx?Cataid={0}"" class=""sub-nav-item"" >{1}</a>", item.CateId, item.CateName));
            }
            return html.ToString();
        }
        /// <summary>
        /// 首页公告轮播图
        /// </summary>
        /// <returns></returns>
        public string NewsLunbo()
        {
            StringBuilder html = new StringBuilder();
            // Slideshow source: only articles with NewsRtionSh equal to 1. The field list names
            // just the columns the slide markup uses, plus NewsTime, which is also the ordering
            // column.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("NewsRtionSh=1", 10, 1, true, "NewsId,NewsName,NewsCtt,NewsRtionPic,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor item in list)
            {
                // Builds a plain-text summary. CRegex.FilterHTML strips markup, and text longer
                // than 150 characters is cut to its first 150 plus "...". A 200-character result
                // becomes 153 characters, while one of exactly 150 is kept unchanged. FilterHTML
                // is evaluated up to three times on the same input.
                string nr = CRegex.FilterHTML(item.NewsCtt).Length > 150 ? CRegex.FilterHTML(item.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(item.NewsCtt);
                // Each slide links to this same page with the article's id as Newsid, and the
                // title fills both the link title and the image alt text. The summary nr fills
                // {3}.
                html.Append(string.Format(@"<li class=""item"" style=""float: left; width: 532px;"">
                                        <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                            <img src=""{2}"" alt=""{1}"">
                                            <p class=""tit"">{3}</p>
                                            <i class=""u-cov""></i>
                                        </a>
                                    </li>", item.NewsId, item.NewsName, item.NewsRtionPic, nr));
            }
            return html.ToString();
        }
        /// <summary>
        /// Emits one slide-indicator item per row of the same slideshow query that NewsLunbo runs.
        /// The dot count therefore matches the slide count only while both queries return the same
        /// rows.
        /// </summary>
        public string NewslunboTmd()
        {
            StringBuilder html = new StringBuilder();
            // Identical condition and arguments to NewsLunbo. Only the number of rows returned is
            // used; no column of each row is read.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("NewsRtionSh=1", 10, 1, true, "NewsId,NewsName,NewsCtt,NewsRtionPic,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor item in list)
            {
                // string.Format with no arguments returns the literal, so every row produces the
                // same list item.
                html.Append(string.Format(@"<li class=""cir J_slide_tmb"" on></li>"));
            }
            return html.ToString();
        }
        /// <summary>
        /// 种类标题
        /// </summary>
        /// <returns></returns>
        public string CataTabName(int pid)
        {
            StringBuilder html = new StringBuilder();
            // Fetches categories with the count argument 8. The pid filter is applied afterwards,
            // in memory, so a pid that is not among the returned categories yields an empty
            // string.
            List<Model.noodles.NewCategoryfor> list = NewCategoryforDal.m_WebNewCategoryforDal.GetList("1=1", 8, 1, false, "");
            // Keeps only the categories whose CateId equals pid. Normally that is zero or one,
            // unless the list contains duplicate ids.
            var matches = from c in list where c.CateId.Equals(pid) select c;
            foreach (Model.noodles.NewCategoryfor item in matches)
            {
                html.Append(string.Format(@"<li class=""item"">{0}</li>", item.CateName));
            }         
            return html.ToString();
        }
        /// <summary>
        /// 新闻列表
        /// </summary>
        /// <returns></returns>
        public string NewsCateList(int pid)
        {
            // Fetches articles across all categories. The category filter comes afterwards, in
            // memory, so only rows this call returns can appear in the output.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", 1000, 1, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,NewsTime,CateId", "NewsTime");
            StringBuilder html = new StringBuilder();
            // Filters the fetched rows to those whose CateId equals pid, keeping the order the DAL
            // returned them in.
            var inCategory = from c in list where c.CateId.Equals(pid) select c;
            foreach (Model.noodles.Newfor item in inCategory)
            {
                // Same summary rule as the slideshow: tags are stripped, and anything over 150
                // characters is cut to 150 plus "...".
                string nr = CRegex.FilterHTML(item.NewsCtt).Length > 150 ? CRegex.FilterHTML(item.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(item.NewsCtt);
                // Placeholders: {0} id, {1} title, {2} image, {3} date as year-month-day, {4}
                // summary, {5} time as 24-hour hours:minutes:seconds. The date and time are split
                // into two spans from the same NewsTime value.
                html.Append(string.Format(@" <li class=""item"">
                                    <div class=""pr"">                                    
                                        <h3 class=""title"">
                                            <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">{1}</a>
                                        </h3>
                                        <div class=""fix item-main"">
                                            <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                                <img class=""img fl"" src=""{2}"" width=""240"" height=""180"" alt=""{1}"">
                                            </a>
                                            <div class=""info"">
                                                <p class=""detail f12"">
                                                    <span>{3}</span>
                                                    <span class=""ml30"">{5}</span>
                                                </p>
                                                <p class=""desc"">{4}</p>
                                            </div>
                                        </div>
                                    </div>
                                </li>", item.NewsId, item.NewsName, item.NewsImg, item.NewsTime.ToString("yyyy-MM-dd"), nr, item.NewsTime.ToString("HH:mm:ss")));
            }
            return html.ToString();
        }
        /// <summary>
        ///  新闻快讯
        /// </summary>
        /// <returns></returns>
        public string NewsTongZhi(int pid)
        {
            StringBuilder html = new StringBuilder();
            // Fetches with the count argument 12 and only then filters by pid. A category whose
            // articles are not among the returned rows produces an empty string, even if it has
            // articles in the table.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", 12, 1, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,NewsTime,CateId", "NewsTime");
            var inCategory = from c in list where c.CateId.Equals(pid) select c;
            foreach (Model.noodles.Newfor item in inCategory)
            {
                // Each item shows date and time separated by a non-breaking space, followed by a
                // link to the article on this page.
                html.Append(string.Format(@"<li class=""item"">
                       <div class=""time"">{2} &nbsp; {3}</div>
                       <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"" class=""title"">{1}</a>
                        <i class=""u-dot""></i>
                        </li>", item.NewsId, item.NewsName, item.NewsTime.ToString("yyyy-MM-dd"), item.NewsTime.ToString("HH:mm:ss")));
            }
            return html.ToString();
        }
        /// <summary>
        /// 优质教程
        /// </summary>
        /// <returns></returns>
        public string NewsCommon(int pid)
        {
            StringBuilder html = new StringBuilder();
            // Fetches with the count argument 20 and then filters by pid in memory. As in
            // NewsTongZhi, the output can be shorter than the category's real article count.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", 20, 1, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,NewsTime,CateId", "NewsTime");
            var inCategory = from c in list where c.CateId.Equals(pid) select c;
            foreach (Model.noodles.Newfor item in inCategory)
            {
                // Title-only links. The NewsTion, NewsImg and NewsCtt columns are requested but
                // not used in this markup.
                html.Append(string.Format(@"<li class=""li"">
                           <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">{1}</a>
                           </li>", item.NewsId, item.NewsName));
            }
            return html.ToString();
        }
        /// <summary>
        /// 右侧新闻文章标题 切换
        /// </summary>
        /// <returns></returns>
        public string CataNameList()
        {
            // Fetches articles without any category filter, so every returned row is rendered. The
            // call asks for the same columns as NewsCateList except CateId, which is not needed
            // here.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", 1000, 1, true, "NewsId,NewsName,NewsTion,NewsImg,NewsCtt,NewsTime", "NewsTime");
            StringBuilder html = new StringBuilder();
            foreach (Model.noodles.Newfor item in list)
            {
                // The summary is the tag-stripped NewsCtt, cut to 150 characters plus "..." when
                // longer.
                string nr = CRegex.FilterHTML(item.NewsCtt).Length > 150 ? CRegex.FilterHTML(item.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(item.NewsCtt);
                // Same markup and placeholder order as NewsCateList, so the two lists look alike
                // in the page.
                html.Append(string.Format(@" <li class=""item"">
                                    <div class=""pr"">                                    
                                        <h3 class=""title"">
                                            <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">{1}</a>
                                        </h3>
                                        <div class=""fix item-main"">
                                            <a href=""index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                                <img class=""img fl"" src=""{2}"" width=""240"" height=""180"" alt=""{1}"">
                                            </a>
                                            <div class=""info"">
                                                <p class=""detail f12"">
                                                    <span>{3}</span>
                                                    <span class=""ml30"">{5}</span>
                                                </p>
                                                <p class=""desc"">{4}</p>
                                            </div>
                                        </div>
                                    </div>
                                </li>", item.NewsId, item.NewsName, item.NewsImg, item.NewsTime.ToString("yyyy-MM-dd"), nr, item.NewsTime.ToString("HH:mm:ss")));
            }
            return html.ToString();
        }
        /// <summary>
        /// 右侧热门新闻
        /// </summary>
        /// <returns></returns>
        public string NewsMood()
        {
            StringBuilder html = new StringBuilder();
            // The popularity list is built from ten separate queries, one per rank. Each passes 1
            // as the count argument, the rank number as the page argument, and NewsMood as the
            // ordering column. Whatever row a call returns is labelled with that call's fixed
            // number, so the label comes from the code, not from the data.
            List<Model.noodles.Newfor> rank1 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 1, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank1)
            {
                // Truncation is applied to the tag-stripped title: names over 150 characters
                // become the first 150 plus "...".
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                // Ranks 1, 2 and 3 get the extra classes "top", "second" and "third". Ranks 4 to
                // 10 get only the base class, as the later blocks show.
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num top"">1</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            // Second rank. It differs from the block above only in the page argument (2) and the
            // span class. The next eight blocks follow the same pattern with page arguments 3
            // through 10.
            List<Model.noodles.Newfor> rank2 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 2, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank2)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num second"">2</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            // Third rank, the last one styled with an extra class ("third").
            List<Model.noodles.Newfor> rank3 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 3, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank3)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num third"">3</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            // From rank 4 onward the span carries no extra class, so these items share the default
            // style.
            List<Model.noodles.Newfor> rank4 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 4, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank4)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">4</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank5 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 5, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank5)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">5</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank6 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 6, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank6)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">6</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank7 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank7)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">7</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank8 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 8, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank8)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">8</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank9 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 9, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            foreach (Model.noodles.Newfor model in rank9)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">9</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            List<Model.noodles.Newfor> rank10 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 10, true, "NewsId,NewsName,NewsMood,NewsTime", "NewsMood");
            // If the query returns no row for a rank, the loop body never runs and that rank is
            // simply absent. The list can therefore have fewer than ten items, and the numbers
            // printed stay fixed to their positions.
            foreach (Model.noodles.Newfor model in rank10)
            {
                string nr = CRegex.FilterHTML(model.NewsName).Length > 150 ? CRegex.FilterHTML(model.NewsName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.NewsName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">10</span>
                                {1}
                                </a>
                            </li>", model.NewsId, nr));
            }
            return html.ToString();
        }
        /// <summary>
        /// 右侧热门资源
        /// </summary>
        /// <returns></returns>
        public string DataMood()
        {
            StringBuilder html = new StringBuilder();
            // Resource ranking, built the same way as the article ranking: ten single-row queries
            // ordered by DataMood with page arguments 1 to 10. Only resources whose DataStatus
            // equals 1 are considered.
            List<Model.noodles.Datafor> rank1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank1)
            {
                // The resource name is tag-stripped and cut to 150 characters plus "..." when it
                // is longer.
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                // Links go to /Soft/index.aspx with the resource's DataId in the Dataid query key,
                // not to this article page.
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num top"">1</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            // Rank 2 block. The remaining blocks repeat it with page arguments 3 through 10 and
            // the same extra-class rule as the article ranking.
            List<Model.noodles.Datafor> rank2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank2)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num second"">2</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank3)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num third"">3</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank4)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">4</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank5 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank5)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">5</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank6 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank6)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">6</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank7 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank7)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">7</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank8 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank8)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">8</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank9 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 9, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            foreach (Model.noodles.Datafor model in rank9)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">9</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            List<Model.noodles.Datafor> rank10 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 10, true, "DataId,DataName,DataMood,DataStatus,DatasTime", "DataMood");
            // As with the article ranking, a rank with no row produces no item, and the printed
            // numbers are fixed in the markup.
            foreach (Model.noodles.Datafor model in rank10)
            {
                string nr = CRegex.FilterHTML(model.DataName).Length > 150 ? CRegex.FilterHTML(model.DataName).Substring(0, 150) + "..." : CRegex.FilterHTML(model.DataName);
                html.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                    <span class=""g-sort-num"">10</span>
                                    {1}
                                    </a>
                                </li>", model.DataId, nr));
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻文章标题
        /// </summary>
        /// <returns></returns>
        public string NewsName()
        {
            StringBuilder html = new StringBuilder();
            // Each single-article method fetches the record afresh by Newsid. Rendering several of
            // them on one page therefore means several lookups of the same row, besides the one in
            // Page_Load.
            if (Newsid > 0)
            {
                // Returns null when no article matches. The null check below then leaves the
                // output empty.
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // The title is returned as plain text with no surrounding markup, so the
                    // caller decides where it goes.
                    html.Append(string.Format(@"{0}", model.NewsName));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻文章种类
        /// </summary>
        /// <returns></returns>
        public string NewsGoryName()
        {
            StringBuilder html = new StringBuilder();
            
            if (Newsid > 0)
            {
                // Two-step lookup: first the article, then its category through the article's
                // CateId.
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam>{new dbParam{ParamName = "@NewsId",ParamValue = Newsid}});
                if (model!=null)
                {
                    // The category is fetched by the article's CateId, passed as a parameter.
                    Model.noodles.NewCategoryfor category = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam> { new dbParam { ParamName = "@CateId", ParamValue = model.CateId } });
                    // Writes the category's name. Only the article lookup is checked for null
                    // before this line.
                    html.Append(string.Format(@"{0}",category.CateName));
                }               
            }
            return html.ToString();
        }
        /// <summary>
        /// 返回父ID
        /// </summary>
        /// <returns></returns>
        public string NewsGoryCataId()
        {
            StringBuilder html = new StringBuilder();
            
            if (Newsid > 0)
            {
                // Same two lookups as NewsGoryName. This method returns the id instead of the
                // name.
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam>{new dbParam{ParamName = "@NewsId",ParamValue = Newsid}});
                if (model!=null)
                {
                    Model.noodles.NewCategoryfor category = NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<dbParam> { new dbParam { ParamName = "@CateId", ParamValue = model.CateId } });
                    // Writes the CateId of the fetched category row. Because that row was looked
                    // up by CateId, the value matches the article's CateId.
                    html.Append(string.Format(@"{0}",category.CateId));
                }               
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻时间
        /// </summary>
        /// <returns></returns>
        public string NewsTime()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Publication time formatted as four-digit year, month and day, then 24-hour
                    // hours, minutes and seconds.
                    html.Append(string.Format(@"{0}", model.NewsTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻作者
        /// </summary>
        /// <returns></returns>
        public string NewsEditor()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Writes the NewsEditor column as it is stored. A null value formats as an
                    // empty string.
                    html.Append(string.Format(@"{0}", model.NewsEditor));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻来源
        /// </summary>
        /// <returns></returns>
        public string NewsSource()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Writes the NewsSource column. A null value formats as an empty string.
                    html.Append(string.Format(@"{0}", model.NewsSource));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻点赞人数
        /// </summary>
        /// <returns></returns>
        public string NewsMoods()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // The counter that Page_Load increments on each view of the article.
                    html.Append(string.Format(@"{0}", model.NewsMood));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻更新时间
        /// </summary>
        /// <returns></returns>
        public string NewsTimes()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Writes the NewsTimes column, a separate field from NewsTime, in the same
                    // date-time format.
                    html.Append(string.Format(@"{0}", model.NewsTimes.ToString("yyyy-MM-dd HH:mm:ss")));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻ID
        /// </summary>
        /// <returns></returns>
        public string NewsId()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Writes the id as stored in the fetched record. This is empty when no record
                    // matches, even if the query-string id is positive.
                    html.Append(string.Format(@"{0}", model.NewsId));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻内容
        /// </summary>
        /// <returns></returns>
        public string NewsContent()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                 
                    // The full article body is written as stored, with its HTML intact. This
                    // differs from the list summaries, which strip tags with FilterHTML.
                    html.Append(string.Format(@"{0}", model.NewsCtt));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻上一页
        /// </summary>
        /// <returns></returns>
        public string NewsPage()
        {
            StringBuilder html = new StringBuilder();
            Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
            if (Newsid > 0)
            {
                // GetComList receives the current id and returns a DataTable. Its first column is
                // used as an article id and its second as a title.
                DataTable dt = NewsforDal.GetComList(Newsid);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each row becomes a link labelled as the previous article, opening this
                        // page with that row's id. More than one row produces more than one link.
                        html.Append(string.Format(@"<a href=""index.aspx?Newsid={0}"" target=""_blank""><p>&lt; 上一篇</p><p class=""ellipsis"">{1}</p></a>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString()));
                    }
                }
                else
                {
                    // With no rows, a text-only placeholder is shown: the same label with a "none"
                    // message and no link.
                    html.Append(string.Format(@"<p>&lt; 上一篇</p><p class=""ellipsis"">没有了</p>"));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻下一页
        /// </summary>
        /// <returns></returns>
        public string NewsNext()
        {
            StringBuilder html = new StringBuilder();
            Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
            if (Newsid > 0)
            {
                // GetComLists (plural) is the counterpart query for the next article. Its rows are
                // read the same way: column 0 is the id, column 1 the title.
                DataTable dt = NewsforDal.GetComLists(Newsid);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows become links labelled as the next article, using the same column
                        // layout as NewsPage.
                        html.Append(string.Format(@"<a href=""index.aspx?Newsid={0}"" target=""_blank""><p>下一篇&gt;</p><p class=""ellipsis"">{1}</p></a>", dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString()));
                    }
                }
                else
                {

                    // The placeholder when there is no next article. The whole method returns an
                    // empty string instead when Newsid is not positive.
                    html.Append(string.Format(@"<p>下一篇&gt;</p><p class=""ellipsis"">没有了</p>"));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 左侧底部新闻列表
        /// </summary>
        /// <returns></returns>
        public string NewsCommons(int pid)
        {
            StringBuilder html = new StringBuilder();
            // Fetches with the count argument 20 across all categories, then filters by pid in
            // memory. Only rows among those returned can appear.
            List<Model.noodles.Newfor> list = NewsforDal.m_WebNewsforDal.GetList("1=1", 20, 1, true, "NewsId,NewsName,NewsTime,CateId", "NewsTime");
            var inCategory = from c in list where c.CateId.Equals(pid) select c;
            foreach (Model.noodles.Newfor item in inCategory)
            {
                // Each item is a bullet icon element followed by the title link, with no summary
                // or image.
                html.Append(string.Format(@"<li class=""item"">
                                <i></i>
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""link"">{1}</a>
                            </li>", item.NewsId, item.NewsName));
            }
            return html.ToString();
        }
        /// <summary>
        /// 标签排行热门文章
        /// </summary>
        /// <returns></returns>
        public string NewsMoodRan()
        {
            StringBuilder html = new StringBuilder();
            // Same ten-call ranking by NewsMood as NewsMood(), but the titles are printed as
            // stored, with no tag stripping or 150-character cut.
            List<Model.noodles.Newfor> rank1 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 1, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank1)
            {
                // Rank 1 with class "top". The following blocks use "second" and "third", then the
                // plain class for ranks 4 to 10.
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num top"">1</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank2 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 2, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank2)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num second"">2</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank3 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 3, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank3)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num third"">3</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank4 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 4, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank4)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">4</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank5 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 5, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank5)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">5</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank6 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 6, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank6)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">6</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank7 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank7)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">7</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank8 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 8, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank8)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">8</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank9 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 9, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank9)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">9</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank10 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 10, true, "NewsId,NewsName,NewsMood", "NewsMood");
            foreach (Model.noodles.Newfor model in rank10)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">10</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            return html.ToString();
        }
        /// <summary>
        /// 右侧热门分类
        /// </summary>
        /// <returns></returns>
        public string NewsCateRan()
        {
            StringBuilder html = new StringBuilder();
            // Ten single-row queries again, but ordered by CateId instead of a popularity count.
            // The items are articles, not categories, labelled 1 to 10 by position.
            List<Model.noodles.Newfor> rank1 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 1, true, "NewsId,NewsName,CateId", "CateId");
            foreach (Model.noodles.Newfor model in rank1)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num top"">1</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            // From rank 2 onward the field list also names NewsMood. The markup still uses only
            // NewsId and NewsName.
            List<Model.noodles.Newfor> rank2 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 2, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank2)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num second"">2</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank3 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 3, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank3)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num third"">3</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank4 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 4, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank4)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">4</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank5 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 5, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank5)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">5</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank6 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 6, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank6)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">6</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank7 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 7, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank7)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">7</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank8 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 8, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank8)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">8</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank9 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 9, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank9)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">9</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            List<Model.noodles.Newfor> rank10 = NewsforDal.m_WebNewsforDal.GetList("1=1", 1, 10, true, "NewsId,NewsName,CateId,NewsMood", "CateId");
            foreach (Model.noodles.Newfor model in rank10)
            {
                html.Append(string.Format(@"<li class=""rank-item"">
                                <a href=""index.aspx?Newsid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                <span class=""g-sort-num"">10</span>
                                {1}
                                </a>
                            </li>", model.NewsId, model.NewsName));
            }
            return html.ToString();
        }
        /// <summary>
        /// 新闻简介
        /// </summary>
        /// <returns></returns>
        public string NewsTion()
        {
            StringBuilder html = new StringBuilder();
            if (Newsid > 0)
            {
                Model.noodles.Newfor model = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
                if (model != null)
                {
                    // Writes the article's NewsTion column as stored. It is empty when the id is
                    // not positive or no record matches.
                    html.Append(string.Format(@"{0}", model.NewsTion));
                }
            }
            return html.ToString();
        }
        /// <summary>
        /// 评论数
        /// </summary>
        /// <returns></returns>
        public string CommentCount()
        {
            StringBuilder html = new StringBuilder();
            Model.noodles.NewsCommentfor model = NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsId=@NewsId", new List<dbParam> { new dbParam { ParamName = "@NewsId", ParamValue = Newsid } });
            if (Newsid > 0)
            {
                // Comment count query for the current article. The first column of each returned
                // row is written out.
                DataTable dt=NewsCommentforDal.GetComList(Newsid);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The first column of each row is appended with no separator. The output
                        // is a single number only when the query returns exactly one row; two rows
                        // holding "3" and "5" would give "35".
                        html.Append(string.Format(@"{0}",dt.Rows[i][0].ToString()));
                    }
                }
                else
                {
                    // No rows is shown as a literal "0". When Newsid is not positive, the method
                    // returns an empty string instead of "0".
                    html.Append(string.Format(@"0"));
                }
            }
            return html.ToString();
        }

        /// <summary>
        /// 新闻网站名
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            StringBuilder html = new StringBuilder();
            // Reads the WebTitle column from the configuration table. Each returned row's value is
            // appended, and no rows gives an empty string.
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}", item.WebTitle));
            }
            return html.ToString();
        }
        /// <summary>
        /// Returns the WebWord configuration column, built the same way as Title.
        /// </summary>
        public string Word()
        {
            StringBuilder html = new StringBuilder();
            // One query per call. Title, Word, Descr, WebIco, QQ and Footer each query the
            // configuration table separately, once for each call.
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}", item.WebWord));
            }
            return html.ToString();
        }
        /// <summary>
        /// Returns the WebDuce configuration column as plain text.
        /// </summary>
        public string Descr()
        {
            StringBuilder html = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}",item.WebDuce));
            }
            return html.ToString();
        }
        /// <summary>
        /// Returns the WebIco configuration column as stored.
        /// </summary>
        public string WebIco()
        {
            StringBuilder html = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}", item.WebIco));
            }
            return html.ToString();
        }
        /// <summary>
        /// Returns the WebQQ configuration column as stored.
        /// </summary>
        public string QQ()
        {
            StringBuilder html = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}", item.WebQQ));
            }
            return html.ToString();
        }
        /// <summary>
        /// Returns the WebFooter configuration column as stored, with any markup it contains left
        /// in place.
        /// </summary>
        public string Footer()
        {
            StringBuilder html = new StringBuilder();
            List<Model.noodles.Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Model.noodles.Configfor item in list)
            {
                html.Append(string.Format(@"{0}", item.WebFooter));
            }
            return html.ToString();
        }
        public string Link()
        {
            // Loads links with the count argument 10000 and LinkTime as the last argument. The
            // Status filter is applied below in memory rather than in the query condition.
            List<Model.noodles.Linkfor> list = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder html = new StringBuilder();
            foreach (Model.noodles.Linkfor item in list)
            {
                // Only links whose Status equals 1 are rendered. Any other value, including 0, is
                // skipped.
                if (item.Status == 1)
                {
                    // The URL passes through HtmlAttributeEncode before going into the href
                    // attribute, and the name through HtmlEncode before becoming the link text.
                    // Each anchor is marked rel="nofollow" and opens in a new window.
                    html.Append(string.Format(@" <a href=""{0}"" target=""_blank"" class=""link-item"" rel=""nofollow"">{1}</a>",System.Web.HttpUtility.HtmlAttributeEncode(item.HyperLink), System.Web.HttpUtility.HtmlEncode(item.LinkName)));
                }
            }
            return html.ToString();
        }
    }
}
