/*
 * Guards an admin page: on load, when no admin user is current, the browser is sent to
 * Admin_Login.aspx, and the page does nothing else.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;
using Model.noodles;
using com.DAL.Base;

namespace noodles.admin
{
    public partial class Admin_CommentList : System.Web.UI.Page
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
