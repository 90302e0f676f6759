/*
 * Serves the admin news-list and comment-management AJAX calls, dispatched on the "type" form
 * field as in the other handlers. It can list all news as JSON, return one page of news or
 * comments as HTML rows, edit a news item, find news by content, edit a comment, and delete news
 * or comments. The paged calls return a JSON object whose "pagecount" key holds the total row
 * count and whose "pagelist" key holds the HTML fragment. The delete calls return the bare strings
 * "ok" or "error" rather than JSON. All state lives on the instance, which IsReusable keeps to a
 * single request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using com.Model.Base;
using System.Text;
using com.Utility;
namespace noodles.ajax
{
    /// <summary>
    /// Admin_Newlist 的摘要说明
    /// </summary>
    public class Admin_Newlist : IHttpHandler 
    {
        System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so one instance can build only one paged
        /// response. That holds here because each request gets its own instance.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        ReturnMessage rm = new ReturnMessage();
        private HttpContext context = null;
        /// <summary>
        /// This field is never assigned in the handler, so it stays null. It is only passed
        /// alongside the parameter-free "1=1" condition.
        /// </summary>
        private List<com.DAL.Base.dbParam> listPm = null;
        private string sNewsbase;
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;

            string action = context.Request.Form["type"];
            switch (action)
            {
                case "1":
                    sNewsbase = NewlistAjax();
                    break;
                case "2":
                    sNewsbase = NeweditAjax();
                    break;
                case "3":
                    sNewsbase = NeweditQuery();
                    break;
                case "getlist":
                    sNewsbase = GetNewsList();
                    break;
                case "del":
                    sNewsbase = DelQueryAjax();
                    break;
                case "PinLun":
                    sNewsbase = PinLunListAjax();
                    break;
                case "Comment":
                    sNewsbase = CommentAjax();
                    break;
                case "comdel":
                    sNewsbase = comdelAjax();
                    break;
            }
            context.Response.Write(sNewsbase);
        }
        //新闻删除
        public string DelQueryAjax()
        {
            string newsId = context.Request.Form["id"];
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam { ParamName = "@NewsId",ParamValue=newsId }
            };
            // Delete returns the affected row count. Anything above zero means the id existed;
            // otherwise the method returns "error".
            if (dal.noodles.NewsforDal.m_WebNewsforDal.Delete("NewsId=@NewsId", listpm) > 0)
            {
                return "ok";

            }
            return "error";
        }
        //新闻列表
        public string GetNewsList()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Convert.ToInt32 on a missing field (null) returns 0 instead of throwing, so an
            // absent pagesize or pageindex arrives as 0.
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]);
            // Despite the key name, this value is the total number of news rows, not a number of
            // pages. For example, 23 rows give 23.
            int recordCount = dal.noodles.NewsforDal.m_WebNewsforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", recordCount);
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("1=1", pagesize, pageIndex, true, "NewsId,NewsName,NewsCtt,NewsTime", "NewsTime", listPm);
            foreach (Model.noodles.Newfor model in list)
            {
                // NewsId fills the first cell, the edit link's query string and the delete
                // button's argument. The full NewsCtt is placed in the row without truncation.
                sb.Append(String.Format(@"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_NewEdit.aspx?Newid={0}"">编辑</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""Newsdel_btn({0})"">删除</button></li>
                </ul>", model.NewsId, model.NewsName, model.NewsCtt, model.NewsTime.ToString()));

            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        //新闻列表
        public string NewlistAjax()
        {
            // The parameterless GetList returns every row, and the models are serialized directly.
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList();
            return jss.Serialize(list);
        }
        //修改新闻
        public string NeweditAjax()
        {
            try
            {
                // A missing field makes ToString throw NullReferenceException. The catch below
                // rethrows it unchanged.
                int newseditid = Convert.ToInt32(context.Request.Form["newseditid"].ToString());//获取Id
                string newsname = context.Request.Form["newseditname"].ToString();//新闻名称
                string newstion = context.Request.Form["newsedittion"].ToString();//简介
                string newsimg = context.Request.Form["newimg"].ToString();//图片
                string newseditor = context.Request.Form["newsediteditor"].ToString();//编辑
                string newssource = context.Request.Form["newseditsource"].ToString();//来源
                // Read without ToString, so a missing picture field becomes null rather than an
                // exception.
                string newspicimg = context.Request.Form["newpic"];//品论图片
                int newsrtions = Convert.ToInt32(context.Request.Form["newrtions"].ToString());//审核
                int newscate = Convert.ToInt32(context.Request.Form["newcate"].ToString());//分类
                int newsediment = Convert.ToInt32(context.Request.Form["neweditment"].ToString());//评论
                int newseditmood = Convert.ToInt32(context.Request.Form["neweditmood"].ToString());//热点
                string newsctt = context.Request.Form["text"];
                    //富文本编辑器的内容长度也要限制
                    if (CRegex.FilterHTML(newsctt) == "")
                    {
                        rm.Info = "内容不能为空";
                        return jss.Serialize(rm);
                    }
                    if (CRegex.FilterHTML(newsctt).Length > 700 || CRegex.FilterHTML(newsctt).Length < 6)
                    {
                        rm.Info = "问题内容长度在6~700之间";
                        return jss.Serialize(rm);
                    }
                // Starts from the stored row. NewsTime, the creation time, is left as loaded, and
                // only NewsTimes is restamped below.
                Model.noodles.Newfor nf = dal.noodles.NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>
                {
                   new com.DAL.Base.dbParam{ParamName = "NewsId",ParamValue=newseditid}
                });
                nf.NewsId = newseditid;
                nf.NewsName = newsname;
                nf.NewsTion = newstion;
                nf.NewsSource = newssource;
                nf.NewsEditor = newseditor;
                nf.NewsImg = newsimg;
                nf.NewsMent = newsediment;
                nf.NewsMood = newseditmood;
                nf.NewsRtionPic = newspicimg;
                nf.NewsRtionSh = newsrtions;
                nf.CateId = newscate;
                nf.NewsCtt = newsctt;
                nf.NewsTimes = DateTime.Now;

                dal.noodles.NewsforDal.m_WebNewsforDal.Update(nf);
                rm.Success = true;
                rm.Info = "修改成功";
                return jss.Serialize(rm);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace. The exception propagates out of
                // ProcessRequest, so no JSON reaches the client.
                throw;
            }

        }
        //新闻简介的查询
        public string NeweditQuery()
        {
            // The input is wrapped as %text%, so "abc" searches for "%abc%" anywhere in the
            // content. Page size 1 and page 1 return at most one row, with only NewsCtt selected.
            string newsctt = context.Request.Form["txtBody1"];
            List<com.DAL.Base.dbParam> dlp = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@NewsCtt", ParamValue="%"+newsctt+"%" }
            };
            List<Model.noodles.Newfor> list = dal.noodles.NewsforDal.m_WebNewsforDal.GetList("NewsCtt like @NewsCtt", 1, 1, false, "NewsCtt", "NewsTime", dlp);
            return jss.Serialize(list);
        }
        public string PinLunListAjax()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]);
            // The total counts every comment regardless of status, while the loop below renders
            // only statuses 0 and 1.
            int recordCount = dal.noodles.NewsCommentforDal.m_NewsCommentforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", recordCount);
            List<Model.noodles.NewsCommentfor> list = dal.noodles.NewsCommentforDal.m_NewsCommentforDal.GetList("1=1", pagesize, pageIndex, true, "NewsComId,NewsComTitle,NewsComText,NewsComStatus,NewsComIP,NewsComTime,NewsId", "NewsComTime", listPm);
            foreach (Model.noodles.NewsCommentfor model in list)
            {
                // Status 0 is shown as pending review and status 1 as approved. Any other value
                // produces no row but is still included in pagecount.
                if (model.NewsComStatus == 0)
                {
                    // Each row runs one extra query for the parent news title. If no news matches,
                    // the ?? yields an empty Newfor whose null name renders as an empty cell.
                    // Argument {3} is passed but not used in the template. The IP is HTML-encoded
                    // for display and URL-encoded for the external search link.
                    sb.Append(String.Format(@"<ul class=""commentlist"">
                   <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">等待审核</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={6}"" target=""_blank"">{4}</a></li>
                   <li class=""l4"">{5}</li>
                   <li class=""l6""><a href=""Admin_NewsCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""comdel({0})"">删除</button></li>
                   </ul>", model.NewsComId, HttpUtility.HtmlEncode((dal.noodles.NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@NewsId",ParamValue=model.NewsId }
            }) ?? new Model.noodles.Newfor()).NewsName), HttpUtility.HtmlEncode(model.NewsComTitle), model.NewsComStatus, HttpUtility.HtmlEncode(model.NewsComIP), model.NewsComTime, HttpUtility.UrlEncode(model.NewsComIP)));
                }
                if (model.NewsComStatus == 1)
                {
                    sb.Append(String.Format(@"<ul class=""commentlist"">
                   <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">审核通过</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={6}"" target=""_blank"">{4}</a></li>
                   <li class=""l4"">{5}</li>
                   <li class=""l6""><a href=""Admin_NewsCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""comdel({0})"">删除</button></li>
                   </ul>", model.NewsComId, HttpUtility.HtmlEncode((dal.noodles.NewsforDal.m_WebNewsforDal.GetModel("NewsId=@NewsId", new List<com.DAL.Base.dbParam>
                {
                    new com.DAL.Base.dbParam{ ParamName="@NewsId",ParamValue=model.NewsId }
                }) ?? new Model.noodles.Newfor()).NewsName), HttpUtility.HtmlEncode(model.NewsComTitle), model.NewsComStatus, HttpUtility.HtmlEncode(model.NewsComIP), model.NewsComTime, HttpUtility.UrlEncode(model.NewsComIP)));
                }


            }
            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);
        }
        public string CommentAjax()
        {
            int commentid = Convert.ToInt32(context.Request.Form["comsid"].ToString());
            string commenttext = context.Request.Form["text"];
            string commenttitle = context.Request.Form["con"];
            // Reads the site configuration row with WebId 1. Its WebNewsComStatus flag decides
            // whether this edit may change a comment's review status.
            Model.noodles.Configfor configforPS = dal.noodles.ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>
                {
                    new com.DAL.Base.dbParam{ ParamName="@WebId", ParamValue=1}
                });
            Model.noodles.NewsCommentfor model = dal.noodles.NewsCommentforDal.m_NewsCommentforDal.GetModel("NewsComId=@NewsComId", new List<com.DAL.Base.dbParam>
                {
                    new com.DAL.Base.dbParam{ ParamName="@NewsComId", ParamValue=commentid}
                });
            model.NewsComId = commentid;
            // Only when the flag is 1 is commenteditstatus read and applied. Otherwise that field
            // is not required and the stored status is kept.
            if (configforPS.WebNewsComStatus == 1)
            {
                int commentstatus = Convert.ToInt32(context.Request.Form["commenteditstatus"].ToString());
                model.NewsComStatus = commentstatus;
            }
            model.NewsComText = commenttext;
            model.NewsComTitle = commenttitle;
            dal.noodles.NewsCommentforDal.m_NewsCommentforDal.Update(model);
            rm.Success = true;
            return jss.Serialize(rm);
        }
        public string comdelAjax()
        {
            string commentid = context.Request.Form["id"];
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam { ParamName = "@NewsComId",ParamValue=commentid }
            };
            // As with news deletion, an affected count of zero, meaning no such comment, yields
            // "error".
            if (dal.noodles.NewsCommentforDal.m_NewsCommentforDal.Delete("NewsComId=@NewsComId", listpm) > 0)
            {
                return "ok";

            }
            return "error";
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
