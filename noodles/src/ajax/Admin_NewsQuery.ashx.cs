/*
 * Handles the admin news search page: type "1" searches by id, "2" searches by name, and "del"
 * deletes by id. Both searches build a LIKE pattern, count all matches and fetch one page ordered
 * by NewsTime. Each returns a JSON object with the match count under "pagecount" and the page's
 * HTML rows under "pagelist". Content is shown shortened to at most 50 filtered characters. An
 * unknown type writes an empty body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Text;
using com.Utility;
namespace noodles.ajax
{
    /// <summary>
    /// Admin_NewsQuery 的摘要说明
    /// </summary>
    public class Admin_NewsQuery : IHttpHandler
    {
        System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
        Dictionary<string, object> dic = new Dictionary<string, object>();
        private HttpContext context = null;
        private string sQuery = "";
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;

            string q = context.Request.Form["type"];
            switch (q)
            {
                case "1":
                    sQuery = QueryIdAjax();
                    break;
                case "2":
                    sQuery = QueryNameAjax();
                    break;
                case "del":
                    sQuery = DelQueryAjax();
                    break;
            }
            context.Response.Write(sQuery);
        }
        //删除
        public string DelQueryAjax()
        {
            string newsId = context.Request.Form["id"];
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam { ParamName = "@NewsId",ParamValue=newsId }
            };
            // Delete returns the affected row count, so "ok" means at least one row was removed
            // and "error" means no match.
            if (dal.noodles.NewsforDal.m_WebNewsforDal.Delete("NewsId=@NewsId", listpm) > 0)
            {
                return "ok";

            }
            return "error";
        }
        //Id查询
        public string QueryIdAjax()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string newid = context.Request.Form["newid"];
            // Missing paging fields convert to 0, because Convert.ToInt32 returns 0 for a null
            // string.
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]);
            // The id is wrapped as a substring pattern, so input 5 becomes "%5%" rather than an
            // exact id match.
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@NewsId", ParamValue="%"+newid+"%" }
            };
            // The count uses the same condition and parameters as the page query, so pagecount
            // reflects only the matching rows.
            int recordCount = dal.noodles.NewsforDal.m_WebNewsforDal.GetCount("NewsId like @NewsId", listpm);
            dic.Add("pagecount", recordCount);
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("NewsId like @NewsId", pageSize, pageIndex, true, "NewsId,NewsName,NewsCtt,NewsTime", "NewsTime", listpm);
            foreach (Model.noodles.Newfor model in list)
            {
                // Filtered content longer than 50 characters is cut to its first 50 plus "...".
                // For example, 80 characters show as 50 followed by "...", while 50 or fewer show
                // whole.
                string newstion = CRegex.FilterHTML(model.NewsCtt).Length > 50 ? CRegex.FilterHTML(model.NewsCtt).Substring(0, 50) + "..." : CRegex.FilterHTML(model.NewsCtt); ;

                sb.Append(String.Format(@"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_NewEdit.aspx?Newid={0}"">编辑</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""Newsdel_btn({0})"">删除</button></li>
                </ul>", model.NewsId, model.NewsName, newstion, model.NewsTime.ToString()));

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        //名称查询
        public string QueryNameAjax()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string newname = context.Request.Form["newname"];
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]);
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@NewsName", ParamValue="%"+newname+"%" }
            };
            // A name pattern of "%name%" matches any title containing the text. An empty or
            // missing name becomes "%%", which matches every title.
            int recordCount = dal.noodles.NewsforDal.m_WebNewsforDal.GetCount("NewsName like @NewsName", listpm);
            dic.Add("pagecount", recordCount);
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("NewsName like @NewsName", pageSize, pageIndex, true, "NewsId,NewsName,NewsCtt,NewsTime", "NewsTime", listpm);
            foreach (Model.noodles.Newfor model in list)
            {
                string newstion = CRegex.FilterHTML(model.NewsCtt).Length > 50 ? CRegex.FilterHTML(model.NewsCtt).Substring(0, 50) + "..." : CRegex.FilterHTML(model.NewsCtt); ;
                // Rows from the name search carry only the edit link, with no delete button,
                // unlike the rows from the id search.
                sb.Append(String.Format(@"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_NewEdit.aspx?Newid={0}"">编辑</a></li>
                </ul>", model.NewsId, model.NewsName, newstion, model.NewsTime.ToString()));

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
