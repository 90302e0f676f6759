/*
 * Shows the add-category page only to a signed-in admin; any other request is redirected to
 * Admin_Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;

namespace noodles.admin
{
    public class Admin_DataCateGoryAdd : System.Web.UI.Page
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
