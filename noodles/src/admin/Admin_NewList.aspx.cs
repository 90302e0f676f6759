/*
 * Serves an admin page that only signed-in admins may view, and echoes the id of a news record
 * named in the query string once that record is found. Newsid parses the id, and newsid() looks
 * the record up and returns its id as text, or an empty string when the id is not positive or no
 * row matches.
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
    public class Admin_NewList : Page
    {
        private int _Newsid;
        public int Newsid
        {
            get
            {
                try
                {
                    // A missing Newid gives 0. A value int.Parse rejects, such as "abc", or one
                    // past the Int32 range is caught and also becomes 0.
                    _Newsid = Request.QueryString["Newid"] == null ? 0 : int.Parse(Request.QueryString["Newid"]); ;
                }
                catch
                {
                    _Newsid = 0;
                }
                return _Newsid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string newsid()
        {
            StringBuilder strHtml = new StringBuilder();
            if (Newsid > 0)
            {
                Newfor news = NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@NewsId", ParamValue = Newsid }
                });
                if (news != null)
                {
                    strHtml.Append(string.Format(@"{0}", news.NewsId.ToString()));
                }
            }
            return strHtml.ToString();
        }
    }
}
