/*
 * Code-behind for an ASP.NET Web Forms feedback page. Page_Load first checks the request host
 * against a comma-separated domain list from com.Utility.api. It then checks the site switch in
 * config row WebId 1. If either check fails, it writes a message and ends the response. The other
 * public string methods supply values to the page markup: three look up a Datafor record by the
 * feedid query value, six read one column from the Configfor rows, and Link builds anchor tags for
 * the enabled links. Each data helper runs its own query, and nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;
using com.Utility;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.Services;
namespace noodles
{
    public partial class feedback : System.Web.UI.Page
    {
        /// <summary>
        /// This field is overwritten on every read of feedid, so it holds no value between reads.
        /// </summary>
        private int _feedid;
        public int feedid
        {
            get
            {
                try
                {
                    // A missing feedid gives 0. A non-numeric or out-of-range value makes
                    // int.Parse throw, and the catch turns that into 0. For example, "?feedid=abc"
                    // gives 0, "?feedid=42" gives 42, and "?feedid=-5" gives -5, which the > 0
                    // checks below then skip.
                    _feedid = Request.QueryString["feedid"] == null ? 0 : int.Parse(Request.QueryString["feedid"]);
                }
                catch
                {
                    _feedid = 0;
                }
                return _feedid;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The domain check runs first, and Response.End in either check stops the rest of the
            // page from running.
            checkdomain();//检测授权
            SiteKg();//检测关站
        }
        private void checkdomain()
        {
            string nowurl = Request.Url.Host;
            string dommain = com.Utility.api.dommain();
            string[] dominAry = dommain.Split(',');
            if (Array.IndexOf(dominAry, nowurl) > -1)
            {
            }
            else
            {
                Response.Write(com.Utility.api.doname());
                Response.End();
            }
        }

        private void SiteKg()
        {
            Configfor model_configfor = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId",
                                                                new List<dbParam> { new dbParam {ParamName = "@WebId",
                    ParamValue = 1 } });
            // When WebSiteswitch is 1, the page shows only WebSiteswitchName and stops; a null
            // name writes nothing before ending.
            if (model_configfor.WebSiteswitch == 1)//开启状态
            {
                Response.Write(model_configfor.WebSiteswitchName??"");
                Response.End();
            }
        }
        public string DataName()
        {
            StringBuilder builder = new StringBuilder();

                // Each read of feedid re-parses the query string. A value of 0 or less returns an
                // empty string without querying.
                if (feedid>0)
            {
                // DataLink and Dataqid repeat this same lookup, so a page that calls all three
                // runs three queries for one record.
                Datafor model_datafor = DataforDal.m_DataforDal.GetModel("DataId=@DataId",
                                                                   new List<dbParam> { new dbParam {ParamName = "@DataId",
                    ParamValue =feedid} });
                if (model_datafor != null)
                {
                    builder.Append(string.Format("{0}", model_datafor.DataName.ToString()));
                }
            }
            return builder.ToString();
        }

        public string DataLink()
        {
            StringBuilder builder = new StringBuilder();

            if (feedid > 0)
            {
                Datafor model_datafor = DataforDal.m_DataforDal.GetModel("DataId=@DataId",
                                                                   new List<dbParam> { new dbParam {ParamName = "@DataId",
                    ParamValue =feedid} });
                if (model_datafor != null)
                {
                    // Geturl supplies the scheme and the authority (host plus any non-default
                    // port), so the link is absolute and keeps the current request's port.
                    builder.Append(string.Format("{0}/Soft/index.aspx?Dataid={1}", Geturl(), model_datafor.DataId.ToString()));
                }
            }
            return builder.ToString();
        }

        public string Dataqid()
        {
            StringBuilder builder = new StringBuilder();

            if (feedid > 0)
            {
                Datafor model_datafor = DataforDal.m_DataforDal.GetModel("DataId=@DataId",
                                                                   new List<dbParam> { new dbParam {ParamName = "@DataId",
                    ParamValue =feedid} });
                if (model_datafor != null)
                {
                    // This returns the stored DataId rather than feedid. The two match when a
                    // record is found; if none is found, the result is an empty string.
                    builder.Append(string.Format("{0}", model_datafor.DataId.ToString()));
                }
            }
            return builder.ToString();
        }

        public string Title()
        {
            StringBuilder builder = new StringBuilder();
            // The "1=1" filter places no condition on rows. The loop appends the WebTitle of every
            // returned row with no separator, giving an empty string when the list is empty.
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebTitle));
            }
            return builder.ToString();
        }

        public static string Geturl()
        {
            // This reads the request through HttpContext.Current instead of the page, so the
            // method can be static but only works during a request.
            string scheme = HttpContext.Current.Request.Url.Scheme;
            string authority = HttpContext.Current.Request.Url.Authority;
            return scheme + "://" + authority;
        }
        public string Word()
        {
            StringBuilder builder = new StringBuilder();
            // Same pattern as Title, reading the WebWord column.
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebWord));
            }
            return builder.ToString();
        }

        public string Descr()
        {
            StringBuilder builder = new StringBuilder();
            // Same pattern as Title, reading the WebDuce column.
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebDuce));
            }
            return builder.ToString();
        }

        public string WebIco()
        {
            StringBuilder builder = new StringBuilder();
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebIco));
            }
            return builder.ToString();
        }

        public string QQ()
        {
            StringBuilder builder = new StringBuilder();
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebQQ));
            }
            return builder.ToString();
        }

        public string idp()
        {
            StringBuilder builder = new StringBuilder();
            // WebId is formatted with string.Format, so the result is its decimal text.
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebId));
            }
            return builder.ToString();
        }

        public string Footer()
        {
            StringBuilder builder = new StringBuilder();
            // Same pattern as Title, returning WebFooter text as stored, without encoding.
            List<Configfor> model_configfor = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Configfor webfor_web in model_configfor)
            {
                builder.Append(string.Format("{0}", webfor_web.WebFooter));
            }
            return builder.ToString();
        }

        public string Link()
        {
            // Status is fetched in the column list and filtered in the loop below. Rows whose
            // Status is not 1 are still read but produce no output.
            List<Linkfor> model_linkfor = LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder builder = new StringBuilder();
            foreach (Linkfor webfor_link in model_linkfor)
            {
                if (webfor_link.Status == 1)
                {
                    // The URL is attribute-encoded and the name HTML-encoded, so quotes or angle
                    // brackets in stored values stay inside the anchor. The leading space
                    // separates consecutive anchors.
                    builder.Append(string.Format(" <a href=\"{0}\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">{1}</a>", HttpUtility.HtmlAttributeEncode(webfor_link.HyperLink), HttpUtility.HtmlEncode(webfor_link.LinkName)));
                }
            }
            // If no link has Status 1, the result is an empty string.
            return builder.ToString();
        }

    }
}
