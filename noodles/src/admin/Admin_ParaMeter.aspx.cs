/*
 * Supplies a parameter settings page with the current values of several class-parameter columns
 * and a sensitive-word setting from the site config table, for signed-in admins only. There is one
 * method per column. Each method issues its own list query selecting just its column and
 * concatenates whatever rows come back, so the page costs one query per value it shows. WebsId
 * parses the mg query value into an int, with 0 for a missing or unparsable value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using com.DAL.Base;
using Model.noodles;
using dal.noodles;
namespace noodles.admin
{
    public class Admin_ParaMeter : Page
    {
        private int _WebsId;
        public int WebsId
        {
            get
            {
                try
                {
                    // Any parse failure, from letters to a number past Int32.MaxValue, lands in
                    // the catch and yields 0 rather than an error.
                    _WebsId = Request.QueryString["mg"] == null ? 0 : int.Parse(Request.QueryString["mg"]); ;
                }
                catch
                {
                    _WebsId = 0;
                }
                return _WebsId;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with a single argument ends the response, so no markup is produced
            // for a request without an admin session.
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        /// <summary>
        /// Returns the stored WebGameClassPara text for the page markup, or an empty string when
        /// the query returns no row.
        /// </summary>
        public string GameClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            // The where clause 1=1 places no filter and only WebGameClassPara is selected, so the
            // returned objects carry just that one value.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebGameClassPara");
            foreach (Configfor webconfig in listClass)
            {
                // Values from several rows would be joined with no separator between them.
                strHtml.Append(string.Format(@"{0}", webconfig.WebGameClassPara));
            }
            return strHtml.ToString();
        }
        public string AppClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            // Same shape as the method above; only the column named in the select list and read
            // from each row differs.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebAppClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebAppClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            // The Soft methods below all follow this shape, each naming its own config column both
            // in the select list and in the property it formats.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftaClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftaClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftaClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftwClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftwClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftwClassPara));
            }
            return strHtml.ToString();
        }
        public string SofteClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSofteClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSofteClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftrClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftrClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftrClassPara));
            }
            return strHtml.ToString();
        }
        public string SofttClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSofttClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSofttClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftyClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            // Reading each column through its own call keeps the methods independent, at the cost
            // of a separate round trip per value.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftyClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftyClassPara));
            }
            return strHtml.ToString();
        }
        public string SoftuClassPara()
        {
            StringBuilder strHtml = new StringBuilder();
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSoftuClassPara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSoftuClassPara));
            }
            return strHtml.ToString();
        }
        public string SensitivePara()
        {
            StringBuilder strHtml = new StringBuilder();
            // The sensitive-word column is read the same way and returned exactly as stored.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebSensitivePara");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebSensitivePara));
            }
            return strHtml.ToString();
        }
    }
}
