/*
 * Admin page code-behind that lets the markup show the payment gateway settings: an id taken from
 * the query string plus the app id, private key and public key columns of the gateway table.
 * Page_Load redirects to the login page when no admin user is logged in. Each getter runs its own
 * query and concatenates whatever rows come back. An empty table therefore yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Collections.Generic;
using com.Utility;
using com.DAL.Base;
using com.Model.Base;
using dal.noodles;
using Model.noodles;
namespace noodles.admin
{
    public partial class Admin_Gateway : System.Web.UI.Page
    {
        #region 帐号Id值传入
        private int _GatesId = 0;
        /// <summary>
        /// Read from the query key "GatessId" and re-parsed on each get; the result is 0 when the
        /// key is absent or its value is not a valid int.
        /// </summary>
        public int GatesId
        {
            get
            {
                try
                {
                    _GatesId = Request.QueryString["GatessId"] == null ? 0 : int.Parse(Request.QueryString["GatessId"]);
                }
                catch
                {
                    _GatesId = 0;
                }
                return _GatesId;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }

        }
        #region 支付宝
        #region 支付宝Id
        /// <summary>
        /// Returns the id only when a gateway row with that GateId exists, otherwise an empty
        /// string.
        /// </summary>
        public string Gatesid()
        {
            StringBuilder sb = new StringBuilder();
            if (GatesId > 0)
            {
                Model.noodles.GateZfbfor gf = GateZfbforDal.m_GateZfbDal.GetModel("GateId=@GateId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@GateId", ParamValue = GatesId } });
                if (gf!=null)
                {
                     sb.Append(string.Format("{0}", gf.GateId.ToString()));
                }
            }            
            return sb.ToString();
        }
        #endregion
        #region 支付宝appid
        public string Gatesapp()
        {
            StringBuilder sb = new StringBuilder();
            // The "1=1" filter matches every row, and GateAppiD is the column named in the query.
            // Each returned row's value is appended with no separator.
            List<Model.noodles.GateZfbfor> list = GateZfbforDal.m_GateZfbDal.GetList("1=1", 1, 1, true, "GateAppiD");
            foreach (Model.noodles.GateZfbfor gf in list)
            {
                sb.Append(string.Format("{0}", gf.GateAppiD));
            }
            return sb.ToString();
        }
        #endregion
        #region 支付宝私钥
        public string Gateskey()
        {
            StringBuilder sb = new StringBuilder();
            // Same query shape as Gatesapp but naming GatePrivate; any rows returned are
            // concatenated.
            List<Model.noodles.GateZfbfor> list = GateZfbforDal.m_GateZfbDal.GetList("1=1", 1, 1, true, "GatePrivate");
            foreach (Model.noodles.GateZfbfor gf in list)
            {
                sb.Append(string.Format("{0}", gf.GatePrivate));
            }
            return sb.ToString();
        }
        #endregion
        #region 支付包公钥
        public string Gatespub()
        {
            StringBuilder sb = new StringBuilder();
            List<Model.noodles.GateZfbfor> list = GateZfbforDal.m_GateZfbDal.GetList("1=1", 1, 1, true, "GatePublic");

            foreach (Model.noodles.GateZfbfor gf in list)
            {
                sb.Append(string.Format("{0}", gf.GatePublic));
            }

            return sb.ToString();
            #endregion
        }

        #endregion
       
    }
}
