/*
 * Backs an admin page for editing one news comment. Commentid is parsed from the query string, and
 * each public method fetches that comment again and renders one field as text or HTML for the page
 * to embed. NewsCommentStatus builds the review-status dropdown options with the stored status
 * preselected. Newscoms reads the site-wide WebNewsComStatus value from the config table. Visitors
 * who are not signed in as admin are redirected to the login page.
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
    public class Admin_NewsCommentEdit : Page
    {
        private int _Commentid;
        public int Commentid
        {
            get
            {
                try
                {
                    // Absent, non-numeric or overflowing values all become 0, which every accessor
                    // below treats as no comment and answers with an empty string.
                    _Commentid = Request.QueryString["Commentid"] == null ? 0 : int.Parse(Request.QueryString["Commentid"]); ;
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
        public string NewsCommentid()
        {
            StringBuilder sb = new StringBuilder();
            if (Commentid > 0)
            {
                // Each accessor runs its own parameterized lookup by NewsComId, so rendering all
                // four fields costs four queries. A missing row leaves that output empty.
                NewsCommentfor comment = NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsComId=@NewsComId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@NewsComId", ParamValue = Commentid }
                });
                // Only the numeric id from the found row is written, so the page gets back exactly
                // the id it asked for, once the row is known to exist.
                if (comment != null) sb.Append(string.Format(@"{0}", comment.NewsComId));
            }
            return sb.ToString();
        }
        public string NewsCommentTitle()
        {
            StringBuilder sb = new StringBuilder();
            if (Commentid > 0)
            {
                NewsCommentfor comment = NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsComId=@NewsComId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@NewsComId", ParamValue = Commentid }
                });
                if (comment != null) sb.Append(string.Format(@"{0}", comment.NewsComTitle));
            }
            return sb.ToString();
        }
        public string NewsCommentText()
        {
            StringBuilder sb = new StringBuilder();
            if (Commentid > 0)
            {
                NewsCommentfor comment = NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsComId=@NewsComId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@NewsComId", ParamValue = Commentid }
                });
                if (comment != null && comment.NewsComText == "")
                {
                    sb.Append(string.Format(@"<font color=""red"">管理员回复</font>：{0}", comment.NewsComText));
                }
                else if (comment != null)
                    sb.Append(string.Format(@"{0}", comment.NewsComText));
            }
            return sb.ToString();
        }
        public string NewsCommentStatus()
        {
            StringBuilder sb = new StringBuilder();
            if (Commentid > 0)
            {
                NewsCommentfor comment = NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsComId=@NewsComId", new List<dbParam>() 
                { 
                    new dbParam () { ParamName = "@NewsComId", ParamValue = Commentid }
                });
                // Status 0 preselects the option with value 0, and status 1 preselects the option
                // with value 1. Any other stored status produces no options at all.
                if (comment != null && comment.NewsComStatus == 0)
                {
                    sb.Append(string.Format(@"<option  value=""0"" selected>待审核</option>"));
                    sb.Append(string.Format(@"<option  value=""1"">已审核</option>"));
                }
                if (comment != null && comment.NewsComStatus == 1)
                {
                    sb.Append(string.Format(@"<option  value=""0"">待审核</option>"));
                    sb.Append(string.Format(@"<option  value=""1"" selected>已审核</option>"));
                }
            }
            return sb.ToString();
        }
        public string Newscoms()
        {
            StringBuilder strHtml = new StringBuilder();
            // The where clause 1=1 places no filter, and only the WebNewsComStatus column is
            // requested. Each returned row's value is appended in order with no separator.
            List<Configfor> listClass = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebNewsComStatus");
            foreach (Configfor webconfig in listClass)
            {
                strHtml.Append(string.Format(@"{0}", webconfig.WebNewsComStatus));
            }
            return strHtml.ToString();
        }
    }
}
