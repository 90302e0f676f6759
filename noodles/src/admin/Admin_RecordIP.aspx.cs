/*
 * Backs an admin page about one user. The id query value is parsed into UserId, and userid()
 * returns that id as text only after confirming a matching user row exists; otherwise it returns
 * an empty string. Visitors who are not signed in are redirected to the login page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using com.DAL.Base;
using Model.noodles;
using dal.noodles;
namespace noodles.admin
{
    public class Admin_RecordIP : Page
    {
        private int _UsersId;

        public int UserId
        {
            get
            {
                try
                {
                    // A missing id gives 0, and a value int.Parse rejects, such as "1.5", is
                    // caught and also turned into 0.
                    _UsersId = Request.QueryString["id"] == null ? 0 : int.Parse(Request.QueryString["id"]); ;
                }
                catch
                {
                    _UsersId = 0;
                }
                return _UsersId;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string userid()
        {
            StringBuilder strHtml = new StringBuilder();
            if (UserId > 0)
            {
                Userfor userinfor = UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@UserId", ParamValue = UserId }
                });
                if (userinfor != null)
                {
                    strHtml.Append(string.Format(@"{0}", userinfor.UserId.ToString()));
                }
            }
            return strHtml.ToString();
        }
    }
}
