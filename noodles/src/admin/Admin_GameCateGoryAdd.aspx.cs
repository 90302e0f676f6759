/*
 * Redirects visitors without an admin session to the login page on load; the class has no other
 * behaviour.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;

namespace noodles.admin
{
    public class Admin_GameCateGoryAdd : System.Web.UI.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            //当管理员没有登录，跳转到登录页面
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }


    }
}
