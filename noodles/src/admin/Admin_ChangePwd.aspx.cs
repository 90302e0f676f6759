/*
 * Guards an admin page by redirecting to Admin_Login.aspx when no admin is current. It also
 * exposes Adminid, which is parsed from the Adminid query value on each read; a missing or
 * unparsable value reads as 0.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;
namespace noodles.admin
{
    public partial class Admin_ChangePwd : System.Web.UI.Page
    {
        private int _Adminid;
        public int Adminid
        {
            get
            {
                try
                {
                    _Adminid = Request.QueryString["Adminid"] == null ? 0 : int.Parse(Request.QueryString["Adminid"]);
                }
                catch
                {
                    _Adminid = 0;
                }
                return _Adminid;
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
    }
}
