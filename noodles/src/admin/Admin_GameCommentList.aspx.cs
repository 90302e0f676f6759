/*
 * Guards the comment list page: on load it asks the admin data layer for the current user and,
 * when there is none, redirects to Admin_Login.aspx, which ends the response. The page writes no
 * list output itself.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Model.noodles;
using com.Utility;
using dal.noodles;

namespace noodles.admin
{
    /// <summary>
    /// 类作用：游戏评论列表
    /// </summary>
    public class Admin_GameCommentList : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                this.Response.Redirect("Admin_Login.aspx");
            }
        }
    }
}
