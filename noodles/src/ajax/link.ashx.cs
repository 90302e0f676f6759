/*
 * Handles link submissions posted by AJAX. ProcessRequest reads the "cmd" field: "linkajax" stores
 * a submitted link with status 2, under a per-IP daily cap; "2" returns all links as JSON, but
 * only when AdminforDal.CurrentUser() is not null. Any other command writes an empty body.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using Model.noodles;
using com.Model.Base;
using dal.noodles;
using com.DAL.Base;
using System.Text;
using com.Utility;
using System.Web.Script.Serialization;
namespace noodles.ajax
{
    /// <summary>
    /// link 的摘要说明
    /// </summary>
    public class LinkBase : IHttpHandler
    {
        private HttpContext context;
        string json = "";
        JavaScriptSerializer jss = new JavaScriptSerializer();
        ReturnMessage rm = new ReturnMessage();
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // Must run before the first read of Request.Form so that the posted fields decode as
            // UTF-8.
            context.Request.ContentEncoding = System.Text.Encoding.GetEncoding("utf-8");
            string cmd = context.Request.Form["cmd"];

            switch (cmd)
            {
                case "linkajax":
                    json = Linkajax();
                    break;
                case "2":
                    // When there is no current user, json stays "" and the response is empty.
                    if (AdminforDal.CurrentUser() != null)
                        json = Linkshlistajax();
                    break;

            }
            context.Response.Write(json);
        }

        public string Linkajax()
        {

            // Calling ToString() on a missing field throws NullReferenceException, so every one of
            // these five fields must be posted.
            int id = Convert.ToInt32(context.Request.Form["ids"].ToString());
            var webname = context.Request.Form["web_link_name"].ToString();
            var hyperLink = context.Request.Form["web_link_link"].ToString();
            int weight = Convert.ToInt32(context.Request.Form["web_link_weight"].ToString());
            var neirong = context.Request.Form["pContent"].ToString();
            string ip = WebHelp.GetIP();
            // @Time uses yyyy-MM-dd to match SQL Server CONVERT style 23 on LinkTime.
            List<dbParam> p = new List<dbParam>() { new dbParam() { ParamName = "@web_link_name", ParamValue = webname }, new dbParam() { ParamName = "@LinkIP", ParamValue = ip }, new dbParam() { ParamName = "@Time", ParamValue = System.DateTime.Now.ToString("yyyy-MM-dd") } };
            // The cap counts every link this IP submitted today, across all link names.
            int count = LinkforDal.m_LinkforDal.GetCount("LinkIP=@LinkIP and  CONVERT(varchar(100), LinkTime, 23)=@Time", p);
            var kai2 = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            var gee = LinkforDal.m_LinkforDal.GetModel("LinkName=@web_link_name", p);
            // Example: with WebLink = 2, an IP's third submission on the same day gets Success
            // false and nothing is stored.
            if (count >= kai2.WebLink)
            {
                rm.Success = false;
            }
            else
            {
                Linkfor lik = new Linkfor();
                lik.LinkName = webname;
                lik.HyperLink = hyperLink;
                lik.Weight = weight;
                lik.LinkCtt = neirong;
                // New links are stored with Status 2.
                lik.Status = 2;
                lik.LinkIP = WebHelp.GetIP();
                lik.LinkTime = System.DateTime.Now;
                LinkforDal.m_LinkforDal.Add(lik);
                rm.Success = true;
                rm.Info = "提交成功";
            }
            return jss.Serialize(rm);
        }
        public string Linkshlistajax()
        {
            // Returns every link row, whatever its status.
            var list = LinkforDal.m_LinkforDal.GetList();

            return jss.Serialize(list);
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
