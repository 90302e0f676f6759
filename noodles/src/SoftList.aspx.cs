/*
 * Serves a category listing page whose content is built as HTML strings from database rows.
 * Page_Load runs two gates in order, a host check and a site switch. Either gate can write a
 * message and end the response before anything else renders. The remaining public methods each
 * return one fragment: nested category tag links, ranked item lists of up to eight entries, single
 * category fields, site settings or friendly links. The only state they share is the Classid query
 * value, which is parsed again on every read and used to mark or look up the current category.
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
using System.Web.UI;

namespace noodles
{
    /// <summary>
    /// Each public string method makes its own data access calls when invoked and builds its result
    /// in a fresh StringBuilder. Calling a method twice therefore queries the database twice.
    /// DataGoryList is the one method that calls another, appending CataGoryList output after each
    /// ranked item.
    /// </summary>
    public class SoftList : Page
    {
        /// <summary>
        /// Backing store for Classid. It is overwritten on every read of the property, so it never
        /// holds a value from one read to the next.
        /// </summary>
        private int _Classid;
        /// <summary>
        /// Current category id from the Classid query string, with 0 as the fallback. ?Classid=12
        /// gives 12, and a request without Classid gives 0. ?Classid=abc, or a value past int range
        /// such as 99999999999, makes int.Parse throw, and the catch turns that into 0. A negative
        /// value such as -3 parses and is returned as -3, which classid() and ClassName() then
        /// treat like 0 because they require a value above 0.
        /// </summary>
        public int Classid
        {
            get
            {
                try
                {
                    // The null check keeps a missing key away from int.Parse. An empty value such
                    // as ?Classid= is not null, so it reaches int.Parse, throws and lands in the
                    // catch.
                    _Classid = Request.QueryString["Classid"] == null ? 0 : int.Parse(Request.QueryString["Classid"]);
                }
                catch
                {
                    // Every parse failure, whether bad format or overflow, maps to 0, the same
                    // value used when the key is absent, so callers cannot tell these cases apart.
                    _Classid = 0;
                }
                return _Classid;
            }
        }
        /// <summary>
        /// The host check runs before the site switch. When the host check ends the response, the
        /// site switch and the rest of the page never run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            checkdomain();
            // Runs on every request that gets past the host check, postbacks included, because
            // Page_Load does not test IsPostBack.
            SiteKg();
        }
        /// <summary>
        /// Looks the request host up in the comma-separated list from api.dommain(). Only when the
        /// host sits at position 1 or later does it write api.doname() as the whole response and
        /// stop.
        /// </summary>
        private void checkdomain()
        {
            string host = Request.Url.Host;
            // Splits on commas only. Empty entries left by a trailing comma are kept, and since a
            // request host is never empty they never match.
            string[] array = api.dommain().Split(new char[]
            {
                ','
            });
            // IndexOf returns -1 for an absent host and 0 for the first entry, and both let the
            // page continue. With the list "a.com,b.com", host "b.com" gives 1 and the response
            // ends, while "a.com" (0) and "c.com" (-1) continue. Matching is exact and
            // case-sensitive, and Split keeps spaces, so an entry written as " b.com" does not
            // match "b.com".
            if (Array.IndexOf<string>(array, host) < 1)
            {
                return;
            }
            Response.Write(api.doname());
            // Response.End stops the request here, so SiteKg and the page body do not run for a
            // host that matched.
            Response.End();
        }
        /// <summary>
        /// Reads the settings row with WebId 1. When its WebSiteswitch is 1, WebSiteswitchName
        /// replaces the whole page; any other value lets the page render normally.
        /// </summary>
        private void SiteKg()
        {
            // The WebId value 1 is bound as a parameter rather than written into the where string.
            Configfor model = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>
            {
                new dbParam
                {
                    ParamName = "@WebId",
                    ParamValue = 1
                }
            });
            // Only the exact value 1 closes the site; 0 or any other number lets the request go
            // on.
            if (model.WebSiteswitch == 1)
            {
                // A null name is written as an empty string, so the response can end with an empty
                // body.
                Response.Write(model.WebSiteswitchName ?? "");
                Response.End();
            }
        }
        /// <summary>
        /// Returns tag links for every descendant of category pid, depth first: each child's link
        /// is followed directly by the links of its own children. The link whose id equals Classid
        /// gets the extra "cur" class. For example, categories 1 (parent 0), 2 (parent 1) and 3
        /// (parent 0) with Classid=2 give CataGoryList(0) = link 1, link 2 marked cur, link 3. A
        /// category with no children yields an empty string, which ends that branch.
        /// </summary>
        public string CataGoryList(int pid)
        {
            // The category list is fetched again on every call, each recursive call included, and
            // the parent filter then runs in memory rather than in the query.
            List<DataCategoryfor> list = DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "");
            StringBuilder stringBuilder = new StringBuilder();
            // DataCateEid holds the parent id, so rows whose parent equals pid are the direct
            // children. The recursion relies on these parent links forming a tree; a category that
            // is its own ancestor would be visited again without end.
            IEnumerable<DataCategoryfor> children = from c in list
                                                      where c.DataCateEid.Equals(pid)
                                                      select c;
            // Children are emitted in the order the category list returned them.
            foreach (DataCategoryfor child in children)
            {
                // Looks up the Classid category once per child. The result does not depend on the
                // child, so every iteration fetches the same row.
                DataCategoryfor selectedCategory = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = Classid
                    }
                });
                // The null check covers a Classid with no matching row, including the fallback 0
                // when no category has that id; then no link is marked. selectedCategory was
                // fetched by Classid, so the comparison amounts to the child's id equalling
                // Classid.
                if (selectedCategory != null && child.DataCateId == selectedCategory.DataCateId)
                {
                    // The current link differs from the plain one only by the added cur class. Its
                    // href points back to this page with the child's id, so clicking a tag reloads
                    // the page with a new Classid.
                    stringBuilder.Append(string.Format("<a href=\"./SoftList.aspx?Classid={0}\" class=\"tag-link  cur\">{1}</a>", child.DataCateId, child.DataCateName));
                    // The subtree's HTML is appended as it is, so a category name may hold "{" or
                    // "}". The same applies on the plain branch below.
                    stringBuilder.Append(CataGoryList(child.DataCateId));
                }
                else
                {
                    stringBuilder.Append(string.Format("<a href=\"./SoftList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", child.DataCateId, child.DataCateName));
                    // Both branches recurse the same way, so a category's children follow it
                    // whether or not it is marked.
                    stringBuilder.Append(CataGoryList(child.DataCateId));
                }
            }
            // Empty when pid has no children.
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Builds up to eight ranked list items from items with DataStatus 1, using one data access
        /// call per rank. The calls differ in their third argument, 1 to 8, and all pass "DataMood"
        /// as the last argument. Rank 1 gets the "on" item class and the "top" badge, ranks 2 and 3
        /// get the "second" and "third" badges, and ranks 4 to 8 get a badge showing only the
        /// number. A rank whose call returns no rows adds nothing, so with fewer stored items the
        /// list is shorter.
        /// </summary>
        public string DataViewList()
        {
            // One builder collects all eight ranks in call order.
            StringBuilder stringBuilder = new StringBuilder();
            // Only the six columns the template reads are requested, so using another Datafor
            // field in the template means adding it to this column list.
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            // The body runs once per returned row. If a call returned several rows, they would all
            // be rendered with the same rank badge.
            foreach (Datafor datafor in list)
            {
                // The item's category row is loaded so its name can fill the {3} slot of the
                // template.
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                // Repeats the query's DataStatus=1 filter on the loaded row.
                if (datafor.DataStatus == 1)
                {
                    // Placeholder map: {0} is DataId in both links, and {1} is DataName as link
                    // text, title and image alt. {2} is DataImg as both src and data-original for
                    // the lazy-loading class, and {3} is the category name. {4} is DataGrade as
                    // the star class suffix, so a grade of 4 renders star-4.
                    stringBuilder.Append(string.Format(" <li class=\"rank-item on\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                      <span class=\"g-sort-num top\">1</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            // Rank 2: the same query as rank 1 but page 2. Each later block only changes the page
            // number and the badge.
            List<Datafor> list2 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            // Same category lookup and template as rank 1, except that the item class lacks "on"
            // and the badge reads 2 with the "second" class.
            foreach (Datafor datafor in list2)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  second\">2</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            // Rank 3 block: it matches rank 2 apart from its third argument and the "third" badge
            // class.
            List<Datafor> list3 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list3)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  third\">3</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            // Ranks 4 to 8 share one template whose badge carries only the number, with no
            // position class.
            List<Datafor> list4 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list4)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">4</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            List<Datafor> list5 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list5)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">5</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            List<Datafor> list6 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list6)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">6</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            List<Datafor> list7 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list7)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">7</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            List<Datafor> list8 = DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood");
            foreach (Datafor datafor in list8)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    }
                });
                if (datafor.DataStatus == 1)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">8</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                }
            }
            // The ranks come out in the order the blocks run, 1 through 8, because each block
            // appends to the same builder in sequence.
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Same eight-rank layout as DataViewList, for the items of category pid. After each ranked item it appends the tag links
        /// for the descendants of that item's category.
        /// </summary>
        public string DataGoryList(int pid)
        {
            // Each rank query adds DataCateId=@DataCateId bound to pid, so only items filed
            // directly under pid are ranked, not items in its subcategories.
            StringBuilder stringBuilder = new StringBuilder();
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 1, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            // A rank here appends only when both the status check and the category id comparison
            // below pass.
            foreach (Datafor datafor in list)
            {
                // Loads the item's own category so its name fills the {3} slot, as in
                // DataViewList.
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                // The id comparison holds whenever the lookup found a row, because that row was
                // fetched by the same id.
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item on\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                      <span class=\"g-sort-num top\">1</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    // This lists the children of the item's category, not the category itself.
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list2 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 2, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list2)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  second\">2</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    // Every ranked item here has DataCateId equal to pid, so each one is followed
                    // by the same CataGoryList(pid) output. For example, pid 5 with children 6 and
                    // 7 and three ranked items renders item, links 6 and 7, item, links 6 and 7,
                    // item, links 6 and 7.
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list3 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 3, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list3)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num  third\">3</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    // Within each repeated block, CataGoryList still marks the Classid category
                    // with cur, so the marked link appears once per rendered item.
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list4 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 4, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list4)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">4</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    // Each appended block reloads the category list through CataGoryList at every
                    // level of the subtree, so the number of category reads grows with both the
                    // number of ranked items and the depth of the tree.
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list5 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 5, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list5)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">5</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list6 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 6, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list6)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">6</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list7 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 7, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list7)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">7</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            List<Datafor> list8 = DataforDal.m_DataforDal.GetList("DataStatus=1 and DataCateId=@DataCateId", 1, 8, true, "DataId,DataName,DataImg,DataCateId,DataStatus,DataGrade", "DataMood", new List<dbParam> { new dbParam("@DataCateId", pid) });
            foreach (Datafor datafor in list8)
            {
                DataCategoryfor dataCategoryfor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = datafor.DataCateId
                    },
                    new dbParam
                    {
                        ParamName = "@DataId",
                        ParamValue = Classid
                    }
                });
                // Rank 8 is the last block, and its template carries only the number 8 in the
                // badge.
                if (datafor.DataStatus == 1 && datafor.DataCateId == dataCategoryfor.DataCateId)
                {
                    stringBuilder.Append(string.Format(" <li class=\"rank-item\">\r\n                   <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\" class=\"item-name ellipsis\" target=\"_blank\">\r\n                    \r\n                     <span class=\"g-sort-num\">8</span>\r\n                       \r\n                     {1}</a>\r\n                     <div class=\"item-info fix m120\">\r\n                         <img class=\"fl vab mr10 lazy\"  data-original=\"{2}\" width=\"66\" height=\"66\" alt=\"{1}\" src=\"{2}\">\r\n                        <p class=\"item-grade\">     \r\n                           <span class=\"dib\">{3}</span>\r\n                            <span class=\"g-star sty-2 star-{4}\"></span>\r\n                          </p>\r\n                          <a href=\"./index.aspx?Dataid={0}\" title=\"{1}\"  target=\"_blank\" class=\"item-btn\">下载</a>\r\n                           </div>\r\n                           </li>", datafor.DataId, datafor.DataName, datafor.DataImg, dataCategoryfor.DataCateName, datafor.DataGrade));
                    stringBuilder.Append(CataGoryList(datafor.DataCateId));
                }
            }
            // Empty when pid has no items with DataStatus 1.
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Returns only the direct children of pid as plain tag links. Unlike CataGoryList, it
        /// neither recurses nor marks cur. Parent 5 with children 6 and 7 gives two links; a pid
        /// with no children gives an empty string.
        /// </summary>
        public string CataGoryLists(int pid)
        {
            // The full category list is loaded and filtered in memory by parent id, as in
            // CataGoryList.
            List<DataCategoryfor> list = DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "");
            StringBuilder stringBuilder = new StringBuilder();
            IEnumerable<DataCategoryfor> children = from c in list
                                                      where c.DataCateEid.Equals(pid)
                                                      select c;
            foreach (DataCategoryfor dataCategoryfor in children)
            {
                stringBuilder.Append(string.Format("<a href=\"./SoftList.aspx?Classid={0}\" class=\"tag-link\">{1}</a>", dataCategoryfor.DataCateId, dataCategoryfor.DataCateName));
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Same single-level child lookup as CataGoryLists, but each link carries the sub-nav-item
        /// class instead of tag-link.
        /// </summary>
        public string MenuGoryList(int pid)
        {
            List<DataCategoryfor> list = DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 10000, 1, false, "");
            StringBuilder stringBuilder = new StringBuilder();
            IEnumerable<DataCategoryfor> children = from c in list
                                                      where c.DataCateEid.Equals(pid)
                                                      select c;
            foreach (DataCategoryfor dataCategoryfor in children)
            {
                stringBuilder.Append(string.Format("<a href=\"./SoftList.aspx?Classid={0}\" class=\"sub-nav-item\">{1}</a>", dataCategoryfor.DataCateId, dataCategoryfor.DataCateName));
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Returns Classid as text only when it is above 0 and a category with that id exists;
        /// otherwise it returns an empty string. ?Classid=12 with category 12 present gives "12",
        /// while ?Classid=12 with no such row, or ?Classid=0, gives "".
        /// </summary>
        public string classid()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The guard skips the query for the 0 fallback and for negative ids.
            if (Classid > 0)
            {
                DataCategoryfor model = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = Classid
                    }
                });
                if (model != null)
                {
                    // The emitted id comes from the loaded row, which was fetched by Classid, so
                    // it equals Classid whenever a row was found.
                    stringBuilder.Append(string.Format("{0}", model.DataCateId.ToString()));
                }
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Same gate and lookup as classid(), but returns the category's name instead of its id; a
        /// missing row or a Classid of 0 or less gives "".
        /// </summary>
        public string ClassName()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (Classid > 0)
            {
                DataCategoryfor model = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>
                {
                    new dbParam
                    {
                        ParamName = "@DataCateId",
                        ParamValue = Classid
                    }
                });
                if (model != null)
                {
                    // DataCateName is converted with ToString, so the row must carry a non-null
                    // name at this point.
                    stringBuilder.Append(string.Format("{0}", model.DataCateName.ToString()));
                }
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Title, Word, Descr, WebIco, QQ and Footer share one pattern: load settings rows
        /// requesting a single column and return that column's value, or an empty string when the
        /// list is empty. Their filter is 1=1, so they read whatever rows the list call returns
        /// rather than the WebId 1 row that SiteKg checks.
        /// </summary>
        public string Title()
        {
            StringBuilder stringBuilder = new StringBuilder();
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            // If the list held more than one row, their values would be joined in order with no
            // separator.
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebTitle));
            }
            return stringBuilder.ToString();
        }
        public string Word()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Only the WebWord column is requested for this call.
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebWord));
            }
            return stringBuilder.ToString();
        }
        public string Descr()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Reads the WebDuce column; the method name Descr is its only link to a description.
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebDuce));
            }
            return stringBuilder.ToString();
        }
        public string WebIco()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The stored WebIco value is returned unchanged, with no path or markup added around
            // it.
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebIco));
            }
            return stringBuilder.ToString();
        }
        public string QQ()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Reads the WebQQ column and returns it as stored.
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebQQ));
            }
            return stringBuilder.ToString();
        }
        public string Footer()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // WebFooter is returned as stored, with no encoding.
            List<Configfor> list = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Configfor configfor in list)
            {
                stringBuilder.Append(string.Format("{0}", configfor.WebFooter));
            }
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Builds link anchors from the link table and keeps only rows whose Status is 1. Each
        /// anchor opens in a new tab and carries rel=nofollow.
        /// </summary>
        public string Link()
        {
            // Only the three columns the anchor needs are requested. The status filter runs in
            // memory after loading, and the anchors keep the order of the returned list.
            List<Linkfor> list = LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder stringBuilder = new StringBuilder();
            foreach (Linkfor linkfor in list)
            {
                // A Status other than 1, such as 0, leaves that row out of the output.
                if (linkfor.Status == 1)
                {
                    // HyperLink and LinkName are inserted encoded.
                    stringBuilder.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", System.Web.HttpUtility.HtmlAttributeEncode(linkfor.HyperLink), System.Web.HttpUtility.HtmlEncode(linkfor.LinkName)));
                }
            }
            // Empty when no link row has Status 1.
            return stringBuilder.ToString();
        }
    }
}
