/*
 * Backs the admin index page with display helpers. Page_Load redirects requests that have no
 * current admin user to Admin_Login.aspx. Each other method builds one string on its own: the site
 * title and admin names come from the data layer, while the browser and operating system come from
 * the request and the IP address from the server's network adapters. The methods share no state,
 * so they can be called in any order.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using com.DAL.Base;
using Model.noodles;
using System.Text;
using System.Collections.Generic;
using dal.noodles;

namespace noodles.admin
{
    public class index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser()==null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
               
        }
        /// <summary>
        /// Queries config rows with the always-true filter "1=1" and appends each WebTitle followed
        /// by a fixed suffix, with no separator between rows. If no row comes back, the result is
        /// an empty string.
        /// </summary>
        public String Title()
        {
            StringBuilder sb = new StringBuilder();
            List<Configfor> configs = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebId,WebTitle");
            foreach (Configfor config in configs)
            {
                sb.Append(string.Format("{0}-示例网络科技有限公司", config.WebTitle));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Joins the AdminName of every returned row with no separator. Any exception from the
        /// query is replaced by a new Exception with a fixed message, which does not carry the
        /// original error.
        /// </summary>
        public String AdminNames()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                List<Adminfor> AdminList = AdminforDal.m_AdminforDal.GetList("1=1", 1, 1, true, "AdminId,AdminName");
                foreach (Adminfor adminware in AdminList)
                {
                    sb.Append(string.Format("{0}", adminware.AdminName));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                throw new Exception("不好，管理账号被修改，请缓存浏览器重新登陆吧");
            }


        }
        /// <summary>
        /// Concatenates the browser name and version with no separator, so a browser named "X" with
        /// version "2.0" yields "X2.0".
        /// </summary>
        public string getBrowser()
        {
            string temp = "";

            System.Web.HttpBrowserCapabilities bc = HttpContext.Current.Request.Browser;

            string browserName = bc.Browser.ToString();
            string browserVersion = bc.Version.ToString();

            temp = browserName + browserVersion;
            return temp;
        }
        /// <summary>   
        /// 获取客户端操作系统信息函数   
        /// </summary>   
        public static String SystemCheck()
        {
            // Reads the raw User-Agent header; a request without one makes the first IndexOf call
            // throw NullReferenceException.
            string sUserAgent = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_USER_AGENT"];
            // Tests run top to bottom and the first hit wins, so specific tokens must stay ahead
            // of looser ones: "NT 5.1" would also match the later "NT 5" test. A token counts only
            // after position 0. For example, "Mozilla/5.0 (Windows NT 6.1; ...)" fails the 10.0,
            // 6.3 and 6.2 tests and returns "Windows 7".
            if (sUserAgent.IndexOf("NT 10.0") > 0)
            {
                return "Windows 10";
            }
            else if (sUserAgent.IndexOf("NT 6.3") > 0)
            {
                return "Windows 8.1";
            }
            else if (sUserAgent.IndexOf("NT 6.2") > 0)
            {
                return "Windows 8";
            }
            else if (sUserAgent.IndexOf("NT 6.1") > 0)
            {
                return "Windows 7";
            }
            else if (sUserAgent.IndexOf("NT 6.0") > 0)
            {
                return "Windows Vista/Server 2008";
            }
            else if (sUserAgent.IndexOf("NT 5.2") > 0)
            {
                if (sUserAgent.IndexOf("64") > 0) return "Windows XP";
                else return "Windows Server 2003";
            }
            else if (sUserAgent.IndexOf("NT 5.1") > 0)
            {
                return "Windows XP";
            }
            else if (sUserAgent.IndexOf("NT 5") > 0)
            {
                return "Windows 2000";
            }
            else if (sUserAgent.IndexOf("NT 4") > 0)
            {
                return "Windows NT4";
            }
            else if (sUserAgent.IndexOf("Me") > 0)
            {
                return "Windows Me";
            }
            else if (sUserAgent.IndexOf("98") > 0)
            {
                return "Windows 98";
            }
            else if (sUserAgent.IndexOf("95") > 0)
            {
                return "Windows 95";
            }
            else if (sUserAgent.IndexOf("Mac") > 0)
            {
                return "Mac";
            }
            else if (sUserAgent.IndexOf("Unix") > 0)
            {
                return "UNIX";
            }
            else if (sUserAgent.IndexOf("Linux") > 0)
            {
                return "Linux";
            }
            else if (sUserAgent.IndexOf("SunOS") > 0)
            {
                return "SunOS";
            }
            else if (sUserAgent.IndexOf("Windows") > 0)
            {
                // Catches headers that mention Windows but none of the tokens above; everything
                // else gets the fallback string.
                return "Windows";
            }
            else return "未知类型";
        }
        /// <summary>
        /// 获取本机网卡的IP地址
        /// </summary>
        /// <returns>IP地址</returns>
        public string GetIPAddress()
        {
            // Takes the first IPAddress entry of the first WMI Win32_NetworkAdapterConfiguration
            // whose IPEnabled is true. This is the server's address, not the client's. With no
            // enabled adapter, the initial single space is returned. Any exception, including an
            // enabled adapter with no addresses, gives "unknow ".
            try
            {
                string addr = " ";
                System.Management.ManagementClass mc;
                mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"])
                    {
                        System.Array ar = (System.Array)(mo.Properties["IpAddress"].Value);
                        addr = ar.GetValue(0).ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return addr;
            }
            catch
            {
                return "unknow ";
            }
            finally
            {
            }
        }
    }
}
