/*
 * Fills the rotation edit form for signed-in admins. Lunid is parsed from the query string, and
 * each accessor looks up the rotation by RotationId and returns one field as text: name, picture,
 * link or id. PicFormat reads the WebFilefor config value for the page. Because every accessor
 * queries on its own, rendering the form issues one lookup per field.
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
    public class Admin_RotationEdit : Page
    {
        private int _Lunid;
        public int Lunid
        {
            get
            {
                try
                {
                    // Non-numeric or overflowing input is caught and becomes 0, so a bad value
                    // behaves like no id.
                    _Lunid = Request.QueryString["Lunid"] == null ? 0 : int.Parse(Request.QueryString["Lunid"]);
                }
                catch
                {
                    _Lunid = 0;
                }
                return _Lunid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string LunBoName()
        {
            StringBuilder strHtml = new StringBuilder();
            // When Lunid is 0 or less, no lookup is made and the result is empty.
            if (Lunid > 0)
            {
                Rotationfor rotation = RotationDal.m_RotationforDal.GetModel("RotationId=@RotationId", new List<dbParam>() { new dbParam() { ParamName = "@RotationId", ParamValue = Lunid } });
                strHtml.Append(string.Format(@"{0}", rotation.RotationName));
            }
            return strHtml.ToString();
        }
        public string LunBoPic()
        {
            StringBuilder strHtml = new StringBuilder();
            // Here the lookup runs before the Lunid check, so a query is issued even for 0, but
            // its result is used only when Lunid is positive.
            Rotationfor rotation = RotationDal.m_RotationforDal.GetModel("RotationId=@RotationId", new List<dbParam>() { new dbParam() { ParamName = "@RotationId", ParamValue = Lunid } });

            if (Lunid > 0)
            {
                strHtml.Append(string.Format(@"{0}", rotation.RotationPic));
            }
            return strHtml.ToString();
        }
        public string LunBoLink()
        {
            StringBuilder strHtml = new StringBuilder();
            Rotationfor rotation = RotationDal.m_RotationforDal.GetModel("RotationId=@RotationId", new List<dbParam>() { new dbParam() { ParamName = "@RotationId", ParamValue = Lunid } });

            if (Lunid > 0)
            {
                strHtml.Append(string.Format(@"{0}", rotation.RotationLink));
            }
            return strHtml.ToString();
        }
        public string LunBoId()
        {
            StringBuilder strHtml = new StringBuilder();
            if (Lunid > 0)
            {
                // The id read back from the row is echoed, not Lunid itself.
                Rotationfor rotation = RotationDal.m_RotationforDal.GetModel("RotationId=@RotationId", new List<dbParam>() { new dbParam() { ParamName = "@RotationId", ParamValue = Lunid } });
                strHtml.Append(string.Format(@"{0}", rotation.RotationId));
            }
            return strHtml.ToString();
        }
        public string PicFormat()
        {
            StringBuilder strHtml = new StringBuilder();
            // The clause 1=1 applies no filter and only WebFilefor is selected. Every returned
            // value is appended in order.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebFilefor));
            }
            return strHtml.ToString();
        }
    }
}
