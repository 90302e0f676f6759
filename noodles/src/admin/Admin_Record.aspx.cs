/*
 * Protects the record page: anyone without a current admin session is sent to the login page, and
 * nothing else runs in code-behind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;
namespace noodles.admin
{
    public class Admin_Record : Page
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
