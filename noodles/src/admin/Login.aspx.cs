/*
 * Redirects an already signed-in visitor away from the login page: when the data layer reports a
 * current admin user, Page_Load sends them to Admin_index.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace noodles.admin
{
    public class Login : System.Web.UI.Page
    {   
        protected void Page_Load(object sender, EventArgs e)
        {
            if (dal.noodles.AdminforDal.CurrentUser() != null)
            {
                Response.Redirect("Admin_index.aspx");
            }
        }  

    }
}
