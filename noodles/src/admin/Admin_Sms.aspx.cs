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
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string SSID()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsSSID");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsSSID));
            }
            return strHtml.ToString();
        }
        public string Secret()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsSecret");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsSecret));
            }
            return strHtml.ToString();
        }
        public string Api()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsDomain");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsDomain));
            }
            return strHtml.ToString();
        }
        public string MobanCode()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCode");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsCode));
            }
            return strHtml.ToString();
        }
        public string MobanCodeA()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCodeA");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsCodeA));
            }
            return strHtml.ToString();
        }
        public string MobanCodeB()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsCodeB");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsCodeB));
            }
            return strHtml.ToString();
        }
        public string Duct()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Smsfor> listClass = SmsforDal.m_SmsforDal.GetList("1=1", 1, 1, true, "SmsDuct");
            foreach (Smsfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.SmsDuct));
            }
            return strHtml.ToString();
        }
    }
}
