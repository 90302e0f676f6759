/*
 * Guards an admin feed page behind the login check and maps the feedid query value to a stored
 * feed. Page_Load redirects anonymous visitors to the login page. feedsid() returns the feed's id
 * as text only when a row with that FeedId exists, so the markup gets an empty string otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using com.DAL.Base;
using dal.noodles;
using Model.noodles;
using Newtonsoft.Json;

namespace noodles.admin
{
    public class Admin_Feed : System.Web.UI.Page
    {
        
        private int _feedid;
        /// <summary>
        /// The value is parsed from the query string on every read. Absent or unparsable values,
        /// such as "x1", become 0.
        /// </summary>
        public int feedid
        {
            get
            {
                try
                {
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
            //当管理员没有登录，跳转到登录页面
            if (AdminforDal.CurrentUser() == null)
            {

                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string feedsid()
        {
            StringBuilder strscript = new StringBuilder();
            // Non-positive ids never reach the database. An id with no matching feed also leaves
            // the output empty.
            if (feedid > 0)
            {
                Feedfor feeds =
                    FeedforDal.m_FeedforDal.GetModel("FeedId=@FeedId",
                                                          new List<dbParam> { new dbParam { ParamName = "@FeedId", ParamValue = feedid } });
                if (feeds != null)
                {
                    strscript.Append(string.Format("{0}", feeds.FeedId.ToString()));
                }
            }
            return strscript.ToString();
        }


    }
}
