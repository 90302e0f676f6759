/*
 * Serves the admin news pages' AJAX posts for adding news and for adding, listing, editing and
 * deleting news categories. ProcessRequest reads the "type" form field, runs one action method and
 * writes that method's string to the response. Each action reads its own form fields and calls the
 * category or news data-access singletons. Most actions return the ReturnMessage serialized to
 * JSON; the category list returns a JSON array. An unknown or missing type leaves sAdd as "", so
 * the response body is empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using com.Model.Base;
namespace noodles.ajax
{
    /// <summary>
    /// Admin_NewAdd 的摘要说明
    /// </summary>
    public class Admin_NewAdd : IHttpHandler 
    {
        /// <summary>
        /// Set in ProcessRequest before any action runs, so the action methods can read
        /// Request.Form without taking parameters.
        /// </summary>
        private HttpContext context = null;
        private string sResult = "";
        System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
        Dictionary<string, object> dic = new Dictionary<string, object>();
        private string sAdd = "";
        /// <summary>
        /// Shared result object: an action sets Success and Info and then serializes it. The
        /// early-return validation paths set only Info, so Success keeps its initial value there.
        /// </summary>
        ReturnMessage rm = new ReturnMessage();
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;

            // Dispatch key: "1" adds news, "2" adds a category, "3" lists categories, "4" edits a
            // category, "del" deletes a category.
            string action = context.Request.Form["type"];
            switch (action)
            {
                case "1":
                    sAdd = NewsNameAjax();
                    break;
                case "2":
                    sAdd = NewstypeNameAjax();
                    break;
                case "3":
                    sAdd = Newscatalist();
                    break;
                case "4":
                    sAdd = NewCateeditAjax();
                    break;
                case "del":
                    sAdd = DelclassidAJax();
                    break;
            }
            context.Response.Write(sAdd);
        }
        //新闻分类修改
        public string NewCateeditAjax()
        {
            // Strict parse. If the field is missing, ToString throws NullReferenceException, and
            // non-numeric text such as "abc" throws FormatException. Either way no JSON is
            // written; "12" becomes 12.
            int Cateid = Convert.ToInt32(context.Request.Form["cateeditid"].ToString());//获取Id
            string catename = context.Request.Form["cateeditname"].ToString();//分类名称
            string catenotes = context.Request.Form["cateedinotes"].ToString();//分类简介
            // Loads the stored row so the update starts from it; only the id, name and notes are
            // overwritten below. If no row matches, the assignment on the next line throws.
            Model.noodles.NewCategoryfor categoryfornew = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@CateId", ParamValue=Cateid }
            });
            categoryfornew.CateId = Cateid;
            categoryfornew.CateName = catename;
            categoryfornew.CateNotes = catenotes;
            dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.Update(categoryfornew);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }
        //新闻分类添加
        public string NewstypeNameAjax()
        {
            string cateName = context.Request.Form["NewCateName"];
            string cateNotes = context.Request.Form["NewCateNotes"];
            List<com.DAL.Base.dbParam> dlp = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam{ ParamName="@NewCateName", ParamValue=cateName }
            };
            // Exact-name lookup, used as a duplicate check. A match returns the "already exists"
            // message and nothing is inserted.
            var category = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetModel("CateName=@NewCateName", dlp);
            if (category != null)
            {
                rm.Info = "对不起，该分类已存在";
                return jss.Serialize(rm);
            }
            Model.noodles.NewCategoryfor NewCate = new Model.noodles.NewCategoryfor();
            NewCate.CateName = cateName;
            NewCate.CateNotes = cateNotes;
            // The creation time is server local time, and Newscatalist sorts by this column.
            NewCate.CateTime = DateTime.Now;
            dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.Add(NewCate);
            rm.Success = true;
            rm.Info = "提交成功";
            return jss.Serialize(rm);
        }
        //新闻分类删除
        public string DelclassidAJax()
        {
            string Cateid = context.Request.Form["id"];
            List<com.DAL.Base.dbParam> listpm = new List<com.DAL.Base.dbParam>
            {
                new com.DAL.Base.dbParam { ParamName = "@CateId",ParamValue=Cateid }
            };
            // Counts the news rows that still reference this category. The category is deleted
            // only when that count is zero, so no news is left pointing at a removed category.
            int newsCount = dal.noodles.NewsforDal.m_WebNewsforDal.GetCount("CateId=@CateId and CateId=@CateId ", listpm);
            if (newsCount > 0)
            {
                // A refusal carries no Info text, so the client only sees Success false.
                rm.Success= false;
            }
            else
            {
                dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.Delete("CateId=@CateId", listpm);
                rm.Success = true;
            }
            return jss.Serialize(rm);
        }
        //新闻名称
        public string NewsNameAjax()
        {
            string newname = context.Request.Form["newname"];
            string newtion = context.Request.Form["newtion"];
            string text = context.Request.Form["text"];
            string Newimg = context.Request.Form["newimg"];
            string neweditor = context.Request.Form["neweditor"];
            string newsource = context.Request.Form["newsource"];
            string newpicimg = context.Request.Form["newpic"];
            // These four integers are parsed before any validation. A missing or non-numeric field
            // throws here, so the content checks never run.
            int newrtions = Convert.ToInt32(context.Request.Form["newrtions"].ToString());
            int newmood = Convert.ToInt32(context.Request.Form["newmood"].ToString());
            int newcate = Convert.ToInt32(context.Request.Form["newcate"].ToString());
            int newment = Convert.ToInt32(context.Request.Form["newment"].ToString());
            // The content is checked after it passes through CRegex.FilterHTML. If that returns an
            // empty string, the post is rejected with a message.
            if (com.Utility.CRegex.FilterHTML(text) == "")
            {
                rm.Info = "内容不能为空";
                return jss.Serialize(rm);
            }
            // 富文本编辑器的内容长度也要限制
            if (com.Utility.CRegex.FilterHTML(text).Length > 700 || com.Utility.CRegex.FilterHTML(text).Length < 6)
            {
                rm.Info = "问题内容长度在6~700之间";
                return jss.Serialize(rm);
            }

            Model.noodles.Newfor nf = new Model.noodles.Newfor();
            nf.NewsName = newname;
            nf.NewsTion = newtion;
            // The raw posted text is stored, not the filtered value that was measured above.
            nf.NewsCtt = text;
            nf.NewsRtionSh = newrtions;
            nf.NewsRtionPic = newpicimg;
            nf.NewsImg = Newimg;
            nf.NewsSource = newsource;
            nf.NewsEditor = neweditor;
            nf.NewsMood = newmood;
            nf.NewsMent = newment;
            nf.CateId = newcate;
            // On creation both timestamps get the same moment. The edit action in Admin_Newlist
            // later refreshes only NewsTimes.
            nf.NewsTime = DateTime.Now;
            nf.NewsTimes = DateTime.Now;
            dal.noodles.NewsforDal.m_WebNewsforDal.Add(nf);
            rm.Success = true;
            rm.Info = "提交成功";
            return jss.Serialize(rm);
        }
        //新闻查询分类
        public string Newscatalist()
        {
            // Empty condition, page size 10000 and page 1, so up to 10000 categories come back in
            // one call. Only three columns are selected, ordered by CateTime.
            List<Model.noodles.NewCategoryfor> list = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal.GetList("", 10000, 1, false, "CateId,CateName,CateNotes", "CateTime");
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
