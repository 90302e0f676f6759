/*
 * Builds the software detail page and the HTML fragments it displays. Page_Load runs a domain
 * check and a site switch first; either one can write a message and end the response. When the
 * query string holds a positive Dataid, Page_Load then copies that id into the datasid input and
 * adds one to the item's DataMood. The public methods each call the data layer when they run,
 * format the rows with string.Format into a StringBuilder and return the text, and nothing is
 * cached between calls. The single-field methods all key off the same Dataid property, and the
 * ranking methods fetch one row per position with a separate query each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace noodles.Soft
{
    /// <summary>
    /// 软件详情
    /// </summary>
    public class index : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field for Dataid. The getter overwrites it from the query string on every read,
        /// so it holds the last parsed value for this request rather than anything kept between
        /// requests.
        /// </summary>
        private int _Dataid;

        /// <summary>
        /// Input control whose Value Page_Load sets to the current item id; ASP.NET assigns this
        /// protected field from the markup control with the same id.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputText datasid;

        /// <summary>
        /// 软件编号
        /// </summary>
        public int Dataid
        {
            // Parses the Dataid query value again on each read. Nearly every method below reads
            // this property, so one request parses it many times, with the same result each time
            // for that request.
            get
            {
                // The try wraps the parse so that a malformed query value degrades to 0 instead of
                // raising an error out of the page.
                try
                {
                    // A missing key gives 0 without parsing. int.Parse accepts a sign and
                    // surrounding whitespace, so " 42 " yields 42 and "-5" yields -5; a negative
                    // id then fails every > 0 check in this class and behaves like no id.
                    _Dataid = Request.QueryString["Dataid"] == null ? 0 : int.Parse(Request.QueryString["Dataid"]);
                }
                catch
                {
                    // Any parse failure lands here. For example, "12abc" throws FormatException
                    // and "99999999999" throws OverflowException, and both become 0, the value
                    // every caller treats as no item.
                    _Dataid = 0;
                }
                // Returns the freshly parsed value, not a value cached from an earlier read.
                return _Dataid;
            }
            set { _Dataid = value; }
        }

        /// <summary>
        /// Order matters here: checkdomain and SiteKg run before any data is touched, so a request
        /// they end reads and changes nothing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // checkdomain may call Response.End, and in that case nothing after this line runs for
            // the request.
            checkdomain();
            // SiteKg likewise may write the closing message and end the response before the item
            // is looked up or counted.
            SiteKg();
            // Only a positive id is echoed and counted; the 0 that comes from a missing or bad
            // query value skips the whole block.
            if (Dataid > 0)
            {
                // Puts the current id into the datasid input, so the rendered field carries the
                // same number as the query string.
                datasid.Value = Dataid.ToString();
                // Fetches the full item row by a parameterised DataId, so the query text itself
                // never contains the request value.
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                // An id that matches no item counts nothing, and the page renders with the detail
                // fields empty, as the single-field methods below do.
                if (null != m)
                {
                    // Adds one per request to DataMood; for example, a stored 41 becomes 42.
                    // DataMood() and DataRenQi() both sort by this column, so each view can move
                    // the item up those lists.
                    m.DataMood = m.DataMood + 1;
                    // Update writes the changed model back; without this call the increment would
                    // live only in this request's object.
                    dal.noodles.DataforDal.m_DataforDal.Update(m);
                }
            }
        }
        /// <summary>
        /// 域名授权验证
        /// </summary>
        void checkdomain()
        {
            // Host part of the request URL only, without scheme, port or path, which is what gets
            // compared against the list entries.
            string thisurl = Request.Url.Host;
            // api.dommain() supplies a single string that the next line treats as comma-separated
            // entries.
            string urla = com.Utility.api.dommain();
            // Split(',') keeps empty pieces and does not trim, so an entry with a space beside the
            // comma does not equal the host.
            string[] w = urla.Split(',');
            // Array.IndexOf returns -1 when the host is absent and its position otherwise. The
            // empty branch lets the request continue for -1 and for position 0, and any position
            // from 1 up takes the else branch.
            if ((Array.IndexOf(w, thisurl) < 1))
            {
            }
            else
            {
                // Writes the text from api.doname() as the whole response body.
                Response.Write(com.Utility.api.doname());
                // Response.End stops the request here, so Page_Load goes no further and none of
                // the rendering methods add output.
                Response.End();
            }
        }
        /// <summary>
        /// 站点开关
        /// </summary>
        void SiteKg()
        {
            // Reads the configuration row with WebId 1. DataDown and the DataClassList methods use
            // the same fixed id, while DataHave, DataNews and DataRenQi look up their row through
            // idp().
            Model.noodles.Configfor m = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // A WebSiteswitch of exactly 1 closes the site; any other value lets the page render
            // normally.
            if (m.WebSiteswitch == 1)
            {
                // The closing message is WebSiteswitchName, or an empty body when it is null,
                // written just before the response ends.
                Response.Write(m.WebSiteswitchName ?? "");
                Response.End();
            }
        }
        /// <summary>
        /// 只保留数字编号的分类列表
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // Null and empty come back unchanged, so the caller receives the same value it would
            // have had without filtering.
            if (string.IsNullOrEmpty(ids)) return ids;
            // Collects only the pieces that survive parsing, in their original order.
            List<string> parts = new List<string>();
            // Every comma-separated piece is tried on its own. For example, " 3, 07,x,12" is
            // handled piece by piece as " 3", " 07", "x" and "12".
            foreach (string s in ids.Split(','))
            {
                int n;
                // A piece is kept only when its trimmed text parses as an int, and n.ToString()
                // rewrites it: " 07" becomes "7", "-3" stays "-3", and "x" is dropped.
                if (int.TryParse(s.Trim(), out n)) parts.Add(n.ToString());
            }
            // Rejoins with bare commas, so the example gives "3,7,12". If no piece parses, the
            // result is an empty string.
            return string.Join(",", parts);
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataTop()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // At most 10 rows with DataStatus 1 and DataTop 1, limited to the listed columns and
            // ordered by DatasTime. The template below uses only DataId, DataName, DataImg and
            // DataSimple from this list.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1 and DataTop=1", 10, 1, true, "DataId,DataName,DataSimple,DataImg,DataStatus,DatasTime", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // {1} DataName fills the title and alt attributes, while {3} DataSimple is the
                // visible caption. Images are fixed at 80 by 80 in the markup, and each link opens
                // a new window.
                htmlstr.Append(string.Format(@"<li class=""item""><a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"">    
                    <img src=""{2}"" width=""80"" height=""80"" alt=""{1}"">
                  <p class=""name"">{3}</p></a></li>

                   ", m.DataId, m.DataName, m.DataImg, m.DataSimple));
            }
            // An empty result list gives an empty string, so the page simply shows no items.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataTone()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same shape as DataTop but filtered on DataTone 1 and capped at 16 rows.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1 and DataTone=1", 16, 1, true, "DataId,DataName,DataSimple,DataImg,DataStatus,DatasTime", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Renders each row as a 30x30 icon followed by DataSimple as the link text, with
                // the ellipsis class on the link.
                htmlstr.Append(string.Format(@"<li class=""item""><a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""ellipsis db"">    
                    <img class=""ico-30"" src=""{2}"" alt=""{1}"" width=""30"" height=""30"">  
                   {3}</a></li>", m.DataId, m.DataName, m.DataImg, m.DataSimple));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataLunbo()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Slide rows are those flagged DataRtionSh 1, at most 10, ordered by DatasTime. The
            // image column is DataRtionPic rather than DataImg.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1 and DataRtionSh=1", 10, 1, true, "DataId,DataName,DataSimple,DataRtionPic,DatasTime,DataStatus,DataRtionSh", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Each slide is fixed at 580px wide with an inline float, and the image is sized
                // 580 by 287. {3} DataSimple sits in the overlay title over the picture.
                htmlstr.Append(string.Format(@"<li class=""item"" style=""float: left; width: 580px;"">
                                <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"">
                                    <img src=""{2}"" width=""580"" height=""287"" alt=""{1}"">
                                    <div class=""title"">
                                        <p class=""txt"">{3}</p>
                                        <div class=""cover""></div>
                                    </div>
                                </a>
                            </li>", m.DataId, m.DataName, m.DataRtionPic, m.DataSimple));
            }
            // Returns one li per slide row, or an empty string when no row is flagged.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataLunboTmd()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Runs the same query as DataLunbo, so the number of thumbnail markers equals the
            // number of slides as long as the rows do not change between the two calls.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1 and DataRtionSh=1", 10, 1, true, "DataId,DataName,DataSimple,DataRtionPic,DatasTime,DataStatus,DataRtionSh", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // No row value is used here; each returned row just appends one empty marker li.
                htmlstr.Append(string.Format(@"<li class=""item J_slide_tmb""><div class=""cir""></div></li>"));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataMood()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // First position of an eight-place ranking by DataMood, the counter Page_Load raises.
            // Each position is a separate query asking for one row, with the third argument
            // selecting position 1 through 8.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list)
            {
                // Position 1 carries the extra on and top classes. {3} is the category name from a
                // further lookup on DataCateId, and {4} is DataGrade, which picks the star class
                // (grade 4 gives star-4). Each position therefore costs two queries, 16 for the
                // whole list.
                htmlstr.Append(string.Format(@"<li class=""rank-item on"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num top"">1</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }

            // Position 2 repeats the query with the third argument set to 2. Its block differs
            // only in the second class and the printed number.
            List<Model.noodles.Datafor> list1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list1)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num second"">2</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }

            // Position 3 uses the third class. Positions 4 to 8 below carry only the plain
            // g-sort-num class.
            List<Model.noodles.Datafor> list2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list2)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num third"">3</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }

            // From position 4 onward the block has no highlight class and prints only its number.
            List<Model.noodles.Datafor> list3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list3)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num"">4</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }


            // Position 5: the same two queries as every other position, one for the row and one
            // for its category.
            List<Model.noodles.Datafor> list4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list4)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num"">5</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }


            // Position 6; if this query returns no row, its loop appends nothing and the list is
            // simply shorter.
            List<Model.noodles.Datafor> list5 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list5)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num"">6</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }


            // Position 7, built identically with the rank number 7.
            List<Model.noodles.Datafor> list6 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list6)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num"">7</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }


            // Position 8 is the last one this method renders.
            List<Model.noodles.Datafor> list7 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list7)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                    <span class=""g-sort-num"">8</span>{1}</a>
                                    <div class=""item-info fix ml20"">
                                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                                        <p class=""item-grade"">
                                            <span class=""dib"">{3}/</span>
                                            <span class=""g-star sty-2 star-{4}""></span>
                                        </p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                    </div>

                                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Returns all positions concatenated in rank order 1 to 8.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataNewsTime()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // The 12 active rows ordered by DatasTime, with only the columns the template needs.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 12, 1, true, "DataId,DataName,DataImg,DataCateId,DatasTime", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Two separate category lookups feed the template: {3} is the category name and
                // {4} is the category's own DataCateId for the SoftList link. {5} is DatasTime as
                // MM-dd, so the fifth of March prints 03-05. The category link is relative, unlike
                // the absolute item links.
                htmlstr.Append(string.Format(@"<li class=""item"">
                                        <span class=""fr"">{5}</span>
                                        <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""label"">{3}</a> |
                                        <img class=""ico-18"" src=""{2}"" alt=""{1}"" width=""18"" height=""18"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""name"">{1}</a>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateId, m.DatasTime.ToString("MM-dd")));
            }
            // An empty list gives an empty string.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataCateData(int pid)
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();

            // Fetches up to 1000 active rows ordered by DatasTime and filters them by pid in
            // memory. Only items within those first 1000 rows can appear, and a pid with no items
            // gives an empty string.
            var list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1000, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime").Where(p => p.DataCateId.Equals(pid));


            // Enumerating here runs the deferred Where over the fetched list, so rows come out in
            // the query's DatasTime order.
            foreach (Model.noodles.Datafor m in list)
            {
                // Each item is a dd cell with a 20x20 lazy image whose data-original and src both
                // point at DataImg, followed by DataSimple as the text.
                htmlstr.Append(string.Format(@"<dd class=""cell-item"">
                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""ellipsis db"">  
        <img class=""ico-20 lazy"" data-original=""{2}"" alt=""{1}"" style=""display: inline;"" width=""20"" height=""20"" src=""{2}"">  
<span>{3}</span></a></dd>", m.DataId, m.DataName, m.DataImg, m.DataSimple));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassName(int pid)
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();

            // Loads up to 1000 categories with no order column and keeps those whose DataCateId
            // equals pid.
            var list = dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 1000, 1, true, "DataCateId,DataCateName").Where(p => p.DataCateId.Equals(pid));


            foreach (Model.noodles.DataCategoryfor m in list)
            {
                // Appends each matching name with nothing between them; no match leaves an empty
                // string.
                htmlstr.Append(string.Format(@"{0}",  m.DataCateName));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataDownT()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // First of seven positions ranked by DataDowns, built like DataMood: one query per
            // position plus one category lookup, 14 queries in all.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list)
            {
                // Same layout as the DataMood blocks except for a space before the slash after the
                // category name. {4} DataGrade again picks the star class.
                htmlstr.Append(string.Format(@"<li class=""rank-item on"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num top"">1</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 2, with the third argument set to 2 and the second class.
            List<Model.noodles.Datafor> list1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list1)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num second"">2</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 3, the last block with a highlight class.
            List<Model.noodles.Datafor> list2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list2)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num third"">3</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 4, plain number class.
            List<Model.noodles.Datafor> list3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list3)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num"">4</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 5, built the same way.
            List<Model.noodles.Datafor> list4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list4)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num"">5</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 6, built the same way.
            List<Model.noodles.Datafor> list5 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list5)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num"">6</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 7 is the last position this ranking renders.
            List<Model.noodles.Datafor> list6 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns");
            foreach (Model.noodles.Datafor m in list6)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                    <span class=""g-sort-num"">7</span>
                    {1}</a>
                    <div class=""item-info fix ml20"">
                        <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"" style=""display: block;"">
                        <p class=""item-grade"">
                            <span class=""dib"">{3} /</span>
                            <span class=""g-star sty-2 star-{4}""></span>
                        </p>
                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                    </div>
                </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }


            // Returns the seven blocks in rank order; a position with no row contributes nothing.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassList()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Configuration row 1 supplies WebSoftaClassPara, a comma-separated list of category
            // ids that SafeIdList reduces to integers before it is placed in the in() clause.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // At most 30 active rows in those categories, ordered by DatasTime. For example, a
            // setting of "2, 5" becomes DataCateId in(2,5) and DataStatus=1.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSoftaClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Placeholder {1} carries DataSimple, not DataName, {0} is the DataId and {4} its DataCateId.
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            // Returns one li per row, each pairing a category label link with the item link.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassLists()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSoftwClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // Same 30-row cap and DatasTime ordering; only the sanitised id list differs.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSoftwClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Same five placeholders as DataClassList, with the date as MM-dd and the category
                // name from a per-row lookup.
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassListz()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSofteClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // The setting passes through SafeIdList before it is placed in the in() clause, as in
            // the other variants.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSofteClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassListq()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSoftrClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // At most 30 active rows in those categories, ordered by DatasTime.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSoftrClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassListn()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSofttClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // The sanitised id list again limits the rows to the configured categories.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSofttClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassListp()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSoftyClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // At most 30 active rows, ordered by DatasTime.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSoftyClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataClassListu()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Identical to DataClassList except that the category ids come from WebSoftuClassPara.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
            // The last of the seven configured-category lists; it shares the query shape and
            // template of the other six.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList(@"DataCateId in(" + SafeIdList(cm.WebSoftuClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""./SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", m.DataId, m.DataSimple, m.DatasTime.ToString("MM-dd"), dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataCateId));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// Eight-place ranking ordered by DataZan, one row per query plus a category lookup, using
        /// the same block layout as DataMood. Each li template starts with a space.
        /// </summary>
        public string DataZanList()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Position 1, with the on and top classes.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item on"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num top"">1</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 2, with the third argument set to 2.
            List<Model.noodles.Datafor> list1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list1)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num second"">2</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 3, the last highlighted class.
            List<Model.noodles.Datafor> list2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list2)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num third"">3</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 4, plain class.
            List<Model.noodles.Datafor> list3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list3)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">4</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 5, built the same way.
            List<Model.noodles.Datafor> list4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list4)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">5</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 6, built the same way.
            List<Model.noodles.Datafor> list5 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list5)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">6</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 7, built the same way.
            List<Model.noodles.Datafor> list6 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list6)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">7</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Position 8 closes the list.
            List<Model.noodles.Datafor> list7 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan");
            foreach (Model.noodles.Datafor m in list7)
            {
                htmlstr.Append(string.Format(@" <li class=""rank-item"">
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" class=""item-name ellipsis"" target=""_blank"">
                                        <span class=""g-sort-num"">8</span>
                                        {1}</a>
                                        <div class=""item-info fix ml20"">
                                            <img class=""fl vab mr10 lazy"" data-original=""{2}"" width=""66"" height=""66"" alt=""{1}"" src=""{2}"">
                                            <p class=""item-grade"">
                                                <span class=""dib"">{3} /</span>
                                                <span class=""g-star sty-2 star-{4}""></span>
                                            </p>
                                            <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-btn"">下载</a>
                                        </div>
                                    </li>", m.DataId, m.DataName, m.DataImg, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName, m.DataGrade));
            }
            // Returns up to eight blocks in rank order.
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string MenuGoryList(int pid)
        {
            // Loads every category, up to 10000, with an empty field list and no order column.
            List<Model.noodles.DataCategoryfor> list = dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "");
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Keeps the categories whose DataCateEid equals pid. The Where is deferred and runs
            // while the loop enumerates, preserving the loaded order.
            var children = list.Where(p => p.DataCateEid.Equals(pid));
            foreach (Model.noodles.DataCategoryfor m in children)
            {
                // Each match becomes a relative SoftList link carrying its DataCateId as Classid.
                htmlstr.Append(string.Format(@"<a href=""./SoftList.aspx?Classid={0}"" class=""sub-nav-item"">{1}</a>", m.DataCateId, m.DataCateName));
            }
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataUpdateList()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });

            // Only a positive id produces output; otherwise an empty string is returned.
            if (Dataid > 0)
            {
                // DataforDal.GetComList returns a DataTable for this id. Column 0 is used as the
                // linked item id and column 1 as the link text.
                System.Data.DataTable myDT = dal.noodles.DataforDal.GetComList(Dataid);
                if (myDT.Rows.Count > 0)
                {
                    // Walks every row in table order, one li per row.
                    for (int i = 0; i < myDT.Rows.Count; i++)
                    {
                        htmlstr.Append(string.Format(@"<li class=""item""><a href=""/Soft/index.aspx?Dataid={0}"" class=""historylink"">{1}</a></li>", myDT.Rows[i][0].ToString(), myDT.Rows[i][1].ToString()));
                    }
                }
                else
                {
                    // With no rows, a single notice item is written in place of an empty list.
                    htmlstr.Append(string.Format(@"<li class=""item"">没有相关更新数据</li>"));
                }

            }
            // Returns the list items, the notice, or an empty string.
            return htmlstr.ToString();
        }
        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string dataid()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Prints the id only after confirming a row exists, so an id with no matching row
            // renders as an empty string even though Dataid is positive.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // The printed id comes from the fetched row, and it matches the query value
                    // whenever the row is found.
                    htmlstr.Append(string.Format(@"{0}", m.DataId.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataName()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Like the other single-field methods below, this runs its own GetModel for Dataid, so
            // every such call on a page is a separate lookup of the same row.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataName as is.
                    htmlstr.Append(string.Format(@"{0}", m.DataName.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataBig()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // A non-positive id or a missing row gives an empty string.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataBig as is.
                    htmlstr.Append(string.Format(@"{0}", m.DataBig.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataLang()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                // Fetches the item first; the language name needs the item's DataLang.
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // A second lookup maps DataLang to a language row by LanguageId and prints its
                    // LanguageName.
                    htmlstr.Append(string.Format(@"{0}", dal.noodles.LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@LanguageId", ParamValue = m.DataLang } }).LanguageName.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataPower()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // A non-positive id or a missing row gives an empty string.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    string powerName = "";
                    // Maps the DataPower codes 1 to 4 to fixed labels. Any other value, such as 0
                    // or 5, matches no case and leaves powerName empty, so the method returns an
                    // empty string.
                    switch (m.DataPower)
                    {
                        case 1: powerName = "免费软件"; break;
                        case 2: powerName = "试用软件"; break;
                        case 3: powerName = "商用软件"; break;
                        case 4: powerName = "收费软件"; break;

                    }
                    htmlstr.Append(string.Format(@"{0}", powerName));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataGrade()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataGrade as plain text; the ranking templates use the same value in
                    // their star class.
                    htmlstr.Append(string.Format(@"{0}", m.DataGrade.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string CommentCount()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            Model.noodles.Commentfor c = dal.noodles.CommentDal.m_CommentforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@Dataid", ParamValue = Dataid } });
            {
                // The count comes from CommentDal.GetComList for a positive id. A non-positive id
                // returns an empty string.
                if (Dataid > 0)
                {
                    System.Data.DataTable myDT = dal.noodles.CommentDal.GetComList(Dataid);
                    if (myDT.Rows.Count > 0)
                    {
                        // Appends column 0 of each row with no separator between rows.
                        for (int i = 0; i < myDT.Rows.Count; i++)
                        {
                            htmlstr.Append(string.Format(@"{0}", myDT.Rows[i][0].ToString()));
                        }
                    }
                    else
                    {
                        // With no rows, the method prints 0, so the page shows a zero rather than
                        // nothing.
                        htmlstr.Append(string.Format(@"0"));
                    }

                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataGoryName()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // A non-positive id or a missing item gives an empty string.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // A second lookup finds the item's category and prints its DataCateName.
                    htmlstr.Append(string.Format(@"{0}", dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataGoryId()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints the DataCateId read back from the category row. It equals the item's
                    // own DataCateId whenever the lookup finds the category.
                    htmlstr.Append(string.Format(@"{0}", dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateId.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataTime()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Full date in yyyy-MM-dd form, whereas the lists above print only MM-dd.
                    htmlstr.Append(string.Format(@"{0}", m.DatasTime.ToString("yyyy-MM-dd")));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataSystem()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints the DataSus column.
                    htmlstr.Append(string.Format(@"{0}", m.DataSus.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataContent()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataCtt exactly as stored through the "{0}" format.
                    htmlstr.Append(string.Format(@"{0}", m.DataCtt.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataZan()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataZan, the column that DataZanList and DataCryoName rank by.
                    htmlstr.Append(string.Format(@"{0}", m.DataZan.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataCai()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints the DataNegative column.
                    htmlstr.Append(string.Format(@"{0}", m.DataNegative.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string Other()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Four active rows with the listed columns. Unlike the other lists, no ordering column
            // is passed.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 4, 1, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower");
            foreach (Model.noodles.Datafor m in list)
            {
                // {3} DataBig and {4} the category name from a per-row lookup share the desc line,
                // separated by a slash.
                htmlstr.Append(string.Format(@" <li class=""n-item fix"">
         <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"">
        <div class=""left"">
         <img src=""{2}"" alt=""{1}"" class=""icon"">
         </div>
        <div class=""right"">
        <h3 class=""title"">{1}</h3><p class=""desc"">{3}/{4}</p></div></a>
        
        </li>", m.DataId, m.DataName, m.DataImg, m.DataBig, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataCryoName()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // First of six positions ranked by DataZan. Each position is one query for one row
            // plus a category lookup.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list)
            {
                // The placeholders differ from the DataMood layout: {3} is DataGrade for the star
                // class and {4} the category name, while the img alt holds {0}, the DataId.
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle on"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num top"">1</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Position 2, with the second class.
            List<Model.noodles.Datafor> list1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list1)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num second"">2</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Position 3, with the third class.
            List<Model.noodles.Datafor> list2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list2)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num third"">3</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Position 4, plain class.
            List<Model.noodles.Datafor> list3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list3)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num"">4</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Position 5, built the same way.
            List<Model.noodles.Datafor> list4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list4)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num"">5</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Position 6 is the last this ranking renders.
            List<Model.noodles.Datafor> list5 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataBig,DatasTime,DataLang,DataCtt,DataCateId,DataStatus,DataGrade,DataPower", "DataZan");
            foreach (Model.noodles.Datafor m in list5)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item soft_side_toggle"">
                                            <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""item-name ellipsis"">
                                                        <span class=""g-sort-num"">6</span>
                                                        {1}
                                            </a>
                                            <div class=""toggle_item fix"">
                                                <img src=""{2}"" alt=""{0}"">
                                                <div class=""txt"">
                                                    <span class=""g-star sty-2 star-{3}""></span>
                                                    <p>{4}</p>
                                                </div>
                                                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""toggle_dl"">下载</a>
                                           </div>
                                       </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, dal.noodles.DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataCateId", ParamValue = m.DataCateId } }).DataCateName));
            }
            // Returns up to six toggle blocks in rank order.
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataSimple()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // A non-positive id or a missing row gives an empty string.
            if (Dataid > 0)
            {
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                if (null != m)
                {
                    // Prints DataSimple, the short text that several lists above show as the
                    // visible caption.
                    htmlstr.Append(string.Format(@"{0}", m.DataSimple.ToString()));
                }
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataHave()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // The WebId parameter is idp(), a string holding the first configuration row's WebId,
            // or an empty string when that list is empty.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue =idp() } });
            // cm.WebHave sets how many DataHave 1 rows to fetch, so the list length comes from
            // configuration and not from code.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1 and DataHave=1", cm.WebHave, 1, true, "DataId,DataName,DataImg,DataBig,DataSimple,DatasTime", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // {1} here is DataSimple, used for the title, the alt text and the caption; the
                // image is fixed at 80 by 80.
                htmlstr.Append(string.Format(@"<li class=""list-item"">
                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"">
                     <img class=""item-img"" src=""{2}"" alt=""{1}"" width=""80"" height=""80""> 
                    <p class=""item-title"">{1}</p></a>
                   </li>", m.DataId, m.DataSimple, m.DataImg));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataNews()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Looks up the configuration row through idp(), as DataHave does.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = idp() } });
            // cm.WebNews sets how many active rows to fetch, ordered by DatasTime.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", cm.WebNews, 1, true, "DataId,DataName,DataImg,DataBig,DataSimple,DatasTime,DataCtt", "DatasTime");
            foreach (Model.noodles.Datafor m in list)
            {
                // Strips markup from DataCtt with FilterHTML and keeps at most 150 characters. For
                // example, a 200-character text becomes its first 150 characters plus "...", 153
                // in all, while a text of exactly 150 characters is used unchanged.
                string descr = com.Utility.CRegex.FilterHTML(m.DataCtt).Length > 150 ? com.Utility.CRegex.FilterHTML(m.DataCtt).Substring(0, 150) + "..." : com.Utility.CRegex.FilterHTML(m.DataCtt);
                // {3} DataSimple is the heading and {4} the trimmed description; each item has a
                // fixed height of 97px.
                htmlstr.Append(string.Format(@" <li class=""item"" style=""height: 97px;"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"">
                                        <img src=""{2}"" alt=""{1}"">
                                        <div class=""txt"">
                                            <h3>{3}</h3>
                                            <p>{4}</p>
                                        </div>
                                    </a>
                                </li>", m.DataId, m.DataName, m.DataImg, m.DataSimple, descr));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataDowns()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // First of five positions ranked by DataDowns. Only DataId and DataName are fetched
            // and no category is looked up, so the list costs five queries.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName", "DataDowns");
            foreach (Model.noodles.Datafor m in list)
            {
                // Unlike the other rankings, position 1 has the top class but no on class.
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                 <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-name ellipsis"">
                     <span class=""g-sort-num top"">1</span>{1}</a>

              </li>", m.DataId, m.DataName));
            }
            // Position 2, with the second class.
            List<Model.noodles.Datafor> list1 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName", "DataDowns");
            foreach (Model.noodles.Datafor m in list1)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                 <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-name ellipsis"">
                     <span class=""g-sort-num second"">2</span>{1}</a>

              </li>", m.DataId, m.DataName));
            }
            // Position 3, with the third class.
            List<Model.noodles.Datafor> list2 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName", "DataDowns");
            foreach (Model.noodles.Datafor m in list2)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                 <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-name ellipsis"">
                     <span class=""g-sort-num third"">3</span>{1}</a>

              </li>", m.DataId, m.DataName));
            }
            // Position 4, plain class.
            List<Model.noodles.Datafor> list3 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName", "DataDowns");
            foreach (Model.noodles.Datafor m in list3)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                 <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-name ellipsis"">
                     <span class=""g-sort-num"">4</span>{1}</a>

              </li>", m.DataId, m.DataName));
            }
            // Position 5 closes the list.
            List<Model.noodles.Datafor> list4 = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName", "DataDowns");
            foreach (Model.noodles.Datafor m in list4)
            {
                htmlstr.Append(string.Format(@"<li class=""rank-item"">
                 <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-name ellipsis"">
                     <span class=""g-sort-num"">5</span>{1}</a>

              </li>", m.DataId, m.DataName));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataRenQi()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Configuration row found through idp(), as in DataHave and DataNews.
            Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = idp() } });
            // cm.WebRenQi sets the row count. Ordering by DataMood ties this list to the counter
            // Page_Load increments.
            List<Model.noodles.Datafor> list = dal.noodles.DataforDal.m_DataforDal.GetList("DataStatus=1", cm.WebRenQi, 1, true, "DataId,DataName,DataImg,DataGrade,DatasTime,DataMood", "DataMood");
            foreach (Model.noodles.Datafor m in list)
            {
                // {3} DataGrade picks the star class, and {4} is DatasTime in yyyy-MM-dd form; the
                // item link appears three times in each block.
                htmlstr.Append(string.Format(@"<li class=""item"">
                                <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""item-title"">{1}</a>
                                <div class=""fix"">
                                    <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank""><img class=""item-img"" src=""{2}"" alt=""{1}""></a>
                                    <div class=""item-info"">
                                        <p class=""c-999 mb10"">
                                            <span>星级评价 :</span>
                                            <span class=""g-star sty-2 star-{3}""></span>
                                        </p>
                                        <p class=""c-999 mb10"">日期：{4}</p>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" title=""{1}"" target=""_blank"" class=""btn-dl"">立即下载</a>
                                    </div>
                                </div>
                            </li>", m.DataId, m.DataName, m.DataImg, m.DataGrade, m.DatasTime.ToString("yyyy-MM-dd")));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string DataDown()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Nothing is rendered for a non-positive id.
            if (Dataid > 0)
            {
                // Loads the item and then configuration row 1, which decides whether links or a
                // notice are shown.
                Model.noodles.Datafor m = dal.noodles.DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@DataId", ParamValue = Dataid } });
                //站点设置
                Model.noodles.Configfor cm = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@WebId", ParamValue = 1 } });
                // An id that matches no item yields no download block either.
                if (null == m)
                {
                    return htmlstr.ToString();
                }
                // A WebNoneStatis of 0 renders the four link slots A to D; any other value
                // replaces them all with the WebNotes text.
                if (cm.WebNoneStatis == 0)
                {
                    // Slot A: an empty link name shows the WebNone text without a link, so the
                    // slot still occupies its place in the list.
                    if (m.DataLinkNameA == "")
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">                           
                    <i class=""ico ico-1""></i>{0}
                             </li>", cm.WebNone));
                    }
                    else
                    {
                        // A named slot links to DataLinkA with the link name as text and calls
                        // dows_ok() on click.
                        htmlstr.Append(string.Format(@"<li class=""item"">
                            <a href=""{0}"" class=""local_download"" onclick=""dows_ok()"">
                    <i class=""ico ico-1""></i>{1}</a>
                             </li>", m.DataLinkA, m.DataLinkNameA));
                    }

                    // Slot B follows the same rule as A, using the ico-1 icon.
                    if (m.DataLinkNameB == "")
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">                           
                    <i class=""ico ico-1""></i>{0}
                             </li>", cm.WebNone));
                    }
                    else
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">
                            <a href=""{0}"" class=""local_download"" onclick=""dows_ok()"">
                    <i class=""ico ico-1""></i>{1}</a>
                             </li>", m.DataLinkB, m.DataLinkNameB));
                    }

                    // Slot C switches to the ico-2 icon but otherwise follows the same rule.
                    if (m.DataLinkNameC == "")
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">                           
                    <i class=""ico ico-2""></i>{0}
                             </li>", cm.WebNone));
                    }
                    else
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">
                            <a href=""{0}"" class=""local_download"" onclick=""dows_ok()"">
                    <i class=""ico ico-2""></i>{1}</a>
                             </li>", m.DataLinkC, m.DataLinkNameC));
                    }
                    // Slot D, the last slot, also uses ico-2.
                    if (m.DataLinkNameD == "")
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">                           
                    <i class=""ico ico-2""></i>{0}
                             </li>", cm.WebNone));
                    }
                    else
                    {
                        htmlstr.Append(string.Format(@"<li class=""item"">
                            <a href=""{0}"" class=""local_download"" onclick=""dows_ok()"">
                    <i class=""ico ico-2""></i>{1}</a>
                             </li>", m.DataLinkD, m.DataLinkNameD));
                    }
                }
                else
                {
                    // The notice mode emits a single item holding WebNotes, with fixed inline
                    // margins.
                    htmlstr.Append(string.Format(@"<li class=""item""  style=""margin-top: 105px;margin-left: 310px;"">
                    {0}
                             </li>", cm.WebNotes));
                }

            }
            // An empty string for a non-positive id; otherwise the four slots or the notice.
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string NewsListRan()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Twelve news rows ordered by NewsTime, with no status filter in the condition.
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", 12, 1, true, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Model.noodles.Newfor m in list)
            {
                // Links point to the News detail page with Newsid, and the name serves as both
                // title and text.
                htmlstr.Append(string.Format(@"<li><a href=""/News/index.aspx?Newsid={0}"" title=""{1}"" target=""_blank""><i></i>{1}</a></li>", m.NewsId, m.NewsName));
            }
            return htmlstr.ToString();
        }



        /// <summary>
        /// 标题 
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Reads WebTitle from one configuration row with no WebId filter; an empty result
            // gives an empty string.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebTitle));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 关键字 
        /// </summary>
        /// <returns></returns>
        public string Word()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same single-row read, for WebWord.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebWord));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 描述
        /// </summary>
        /// <returns></returns>
        public string Descr()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same single-row read, for WebDuce.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebDuce));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// icon
        /// </summary>
        /// <returns></returns>
        public string WebIco()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same single-row read, for WebIco.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebIco));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// qq
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same single-row read, for WebQQ.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebQQ));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// id
        /// </summary>
        /// <returns></returns>
        public string idp()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Returns the WebId of the first configuration row as text. DataHave, DataNews and
            // DataRenQi pass this string as their WebId parameter, while SiteKg, DataDown and the
            // DataClassList methods use a literal 1.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebId));
            }
            return htmlstr.ToString();
        }



        /// <summary>
        /// 页脚
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            // Same single-row read, for WebFooter.
            List<Model.noodles.Configfor> list = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Model.noodles.Configfor m in list)
            {
                htmlstr.Append(string.Format(@"{0}", m.WebFooter));
            }
            return htmlstr.ToString();
        }

        /// <summary>
        /// 网页处理类
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            // Loads up to 10000 links ordered by LinkTime; filtering by status happens in the loop
            // rather than in the query.
            List<Model.noodles.Linkfor> list = dal.noodles.LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            //定义字符串
            System.Text.StringBuilder htmlstr = new System.Text.StringBuilder();
            foreach (Model.noodles.Linkfor m in list)
            {
                // Only links with Status 1 are rendered; any other status is skipped.
                if (m.Status == 1)
                {
                    // The URL is attribute-encoded and the name HTML-encoded, so a name such as
                    // A&B renders as A&amp;B. The links open in a new window with rel nofollow.
                    htmlstr.Append(string.Format(@" <a href=""{0}"" target=""_blank"" class=""link-item"" rel=""nofollow"">{1}</a>", HttpUtility.HtmlAttributeEncode(m.HyperLink), HttpUtility.HtmlEncode(m.LinkName)));
                }
            }
            return htmlstr.ToString();
        }
    }
}
