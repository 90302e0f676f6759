/*
 * Checks access to the comment list page: Page_Load sends visitors without an admin sign-in to
 * Admin_Login.aspx. Commentid reads that query value on each access and gives 0 when it is missing
 * or not a valid integer.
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
    public class Admin_DataCommentList : System.Web.UI.Page
    {
        private int _Commentid = default(int);

        public int Commentid
        {
            get
            {
                try
                {
                    _Commentid = Request.QueryString["Commentid"] == null ? 0 : int.Parse(Request.QueryString["Commentid"]);
                }
                catch
                {
                    _Commentid = 0;
                }
                return _Commentid;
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
