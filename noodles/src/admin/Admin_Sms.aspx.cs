/*
 * Shows the stored SMS settings to signed-in admins, one method per value: SmsSSID, SmsSecret,
 * SmsDomain, SmsCode, SmsCodeA, SmsCodeB and SmsDuct. Each method queries the SMS settings table
 * for just its column and concatenates the returned values. A page rendering all seven therefore
 * makes seven queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;
using System.Text;
using Model.noodles;
using com.DAL.Base;


namespace noodles.admin
{
    public class Admin_Sms : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The redirect ends the request here, so an anonymous visitor never reaches the
            // methods that output the settings.
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string SSID()
        {
            StringBuilder strHtml = new StringBuilder();
            // 1=1 places no condition on the rows. With several settings rows, their values would
            // run together without separators.
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsSSID");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsSSID));
            }
            return strHtml.ToString();
        }
        public string Secret()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsSecret");
            foreach (Smsfor sms in listClass)
            {
                // The secret is written into the page output exactly as stored.
                strHtml.Append(string.Format(@"{0}", sms.SmsSecret));
            }
            return strHtml.ToString();
        }
        public string Api()
        {
            StringBuilder strHtml = new StringBuilder();
            // Api returns the SmsDomain column, not a column named after the method.
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsDomain");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsDomain));
            }
            return strHtml.ToString();
        }
        public string MobanCode()
        {
            StringBuilder strHtml = new StringBuilder();
            // MobanCode, MobanCodeA and MobanCodeB read SmsCode, SmsCodeA and SmsCodeB
            // respectively, each through its own query.
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCode");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsCode));
            }
            return strHtml.ToString();
        }
        public string MobanCodeA()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCodeA");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsCodeA));
            }
            return strHtml.ToString();
        }
        public string MobanCodeB()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCodeB");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsCodeB));
            }
            return strHtml.ToString();
        }
        public string Duct()
        {
            StringBuilder strHtml = new StringBuilder();
            // An empty result, such as a table with no row, makes any of these methods return an
            // empty string.
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsDuct");
            foreach (Smsfor sms in listClass)
            {
                strHtml.Append(string.Format(@"{0}", sms.SmsDuct));
            }
            return strHtml.ToString();
        }
    }
}
