/*
 * Guards the page: when no current admin user is found, Page_Load redirects to Admin_Login.aspx,
 * which ends the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace noodles.admin
{
    public partial class Admin_DataHave : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (dal.noodles.AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
    }
}
