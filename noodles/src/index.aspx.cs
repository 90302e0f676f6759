/*
 * Builds the HTML fragments of a page on the server from database rows. Page_Load runs two gates
 * in turn, a host-name check and a site on/off switch; either one can write a short text reply and
 * end the response. Otherwise the public string methods each query a table through the static DAL
 * instances and return markup. Most list builders fetch rows with a fixed filter and column list,
 * run text fields through HtmlEncoded, format each row into a fixed template and join the results
 * in a StringBuilder. Ranking lists run one query per position, and lists that show a category
 * name look it up with an extra query per row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Model.noodles;
using dal.noodles;
using System.Web.SessionState;
using com.Utility;
using com.Model.Base;
using com.DAL.Base;
using System.Text;
using System.Web.Script.Serialization;
using System.Linq;

namespace noodles
{
    /// <summary>
    /// Each public method re-reads its data on every call and keeps no result between calls, so
    /// calling the same builder twice repeats all of its queries.
    /// </summary>
    public class index : System.Web.UI.Page
    {
        private JavaScriptSerializer m_JavaScriptSerializer = new JavaScriptSerializer();
        private ReturnMessage rm = new ReturnMessage();

        /// <summary>
        /// The domain check runs before the site switch, so when both would end the response, the
        /// host-name reply is what the client receives. Once either calls Response.End, nothing
        /// after it in the request runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
             checkdomain();
             SiteKg();
        }
        /// <summary>
        /// Compares the request's host name with a comma-separated list returned by api.dommain().
        /// When the lookup below passes, it writes the text from api.doname() as the whole response
        /// body and stops processing.
        /// </summary>
        private void checkdomain()
        {
            // Uri.Host holds only the host name, without scheme, port or path, so requests on
            // different ports of the same host compare the same.
            var host = Request.Url.Host;
            // The list is split on commas only, so an empty entry between two commas becomes an
            // empty string in the array and spaces around names stay part of each entry.
            var whitelist = api.dommain();
            var strArray2 = whitelist.Split(',');
            // Array.IndexOf uses ordinal string equality, so the host must equal an entry exactly,
            // including letter case and any spaces left by the split.
            if (Array.IndexOf<string>(strArray2, host) >0)
            {
                Response.Write(api.doname());
                // Response.End ends the request at this point, so SiteKg and the page's rendering
                // do not run after a match.
                Response.End();
            }
        }

        /// <summary>
        /// Reads configuration row WebId=1 and, when its switch field is set, replaces the whole
        /// page with the configured message.
        /// </summary>
        private void SiteKg()
        {
            // The row id is passed as a named parameter rather than spliced into the filter text,
            // and it is fixed at 1 here and in each DataClassList method.
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });

            // Only the value 1 closes the site; 0 or any other value lets the request continue to
            // normal rendering.
            if (webdata.WebSiteswitch == 1)
            {
                // A null message becomes an empty body, so the site can be closed while showing no
                // text at all.
                Response.Write(webdata.WebSiteswitchName ?? "");
                Response.End();
            }
        }

        /// <summary>
        /// Reduces a comma-separated id setting to integers before the DataClassList methods splice
        /// it into a SQL filter, so only digits, minus signs and commas reach that text.
        /// Convert.ToString turns null into an empty string. Each piece is trimmed and parsed;
        /// pieces that fail (blank, non-numeric, outside int range) are dropped, and the rest are
        /// written back in canonical form. Example: " 3, 07,x,,-2" gives "3,7,-2".
        /// </summary>
        private static string SafeIdList(object ids)
        {
            var text = Convert.ToString(ids) ?? "";
            var list = new List<string>();
            foreach (var item in text.Split(','))
            {
                int id;
                // int.TryParse rejects pieces such as "12abc" or "3000000000", which is beyond
                // Int32, and they vanish from the result without error.
                if (int.TryParse(item.Trim(), out id))
                {
                    list.Add(id.ToString());
                }
            }
            // string.Join over an empty list returns an empty string, and order and duplicates
            // from the input are kept, so "5,5" stays "5,5".
            return string.Join(",", list);
        }

        /// <summary>
        /// Encodes the three display fields of each row in place and returns the same list
        /// instance, which lets callers wrap a GetList call directly. It must be applied once per
        /// list: a second pass would encode again, turning "&amp;amp;" into "&amp;amp;amp;".
        /// Columns other than DataName, DataSimple and DataImg, such as DatasTime or DataCateId,
        /// are left as they are.
        /// </summary>
        private static List<Datafor> HtmlEncoded(List<Datafor> list)
        {
            foreach (Datafor item in list)
            {
                item.DataName = HttpUtility.HtmlEncode(item.DataName);
                item.DataSimple = HttpUtility.HtmlEncode(item.DataSimple);
                // DataImg ends up inside src and data-original attribute values, so it gets
                // attribute encoding, which escapes quotes along with ampersands and angle
                // brackets.
                item.DataImg = HttpUtility.HtmlAttributeEncode(item.DataImg);
            }
            // The returned reference is the argument itself, not a copy, so the caller's list
            // already holds the encoded values.
            return list;
        }

        /// <summary>
        /// Builds the carousel slides from the rotation table, one list item per returned row: a
        /// link to RotationLink opening in a new window, wrapping a 420x314 image whose title and
        /// alt both come from RotationName.
        /// </summary>
        public string Lunbo()
        {
            StringBuilder sb = new StringBuilder();
            // LunboTmd issues the same query with the same count, page, flag and ordering
            // arguments, so its thumbnails line up one-to-one with these slides as long as the
            // table does not change between the two calls.
            List<Rotationfor> alAllDatas = RotationDal.m_RotationforDal.GetList("1=1", 5, 1, true, "RotationId,RotationName,RotationPic,RotationLink,RotationTime", "RotationTime");
            foreach (Rotationfor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li>
<a href=""{3}"" title=""{1}"" target=""_blank"">
<img src=""{2}"" width=""420"" height=""314"" alt=""{1}""></a>
</li>", p.RotationId, p.RotationName, p.RotationPic, p.RotationLink));
            }
            // An empty result returns an empty string, leaving the surrounding list with no items.
            return sb.ToString();
        }
        /// <summary>
        /// Builds the 100x74 thumbnail strip that pairs with Lunbo's slides. It selects only name,
        /// picture and time because the thumbnails carry no link or id.
        /// </summary>
        public string LunboTmd()
        {
            StringBuilder sb = new StringBuilder();
            List<Rotationfor> alAllDatas = RotationDal.m_RotationforDal.GetList("1=1", 5, 1, true, "RotationName,RotationPic,RotationTime", "RotationTime");
            foreach (Rotationfor p in alAllDatas)
            {
                // The placeholder order differs from Lunbo's: here {0} is the picture and {1} the
                // name used as alt text.
                sb.Append(string.Format(@"
                                  <li class=""thumb-item J_slide_tmb"">
                                    <img src=""{0}"" width=""100"" height=""74"" alt=""{1}"">
                                    <span class=""arrow""><i class=""ui-bg""></i></span>
                                </li>", p.RotationPic,p.RotationName));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Lists published rows (DataStatus=1) as dated links to /Soft/index.aspx, passing DataId
        /// in the Dataid query value.
        /// </summary>
        public string DataNews()
        {
            StringBuilder sb = new StringBuilder();
            // Only id, name and time columns are requested, matching the fields the template below
            // reads.
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 10, 1, true, "DataId,DataName,DatasTime", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                // DatasTime is formatted as MM-dd, so a row dated 7 March shows 03-07 and the year
                // is not shown. DataName fills both the title attribute and the link text, already
                // encoded by HtmlEncoded.
                sb.Append(string.Format(@" <li class=""list-item"">
                                        <span class=""fr"">{2}</span>
                                        <i></i>
                                        <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" title=""{1}"" class=""g-list-a"">{1}</a>
                                    </li>", p.DataId, p.DataName, p.DatasTime.ToString("MM-dd")));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Renders user cards from the user table. The name and introduction are text-encoded and
        /// the picture is attribute-encoded at the point of formatting, because Userfor rows do not
        /// go through HtmlEncoded.
        /// </summary>
        public string UserRank()
        {
            StringBuilder sb = new StringBuilder();
            List<Userfor> alAllDatas = UserforDal.m_UserforDal.GetList("1=1", 6, 1, true, "UserId,UserName,UserPic,UserDuce,CreatedTime", "CreatedTime");
            foreach (Userfor p in alAllDatas)
            {
                // The score line in this template is fixed text, the same for every user, and is
                // not read from the row.
                sb.Append(string.Format(@"<li class=""e-item fix"">
                                <a href=""{0}"" target=""_blank"">
                                    <img class=""e-img"" width=""58"" height=""58"" src=""{2}"" alt="""">
                                    <div class=""e-info"">
                                        <h4 class=""e-name ellipsis"">{1}</h4>
                                        <p class=""e-txt ellipsis"">{3}</p>
                                        <p class=""e-txt"">评分：10分</p>
                                    </div>
                                </a>
                            </li>", p.UserId, HttpUtility.HtmlEncode(p.UserName), HttpUtility.HtmlAttributeEncode(p.UserPic), HttpUtility.HtmlEncode(p.UserDuce)));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds a news teaser for each row matching NewsMent=1: a link to News/index.aspx with
        /// the title as heading and a plain-text preview of the body.
        /// </summary>
        public string NewsNoce()
        {
            StringBuilder sb = new StringBuilder();
            // NewsCtt is requested here, unlike in NewsNoces, because this method renders a body
            // preview.
            List<Newfor> alAllDatas = NewsforDal.m_WebNewsforDal.GetList("1=1 and NewsMent=1", 1, 1, true, "NewsId,NewsName,NewsCtt,NewsTime", "NewsTime");
            
            foreach (Newfor p in alAllDatas)
            {
                // The body is passed through CRegex.FilterHTML and cut when its result is longer
                // than 150 characters. A 200-character result keeps its first 150 and gains "...",
                // giving 153; a result of exactly 150 is shown whole. FilterHTML runs up to three
                // times on the same input here.
                string NewsCttstr = CRegex.FilterHTML(p.NewsCtt).Length > 150 ? CRegex.FilterHTML(p.NewsCtt).Substring(0, 150) + "..." : CRegex.FilterHTML(p.NewsCtt);
                // "News/index.aspx" has no leading slash, so browsers resolve it against the
                // current page's folder, while the software links elsewhere use root-relative
                // "/Soft/..." paths.
                sb.Append(string.Format(@"<a href=""News/index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"">
                                <div class=""d-title fix"">
                                    <h3 class=""title-txt ellipsis"">{1}</h3>
                                </div>
                                <p class=""d-txt"">{2}</p>
                            </a>


                         ", p.NewsId, p.NewsName, NewsCttstr));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Lists NewsMent=1 rows as dated title links in the same MM-dd form as DataNews. It passes
        /// false where NewsNoce passes true and does not select the body column.
        /// </summary>
        public string NewsNoces()
        {
            StringBuilder sb = new StringBuilder();
            List<Newfor> alAllDatas = NewsforDal.m_WebNewsforDal.GetList("1=1 and NewsMent=1", 4, 1, false, "NewsId,NewsName,NewsTime", "NewsTime");
            foreach (Newfor p in alAllDatas)
            {
                // NewsName fills both the title attribute and the link text; {2} is the MM-dd
                // date.
                sb.Append(string.Format(@" <li class=""list-item"">
                                    <span class=""fr"">{2}</span>
                                    <i></i>
                                    <a href=""News/index.aspx?Newsid={0}"" title=""{1}"" target=""_blank"" class=""g-list-a"">{1}</a>
                                </li>", p.NewsId, p.NewsName, p.NewsTime.ToString("MM-dd")));
            }
            return sb.ToString();
        }


        /// <summary>
        /// Lists published rows whose category is in the WebSoftaClassPara setting of configuration
        /// row 1, each showing its category name, the row's DataSimple text as link text, and the
        /// MM-dd date. The six DataClassList variants share this template and differ only in which
        /// configuration field supplies the category ids.
        /// </summary>
        public string DataClassList()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            // Configuration row WebId=1 is read again on every call, so each variant makes its own
            // read of the same row.
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            // SafeIdList limits the setting to integers before it is spliced into the filter; a
            // setting of "4, 9" produces "DataCateId in(4,9) and DataStatus=1".
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSoftaClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                // Placeholder {1} is DataSimple, not DataName. {3} comes from a separate category
                // query made for each row, so a result of 30 rows adds 30 lookups to the
                // configuration read and the list query. {4} is the raw DataCateId used in the
                // category link.
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId,  p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId }}).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSoftwClassPara.
        /// </summary>
        public string DataClassLists()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSoftwClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId,  p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSofteClassPara.
        /// </summary>
        public string DataClassListz()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSofteClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId,  p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSoftrClassPara.
        /// </summary>
        public string DataClassListq()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSoftrClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId, p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSofttClassPara.
        /// </summary>
        public string DataClassListn()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSofttClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId, p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSoftyClassPara.
        /// </summary>
        public string DataClassListp()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in(" + SafeIdList(webdata.WebSoftyClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId,  p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as DataClassList, but takes its category ids from WebSoftuClassPara.
        /// </summary>
        public string DataClassListu()
        {
            StringBuilder sb = new StringBuilder();
            //软件最新读取查询数据
            var webIdParam = new dbParam { ParamName = "@WebId", ParamValue = 1 };
            Configfor webdata = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { webIdParam });
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataCateId in("+ SafeIdList(webdata .WebSoftuClassPara) + ") and DataStatus=1", 30, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""a-item ellipsis"">
                                    <span class=""fr"">
                                        {2}
                                    </span>
                                    <a href=""/Soft/SoftList.aspx?Classid={4}"" target=""_blank"" class=""item-label"">{3}</a> |
                                    <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""item-name"">{1}</a>
                                </li>", p.DataId,  p.DataSimple, p.DatasTime.ToString("MM-dd"), DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataCateId));
            }
            return sb.ToString();
        }


        /// <summary>
        /// Builds an eight-entry ranking of published rows, passing DataZan as the last GetList
        /// argument where other lists pass a time column. Each position has its own query and
        /// template. Positions 1 to 3 get the classes top, second and third, position 1 also gets
        /// on, and 4 to 8 use the plain number class.
        /// </summary>
        public string DataZanList()
        {
            StringBuilder sb = new StringBuilder();

            // The eight queries differ only in the third argument, which runs from 1 to 8 and
            // matches the rank number written into the markup. The rank shown therefore comes from
            // the code, not from the data.
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas)
            {
                // {4} is DataGrade placed inside a class name, so a grade of 4 yields the class
                // star-4. {3} is the category name from a per-row lookup, shown before the slash,
                // and DataImg fills both data-original and src.
                sb.Append(string.Format(@" <li class=""rank-item on"">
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
                                    </li>", p.DataId,p.DataName,p.DataImg,DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName,p.DataGrade));
            }

            // If any position's query returns no row, that list item is simply missing and the
            // later numbers are not shifted, so the ranking can show a gap such as 1, 3, 4.
            List<Datafor> alAllDatas2 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas2)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId,p.DataName,p.DataImg,DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName,p.DataGrade));
            }
            // From here on, each block repeats the pattern with the next third argument and the
            // matching hard-coded number.
            List<Datafor> alAllDatas3 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas3)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            // Position 4 is the first without a named class on its number span.
            List<Datafor> alAllDatas4 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas4)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas5 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas5)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas6 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas6)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas7 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas7)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            // The eighth block is the last; DataDownT stops one position earlier.
            List<Datafor> alAllDatas8 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 8, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataZan,DataGrade", "DataZan"));
            foreach (Datafor p in alAllDatas8)
            {
                sb.Append(string.Format(@" <li class=""rank-item"">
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
                                    </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Lists published rows of one category as small 20x20 icon links.
        /// </summary>
        public string DataCateData(int pid)
        {
            StringBuilder sb = new StringBuilder();
            // The query has no category condition: it passes 1000 and the DatasTime argument, and
            // the Where below keeps rows whose DataCateId equals pid. Rows outside the fetched set
            // never appear, and each call repeats the same fetch for a different pid.
            List<Datafor> alAllData = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1000, 1, true, "DataId,DataName,DataSimple,DataImg,DataCateId,DatasTime,DataStatus", "DatasTime"));
            //过滤不同属性值
            var alAllDatas = alAllData.Where(c => c.DataCateId.Equals(pid));
            // Where runs lazily over the fetched list as the loop reads it, keeping the order of
            // the query result.
            foreach (Datafor p in alAllDatas)
            {
                // DataSimple is the visible link text, and DataName is used only as the image's
                // alt text; both were encoded by HtmlEncoded.
                sb.Append(string.Format(@"<dd class=""cell-item"">
                <a href=""/Soft/index.aspx?Dataid={0}"" target=""_blank"" class=""ellipsis db"">  
        <img class=""ico-20 lazy"" data-original=""{2}"" alt=""{1}"" style=""display: inline;"" width=""20"" height=""20"" src=""{2}"">  
<span>{3}</span></a></dd>", p.DataId, p.DataName, p.DataImg, p.DataSimple));
            }
            return sb.ToString();
        }
        //读取分类的名字
        public string DataClassName(int pid)
        {
            // Fetches categories with no filter, passing no ordering argument, and keeps those
            // whose DataCateId equals pid. The names of all matches are joined with no separator,
            // and no match returns an empty string.
            StringBuilder sb = new StringBuilder();
            List<DataCategoryfor> alAllData = DataCategoryforDal.m_DataCategoryfor.GetList("1=1", 1000, 1, true, "DataCateId,DataCateName");
            //过滤不同属性值
            var alAllDatas = alAllData.Where(c => c.DataCateId.Equals(pid));
            foreach (DataCategoryfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.DataCateName));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same ranked layout as DataZanList, but it passes DataDowns as the last argument, has
        /// seven positions instead of eight, adds an inline display:block style to each image and
        /// does not select DataSimple.
        /// </summary>
        public string DataDownT()
        {
            StringBuilder sb = new StringBuilder();
            //手机版排行榜
            List<Datafor> alAllDatas = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 1, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas)
            {
                sb.Append(string.Format(@"<li class=""rank-item on"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            // Position 2 uses the class second. Unlike the first block, its item has no on class.
            List<Datafor> alAllDatas2 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 2, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas2)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas3 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 3, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas3)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas4 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 4, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas4)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas5 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 5, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas5)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            List<Datafor> alAllDatas6 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 6, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas6)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            // The seventh block is the last, and the method returns after it.
            List<Datafor> alAllDatas7 = HtmlEncoded(DataforDal.m_DataforDal.GetList("DataStatus=1", 1, 7, true, "DataId,DataName,DataImg,DataCateId,DataGrade,DataDowns", "DataDowns"));
            foreach (Datafor p in alAllDatas7)
            {
                sb.Append(string.Format(@"<li class=""rank-item"">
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
                </li>", p.DataId, p.DataName, p.DataImg, DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam { ParamName = "@DataCateId", ParamValue = p.DataCateId } }).DataCateName, p.DataGrade));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Reads only the WebTitle column from configuration rows matching 1=1 and appends each
        /// returned value. Unlike SiteKg it does not select row WebId=1 by id. string.Format writes
        /// nothing for a null argument, so a missing title gives an empty string, and an empty
        /// result also gives an empty string.
        /// </summary>
        public string Title()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebTitle));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern as Title, for the WebWord column.
        /// </summary>
        public string Word()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebWord));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern as Title, for the WebDuce column.
        /// </summary>
        public string Descr()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebDuce));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern as Title, for the WebIco column.
        /// </summary>
        public string WebIco()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebIco));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern as Title, for the WebQQ column.
        /// </summary>
        public string QQ()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebQQ));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same pattern as Title, returning the WebId value of the returned configuration row as
        /// text.
        /// </summary>
        public string idp()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebId));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same pattern as Title, for the WebFooter column. The value is appended as stored, with
        /// no encoding step.
        /// </summary>
        public string Footer()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> alAllDatas = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Configfor p in alAllDatas)
            {
                sb.Append(string.Format(@"{0}", p.WebFooter));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a row of outbound links from the link table. It passes 10000, false and the
        /// LinkTime argument and has no status condition in the query; the status check happens in
        /// the loop.
        /// </summary>
        public string Link()
        {
            List<Linkfor> alAllDatas = LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");

            StringBuilder sb = new StringBuilder();
            foreach (Linkfor p in alAllDatas)
            {
                // Any status other than 1 hides the link. Hidden rows are still fetched and only
                // skipped here.
                if (p.Status == 1)
                {
                    // The address is attribute-encoded and the name text-encoded, and every link
                    // opens in a new window with rel="nofollow". The leading space in the template
                    // separates adjacent links in the output.
                    sb.Append(string.Format(@" <a href=""{0}"" target=""_blank"" class=""link-item"" rel=""nofollow"">{1}</a>", HttpUtility.HtmlAttributeEncode(p.HyperLink), HttpUtility.HtmlEncode(p.LinkName)));
                }
            }
            return sb.ToString();
        }
    }
}
