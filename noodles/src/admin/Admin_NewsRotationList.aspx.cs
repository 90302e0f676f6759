/*
 * Lists, for signed-in admins, the news items whose NewsRtionSh flag is 1, formatting each as an
 * HTML row with an edit link that reuses the news id. The Newsid property parses the Newid query
 * value and falls back to 0 when it is absent or bad.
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
    public class Admin_NewsRotationList : Page
    {
        private int _Newsid;
        public int Newsid
        {
            get
            {
                try
                {
                    // int.Parse throws on text such as "x" or on values beyond the Int32 range,
                    // and the catch turns either into 0.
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
        public string RotationList()
        {
            StringBuilder strHtml = new StringBuilder();
            // The filter keeps only rows with NewsRtionSh equal to 1, and only the columns the
            // template needs are selected, ordered by NewsTime.
            List<Newfor> listClass = NewsforDal.m_WebNewsforDal.GetList("NewsRtionSh=1", 20, 1, true, "NewsId,NewsName,NewsCtt,NewsTime", "NewsTime");
            foreach (Newfor news in listClass)
            {
                // Placeholder {0} appears twice, so the id fills both the first cell and the Newid
                // parameter of the edit link.
                strHtml.Append(string.Format(@"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_NewEdit.aspx?Newid={0}"">编辑</a></li>
                </ul>", news.NewsId, news.NewsName, news.NewsCtt, news.NewsTime.ToString()));
            }
            return strHtml.ToString();
        }
    }
}
