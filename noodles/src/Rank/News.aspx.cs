/*
 * Code-behind for an ASP.NET Web Forms page that screens each request and then hands site settings
 * to the page as strings. Page_Load checks the host first and the site switch second; each can
 * write its own body and call Response.End, which stops processing, so the switch is read only for
 * requests that pass the host check. The public methods each run a fresh query for one
 * configuration column or for the link table on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Text;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;

namespace noodles.Rank
{
    public class News : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            checkdomain();
            SiteKg();
        }

        /// <summary>
        /// 验证域名
        /// </summary>
        private void checkdomain()
        {
            string DoName = Request.Url.Host;

            string diaoyong = com.Utility.api.dommain();
            // The list from dommain() is split on commas only, without trimming, and Array.IndexOf
            // needs an exact, case-sensitive match with the request host.
            string[] array = diaoyong.Split(',');
            //  判断数组里是否存在DoName的域名，使用Array.IndexOf(数组,方法)
            if (Array.IndexOf(array, DoName) < 1)
            {   //  这里是正式域名，禁止修改 
                // Both -1 (host not listed) and 0 (host is the first entry) land here; for
                // "a.com,b.com", a.com and c.com pass through to normal rendering.
                return;
            }
            else
            {
                // A host matching the second or a later entry, such as b.com at index 1, gets the
                // doname() text as its whole response, and Response.End stops the page before
                // SiteKg.
                Response.Write(com.Utility.api.doname());
                Response.End();
            }
        }

        /// <summary>
        /// 验证网站开关
        /// </summary>
        private void SiteKg()
        {
            // Reads the configuration row whose WebId is 1, supplied as a parameter.
            Configfor c = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = 1 } });

            // When the switch equals 1 the response becomes WebSiteswitchName, or empty if that is
            // null, and the page ends; any other value continues.
            if (c.WebSiteswitch == 1)
            {
                Response.Write(c.WebSiteswitchName ?? "");
                Response.End();
            }
        }
        /// <summary>
        /// 输出标题
        /// </summary>
        /// <returns></returns>
        public string Title()
        {
            StringBuilder strHTML = new StringBuilder();
            // Only the WebTitle column is requested; every returned row's value is appended, so an
            // empty result gives an empty string and a null field gives nothing.
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebTitle");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebTitle));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 输出关键词
        /// </summary>
        /// <returns></returns>
        public string Word()
        {
            StringBuilder strHTML = new StringBuilder();
            // Same pattern as Title, for WebWord.
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebWord");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebWord));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 输出描述
        /// </summary>
        /// <returns></returns>
        public string Descr()
        {
            StringBuilder strHTML = new StringBuilder();
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDuce");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebDuce));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 输出图标ico
        /// </summary>
        /// <returns></returns>
        public string WebIco()
        {
            StringBuilder strHTML = new StringBuilder();
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebIco");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebIco));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 输出qq群号
        /// </summary>
        /// <returns></returns>
        public string QQ()
        {
            StringBuilder strHTML = new StringBuilder();
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebQQ");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebQQ));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// id
        /// </summary>
        /// <returns></returns>
        public string idp()
        {
            StringBuilder strHTML = new StringBuilder();
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId");
            foreach (Configfor info in res)
            {
                // WebId is rendered through string.Format in its default text form.
                strHTML.Append(string.Format(@"{0}", info.WebId));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 脚本javascript
        /// </summary>
        /// <returns></returns>
        public string Footer()
        {
            StringBuilder strHTML = new StringBuilder();
            // Footer text goes out unencoded, so stored script or markup reaches the page exactly
            // as saved.
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFooter");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebFooter));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 底部信息
        /// </summary>
        /// <returns></returns>
        public string Filefor()
        {
            StringBuilder strHTML = new StringBuilder();
            List<Configfor> res = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Configfor info in res)
            {
                strHTML.Append(string.Format(@"{0}", info.WebFilefor));
            }
            return strHTML.ToString();
        }
        /// <summary>
        /// 友情链接
        /// </summary>
        /// <returns></returns>
        public string Link()
        {
            // Fetches HyperLink, LinkName and Status with filter 1=1 and LinkTime as the last
            // argument; the active check is done below, not in the query.
            List<Linkfor> res = LinkforDal.m_LinkforDal.GetList("1=1", 10000, 1, false, "HyperLink,LinkName,Status", "LinkTime");
            StringBuilder strHTML = new StringBuilder();
            foreach (Linkfor info in res)
            {
                // Only rows whose Status is 1 produce an anchor; with none, the method returns an
                // empty string.
                if (info.Status == 1)
                {
                    // HyperLink and LinkName are inserted encoded. Each link starts with
                    // a space so that adjacent anchors are separated.
                    strHTML.Append(string.Format(@" <a href=""{0}"" target=""_blank"" class=""link-item"" rel=""nofollow"">{1}</a>", HttpUtility.HtmlAttributeEncode(info.HyperLink), HttpUtility.HtmlEncode(info.LinkName)));
                }
            }
            return strHTML.ToString();
        }
    }
}
