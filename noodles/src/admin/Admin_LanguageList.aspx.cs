/*
 * Code-behind for the language list admin page, whose only work is Page_Load sending visitors with
 * no logged-in admin user to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using com.Utility;
using com.DAL.Base;
using com.Model.Base;
using dal.noodles;
using Model.noodles;
namespace noodles.admin
{
    public partial class Admin_LanguageList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }
        }
    }
}
