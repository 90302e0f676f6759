/*
 * Guards an admin page: on load, when no admin user is current, the browser is sent to
 * Admin_Login.aspx; nothing else runs here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;

namespace noodles.admin
{
    public partial class Admin_CateGoryList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
    }
}
