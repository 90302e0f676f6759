/*
 * Serves admin AJAX requests: a form field named type picks one action method, and ProcessRequest
 * writes back whatever string that method returns. List actions page through torts, links,
 * operation records and feedback, build HTML rows with string.Format and return them in JSON next
 * to a count. Edit actions load a record by its id, overwrite some fields from the form and save
 * it. Add and delete actions create or remove links, languages, carousel entries and feedback
 * rows. All methods share the per-instance context, serializer, dic and rm fields, so context must
 * be set before any action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using com.DAL.Base;
using dal.noodles;
using System.Text;
using System.Web.Script.Serialization;
using Model.noodles;
using com.Model.Base;

namespace noodles.ajax
{
    /// <summary>
    /// IsReusable returns false, so each request gets a new instance, and the shared fields below
    /// never carry data from one request to the next.
    /// </summary>
    public class Admin_Other : IHttpHandler
    {
        
        /// <summary>
        /// Assigned at the start of ProcessRequest; every action method reads the request through
        /// this field, so none of them can run before that assignment.
        /// </summary>
        HttpContext context = null;
        string sResult = "";
        JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// JSON body for the paged lists. Each list adds pagecount and pagelist once per request; a
        /// second Add of either key on the same instance would throw ArgumentException.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();
        /// <summary>
        /// Response text chosen by the dispatch; it stays empty when type matches no case, so an
        /// unknown or missing action writes an empty response.
        /// </summary>
        private string sAdd = "";

        /// <summary>
        /// Reply object for the add and edit actions; each sets Success and sometimes Info before
        /// serializing it.
        /// </summary>
        ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Never assigned here, so the unfiltered 1=1 count and list queries receive a null
        /// parameter list.
        /// </summary>
        List<dbParam> listPm = null;
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // String switch matching is exact and case-sensitive; a missing type field is null and
            // falls through every case.
            switch (context.Request.Form["type"])
            {
                case "getlist":
                    sAdd = TortlistAjax();
                    break;

                case "1":
                    sAdd = linklistAjax();
                    break;
                case "del":
                    sAdd = DelTortAjax();
                    break;
                case "2":
                    sAdd = linkshAjax();
                    break;
                case "3":
                    sAdd = linkaddAjax();
                    break;
                case "linkdel":
                    sAdd = linkdelAjax();
                    break;
                case "mdpic":
                    sAdd = LogoPicAjax();
                    break;
                case "lang":
                    sAdd = LangAddAjax();
                    break;
                case "langlist":
                    sAdd = LangListAjax();
                    break;
                case "langdel":
                    sAdd = langdelAjax();
                    break;
                case "langedit":
                    sAdd = LangEditAjax();
                    break;
                case "Recordlist":
                    sAdd = RecordlistAjax();
                    break;
                case "feed":
                    sAdd = FeedAjax();
                    break;
                case "feeddel":
                    sAdd = FeeddelAjax();
                    break;
                case "LunBo":
                    sAdd = LunBoAjax();
                    break;
                case "LunBoedit":
                    sAdd = LunBoeditAjax();
                    break;
                case "bodel":
                    sAdd = bodelAjax();
                    break;
                case "Para":
                    sAdd = ParaAjax();
                    break;
                case "Sms":
                    sAdd = SmsAjax();
                    break;

            }
            // Written as is with no content type set here: JSON for the list, add and edit
            // actions, and the bare text ok or error for the deletes.
            context.Response.Write(sAdd);
        }
        //侵权列表
        public string TortlistAjax()
        {
            StringBuilder sbAdd = new StringBuilder();
            // Convert.ToInt32 turns a missing field into 0 and throws FormatException on
            // non-numeric text; the same holds in every paged list below.
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
              
            // The filter is 1=1, so this counts every row and the same total is sent whatever page
            // is asked for.
            int pagecount = TortforDal.m_TortforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", pagecount);

            // Asks only for the four columns the row template uses, ordered on TortTime, with the
            // same true flag every paged list here passes.
            List<Tortfor> listTort = TortforDal.m_TortforDal.GetList("1=1", pagesize, pageindex, true, "TortId,TortName,TortLink,TortTime", "TortTime", listPm);
            foreach (Tortfor headDF in listTort)
            {
                // Each tort becomes one ul row; TortId fills {0} in the first cell, the edit link
                // and the Tortdel_btn call, while name and link are HTML-encoded before insertion.
                sbAdd.Append(string.Format(
                    @"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_TortEdit.aspx?Tortsid={0}"">查看</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""Tortdel_btn({0})"">删除</button></li>
                 </ul>",
                   headDF.TortId,
                    HttpUtility.HtmlEncode(headDF.TortName),
                    HttpUtility.HtmlEncode(headDF.TortLink),
                    headDF.TortTime.ToString()

                   ));
            }
            // Rows go out as one HTML string inside the JSON, beside the count added earlier.
            dic.Add("pagelist", sbAdd.ToString());
            return jss.Serialize(dic);
        }

        //审核链接
        public string linkshAjax()
        {
            // ToString on a missing form field throws NullReferenceException, so link_sh_id and
            // link_sh_cate must both be posted and numeric.
            int LinkId = Convert.ToInt32(context.Request.Form["link_sh_id"].ToString());
            int LinkState = Convert.ToInt32(context.Request.Form["link_sh_cate"].ToString());
            // Loading the stored link first means Update writes its other columns back as they
            // were, and only Status takes the posted value.
            Linkfor Linkfordf = LinkforDal.m_LinkforDal.GetModel("LinkId=@LinkId", new List<dbParam>() { new dbParam() { ParamName = "@LinkId", ParamValue = LinkId } });
            Linkfordf.LinkId = LinkId;
            Linkfordf.Status = LinkState;
            LinkforDal.m_LinkforDal.Update(Linkfordf);
            rm.Success = true;
            rm.Info = "提交成功";
            return jss.Serialize(rm);

        }
        //链接ajax
        public string linklistAjax()
        {
            StringBuilder sbAdd = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            // Same pattern as TortlistAjax: unfiltered total first, then the requested page of
            // links.
            int pagecount = LinkforDal.m_LinkforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", pagecount);

            List<Linkfor> listLink = LinkforDal.m_LinkforDal.GetList("1=1", pagesize, pageindex, true, "LinkId,LinkName,HyperLink,Status,LinkTime", "LinkTime", listPm);
            foreach (Linkfor headDF in listLink)
            {
                // Only Status 1 and 2 produce a row; a link with any other status is still counted
                // in pagecount but left out of pagelist. The two templates differ only in the
                // status cell, which is red for 2.
                if (headDF.Status == 1)
                {
                    sbAdd.Append(string.Format(
                        @"<ul class=""newslists"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l5"">已显示</li><li class=""l4"">{4}</li><li class=""16""><a href=""Admin_LinkEdit.aspx?linkid={0}"">编辑</a></li>
                 </ul>"
                      ,
                       headDF.LinkId,
                        HttpUtility.HtmlEncode(headDF.LinkName),
                        HttpUtility.HtmlEncode(headDF.HyperLink),
                        headDF.Status,
                        headDF.LinkTime.ToString()

                       ));
                }
                if (headDF.Status == 2)
                {
                    sbAdd.Append(string.Format(
                      @"<ul class=""newslists"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l5""><font color=""red"">未显示</font></li><li class=""l4"">{4}</li><li class=""16""><a href=""Admin_LinkEdit.aspx?linkid={0}"">编辑</a></li>
                 </ul>"
                        ,
                       headDF.LinkId,
                        HttpUtility.HtmlEncode(headDF.LinkName),
                        HttpUtility.HtmlEncode(headDF.HyperLink),
                        headDF.Status,
                        headDF.LinkTime.ToString()

                       ));
                }

            }
            dic.Add("pagelist", sbAdd.ToString());
            return jss.Serialize(dic);
        }

        //删除侵权记录
        public string DelTortAjax()
        {
            // The id stays a string and is bound as a parameter, not concatenated into the filter;
            // Delete's return is read as the number of rows removed.
            string id = context.Request.Form["id"];
            List<dbParam> listPm_1 = new List<dbParam>()
             {
                 new dbParam(){ParamName="@TortId",ParamValue=id}
             };
            int intSql = TortforDal.m_TortforDal.Delete("TortId=@TortId", listPm_1);
            // A positive count means a row was removed; an unknown or missing id gives error. The
            // reply is plain text, not JSON.
            if (intSql > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }



        //添加链接
        public string linkaddAjax()
        {
            // The Request indexer searches query string, form, cookies and server variables in
            // turn, so these values can arrive by GET or POST; a missing key makes ToString throw.
            string LinkName = context.Request["link_add_name"].ToString();
            string LinkLink = context.Request["link_add_link"].ToString();
            Linkfor Linkfordf = new Linkfor();
            Linkfordf.LinkName = LinkName;
            Linkfordf.HyperLink = LinkLink;
            // New links start with weight 1 and status 1, so linklistAjax lists them with the
            // shown label at once.
            Linkfordf.Weight = 1;
            Linkfordf.Status = 1;
            Linkfordf.LinkTime = DateTime.Now;
            LinkforDal.m_LinkforDal.Add(Linkfordf);
            rm.Success = true;
            rm.Info = "提交成功";
            return jss.Serialize(rm);
        }

        //删除链接
        public string linkdelAjax()
        {
            // Reads linkdelid, not id, so the client must post that key for the delete to match.
            string id = context.Request.Form["linkdelid"];
            List<dbParam> listPm_1 = new List<dbParam>()
             {
                 new dbParam(){ParamName="@LinkId",ParamValue=id}
             };
            int intSql = LinkforDal.m_LinkforDal.Delete("LinkId=@LinkId", listPm_1);
            if (intSql > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }

        public string SmsAjax()
        {
            // ids selects the SMS settings row by SmsID; a missing value becomes 0.
            int ids = Convert.ToInt32(context.Request.Form["ids"]);
            string AliId = context.Request.Form["AliId"];
            string AliSecret = context.Request.Form["AliSecret"];
            string AliApi = context.Request.Form["AliApi"];
            string AliMoban = context.Request.Form["AliMoban"];
            string AliMobanA = context.Request.Form["AliMobanA"];
            string AliMobanB = context.Request.Form["AliMobanB"];
            string AliDuct= context.Request.Form["AliDuct"];

            // The row is read, seven text fields are replaced from the form and it is written
            // back; columns not set here keep their stored values, while an omitted form field is
            // assigned null.
            Smsfor Smsfordf = SmsforDal.m_SmsforDal.GetModel("SmsID=@SmsID", new List<dbParam>() { new dbParam() { ParamName = "@SmsID", ParamValue = ids } });
            Smsfordf.SmsID = ids;
            Smsfordf.SmsSSID = AliId;
            Smsfordf.SmsSecret = AliSecret;
            Smsfordf.SmsDomain = AliApi;
            Smsfordf.SmsCode = AliMoban;
            Smsfordf.SmsCodeA= AliMobanA;
            Smsfordf.SmsCodeB= AliMobanB;
            Smsfordf.SmsDuct = AliDuct;
            SmsforDal.m_SmsforDal.Update(Smsfordf);
            // Only Success is set; Info is left as the object holds it.
            rm.Success = true;
            return jss.Serialize(rm);
        }

        //logo修改
        public string LogoPicAjax()
        {
            // Id must be posted and numeric; it selects the site configuration row by WebId.
            int id = Convert.ToInt32(context.Request.Form["Id"].ToString());
            string logo = context.Request.Form["img"];
            string ico = context.Request.Form["imgico"];
            string mLogo = context.Request.Form["imgm"];
            // Reading first keeps every other configuration column, so this edit changes only the
            // three image fields, each assigned null if its form value is missing.
            Configfor Configfordf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = id } });
            Configfordf.WebId = id;
            Configfordf.WebLogo = logo;
            Configfordf.WebIco= ico;
            Configfordf.WebMLogo = mLogo;
            
            ConfigDal.m_WebConfigDal.Update(Configfordf);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }


        //分类标签的配置
        public string ParaAjax()
        {
            // pid plays the same role as Id in LogoPicAjax, selecting the configuration row by
            // WebId.
            int pid = Convert.ToInt32(context.Request.Form["pid"]);
            string GameClassPara = context.Request.Form["GameClassPara"];
            string AppClassPara = context.Request.Form["AppClassPara"];
            string SensitivePara = context.Request.Form["SensitivePara"];
            string SoftClassPara = context.Request.Form["SoftClassPara"];
            string SoftaClassPara = context.Request.Form["SoftaClassPara"];
            string SoftwClassPara = context.Request.Form["SoftwClassPara"];
            string SofteClassPara = context.Request.Form["SofteClassPara"];
            string SoftrClassPara= context.Request.Form["SoftrClassPara"];
            string SofttClassPara = context.Request.Form["SofttClassPara"];
            string SoftyClassPara = context.Request.Form["SoftyClassPara"];
            string SoftuClassPara = context.Request.Form["SoftuClassPara"];


            // All eleven posted strings overwrite their columns, so an omitted field is assigned
            // null rather than left as stored.
            Configfor Configfordf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam() { ParamName = "@WebId", ParamValue = pid } });
            Configfordf.WebId = pid;
            Configfordf.WebGameClassPara = GameClassPara;
            Configfordf.WebAppClassPara = AppClassPara;
            Configfordf.WebSensitivePara = SensitivePara;
            Configfordf.WebSoftClassPara = SoftClassPara;
            Configfordf.WebSoftaClassPara = SoftaClassPara;
            Configfordf.WebSoftwClassPara = SoftwClassPara;
            Configfordf.WebSofteClassPara = SofteClassPara;
            Configfordf.WebSoftrClassPara = SoftrClassPara;
            Configfordf.WebSofttClassPara = SofttClassPara;
            Configfordf.WebSoftyClassPara = SoftyClassPara;
            Configfordf.WebSoftuClassPara = SoftuClassPara;
            ConfigDal.m_WebConfigDal.Update(Configfordf);
            rm.Success = true;

            return jss.Serialize(rm);
        }

        //添加语言类型
        public string LangAddAjax()
        {
            string langname = context.Request.Form["lang_name"];
            List<dbParam> listPm3 =new List<dbParam>()
            {
                 new dbParam(){ParamName="@lang_name",ParamValue=langname}
            };
            // Looks for a language with exactly the posted name; a match stops the add, so this
            // path never inserts a second row with the same name.
            Languagefor Languagefordf = LanguageDal.m_LanguageforDal.GetModel("LanguageName=@lang_name", listPm3);
            if (Languagefordf != null)
            {
                // Success is not set on this path, so the client gets the duplicate message with
                // whatever Success value the new ReturnMessage starts with.
                rm.Info = "对不起，该语言名称已存在";
                return jss.Serialize(rm);
            }
            else
            {
                Languagefor Languagefordf1 = new Languagefor();

                Languagefordf1.LanguageName = langname;
                // Stamped with server local time; LangListAjax orders on this column.
                Languagefordf1.LanguageTime = System.DateTime.Now;
                LanguageDal.m_LanguageforDal.Add(Languagefordf1);
                rm.Success = true;
                rm.Info = "添加成功";
                return jss.Serialize(rm);
            }
        }

        //获取语言列表
        public string LangListAjax()
        {
            // Fetches page 1 with up to 1000 languages and serializes the model list directly as a
            // JSON array, not wrapped in dic with a count like the other lists.
            List<Languagefor> listD = LanguageDal.m_LanguageforDal.GetList("1=1", 1000, 1, false, "LanguageId,LanguageName,LanguageTime", "LanguageTime");
            return jss.Serialize(listD);
        }

        //删除语言类型
        public string langdelAjax()
        {
            // The posted id is bound as is to LanguageId; the ok or error reply follows the same
            // rule as the other deletes.
            string id = context.Request.Form["id"];
            List<dbParam> listPm_1 = new List<dbParam>()
             {
                 new dbParam(){ParamName="@LanguageId",ParamValue=id}
             };
            int intSql = LanguageDal.m_LanguageforDal.Delete("LanguageId=@LanguageId", listPm_1);
            if (intSql > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }


        //修改语言
        public string LangEditAjax()
        {
            // The id must be posted and numeric; the new name is stored without the duplicate
            // check LangAddAjax makes.
            int ids = Convert.ToInt32(context.Request.Form["lang_edit_id"].ToString());
            string lang_edit_name = context.Request.Form["lang_edit_name"];

            Languagefor Languagefordf = LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<dbParam>() { new dbParam() { ParamName = "@LanguageId", ParamValue = ids } });
            Languagefordf.LanguageId = ids;
            Languagefordf.LanguageName = lang_edit_name;
            LanguageDal.m_LanguageforDal.Update(Languagefordf);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }


        //修改轮播图
        public string LunBoeditAjax()
        {
            // All four fields go through ToString and so must be posted; img carries the value
            // stored in RotationPic.
            int lunboid = Convert.ToInt32(context.Request.Form["lunboid"].ToString());
            string LunEditName = context.Request.Form["LunEditName"].ToString();
            string LunPic = context.Request.Form["img"].ToString();
            string LunLink = context.Request.Form["LunEditLink"].ToString();
            // Unlike LunBoAjax, this keeps the stored RotationTime, since only name, picture and
            // link are set.
            Rotationfor Rotationfordf = RotationDal.m_RotationforDal.GetModel("RotationId=@RotationId", new List<dbParam>() { new dbParam() { ParamName = "@RotationId", ParamValue = lunboid } });
            Rotationfordf.RotationId = lunboid;
            Rotationfordf.RotationName = LunEditName;
            Rotationfordf.RotationPic = LunPic;
            Rotationfordf.RotationLink = LunLink;
            RotationDal.m_RotationforDal.Update(Rotationfordf);
            rm.Success = true;
            return jss.Serialize(rm);
        }


        //运营记录列表
        public string RecordlistAjax()
        {
            StringBuilder sbAdd = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            int pagecount = AdminRecordforDal.m_AdminRecordforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", pagecount);

            // Same paging as the other lists, ordered on RecordTime, asking only for the four
            // columns the template uses.
            List<AdminRecordfor> listD = AdminRecordforDal.m_AdminRecordforDal.GetList("1=1", pagesize, pageindex, true, "RecordId,RecordText,RecordIP,RecordTime", "RecordTime", listPm);
            foreach (AdminRecordfor reDF in listD)
            {
                // The IP is URL-encoded for the search query and then HTML-encoded for the
                // attribute; for example ::1 becomes %3a%3a1 in the link while the visible text
                // stays ::1. RecordTime is inserted without encoding.
                sbAdd.Append(string.Format(
                    @"<ul class=""qjlist2"">
            <li class=""l4"">{0}</li>
            <li class=""l2"" style=""text-align:center;""><font color=""red"">{1}</font></li>
            <li class=""l3"">{2}</li>
            <li class=""l5""><a href=""https://www.baidu.com/s?wd={4}"" target=""_blank"">{3}</a></li>


           </ul>",

                    reDF.RecordId,
                    HttpUtility.HtmlEncode(reDF.RecordText),
                    reDF.RecordTime,
                    HttpUtility.HtmlEncode(reDF.RecordIP),
                    HttpUtility.HtmlEncode(HttpUtility.UrlEncode(reDF.RecordIP))

                    ));
            }
            dic.Add("pagelist", sbAdd.ToString());
            return jss.Serialize(dic);
        }


        //资源反馈
        public string FeedAjax()
        {
            StringBuilder sbAdd = new StringBuilder();
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            int pagecount = FeedforDal.m_FeedforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", pagecount);

            // This GetList call passes no parameter list, unlike the other paged queries, while
            // GetCount above still receives listPm.
            List<Feedfor> listFeed = FeedforDal.m_FeedforDal.GetList("1=1", pagesize, pageindex, true, "FeedId,DataId,FeedCtt,FeedIP,FeedTime", "FeedTime");
            foreach (Feedfor headDF in listFeed)
            {
                // {1} comes from a separate lookup of the linked data item, one extra query per
                // feedback row; when none exists the ?? fallback supplies an empty Datafor, so the
                // cell renders blank instead of throwing. DataId also builds the edit link.
                sbAdd.Append(string.Format(
                    @"<ul class=""newslists"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2"">{2}</li><li class=""l5""><a href=""https://www.baidu.com/s?wd={6}"" target=""_blank"">{3}</a></li><li class=""l4"">{4}</li><li class=""16""><a href=""Admin_DataEdit.aspx?Datasid={5}"">&emsp;&emsp;<font color=""red"">去处理</font></a></li>
                 </ul>"
                      ,
                      headDF.FeedId,
                        HttpUtility.HtmlEncode((DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam>() { new dbParam() { ParamName = "@DataId", ParamValue = headDF.DataId } }) ?? new Datafor()).DataSimple),
                        HttpUtility.HtmlEncode(headDF.FeedCtt),
                        HttpUtility.HtmlEncode(headDF.FeedIP),
                       headDF.FeedTime.ToString(),
                       headDF.DataId,
                       HttpUtility.HtmlEncode(HttpUtility.UrlEncode(headDF.FeedIP))

                       ));
            }
            dic.Add("pagelist", sbAdd.ToString());
            return jss.Serialize(dic);
        }
        //删除反馈
        public string FeeddelAjax()
        {
            // Deletes by feed_del_id; the reply is ok only when at least one row was removed.
            string id = context.Request.Form["feed_del_id"];
            List<dbParam> listPm_1 = new List<dbParam>()
             {
                 new dbParam(){ParamName="@FeedId",ParamValue=id}
             };
            int intSql = FeedforDal.m_FeedforDal.Delete("FeedId=@FeedId", listPm_1);
            if (intSql > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }
        //轮播
        public string LunBoAjax()
        {
            // Builds a new carousel entry stamped with the current time; only Success is set in
            // the reply.
            string LunName = context.Request["LunName"].ToString();
            string LunPic = context.Request["img"].ToString();
            string LunLink = context.Request["LunLink"].ToString();
            Rotationfor Rotationfordf = new Rotationfor();
            Rotationfordf.RotationName = LunName;
            Rotationfordf.RotationPic = LunPic;
            Rotationfordf.RotationLink = LunLink;
            Rotationfordf.RotationTime = DateTime.Now;
            RotationDal.m_RotationforDal.Add(Rotationfordf);
            rm.Success = true;
            return jss.Serialize(rm);
        }
        //删除轮播图
        public string bodelAjax()
        {
            // The posted id is bound to RotationId, with the same ok or error convention as the
            // other deletes.
            string id = context.Request.Form["id"];
            List<dbParam> listPm_1 = new List<dbParam>()
             {
                 new dbParam(){ParamName="@RotationId",ParamValue=id}
             };
            int intSql = RotationDal.m_RotationforDal.Delete("RotationId=@RotationId", listPm_1);
            if (intSql > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }



        /// <summary>
        /// Returning false tells ASP.NET to create a new handler for each request, which the
        /// per-instance dic and rm fields depend on.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
