/*
 * Serves the data-center admin back end as one AJAX endpoint. ProcessRequest reads the posted
 * "type" field, calls one method, and writes that method's text to the response. The category,
 * add, edit and delete methods read form fields and call the DataforDal, DataCategoryforDal,
 * CommentDal and ConfigDal singletons with parameterised conditions. They reply with a serialized
 * ReturnMessage or a bare "ok"/"error". The list and search methods page through records, build
 * HTML rows with string.Format, and reply with a JSON object holding a row total and that HTML.
 * State lives in instance fields filled during one request, and IsReusable keeps an instance to a
 * single request.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using com.Model.Base;
using System.Data.Sql;
using com.DAL.Base;
using dal.noodles;
using Model.noodles;
using System.Web.Configuration;
using com.Utility;
using System.Text;
namespace noodles.ajax
{
    /// <summary>
    /// 数据中心后台管理
    /// </summary>
    public class Admin_DateBase : System.Web.IHttpHandler
    {
        /// <summary>
        /// Set at the start of ProcessRequest, and every handler method reads the form through it,
        /// so calling a handler directly before ProcessRequest would dereference null.
        /// </summary>
        private System.Web.HttpContext context = null;
        private string sResult = "";
        /// <summary>
        /// Turns rm or dic into the JSON text that most methods return.
        /// </summary>
        private JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// Collects the "pagecount" and "pagelist" entries of the list and search replies. It is
        /// filled with Add, so it must be empty when a method starts, which holds because an
        /// instance is never reused.
        /// </summary>
        private Dictionary<string, object> dic = new Dictionary<string, object>();
        /// <summary>
        /// Holds the chosen method's reply. It stays an empty string when "type" matches no case,
        /// so such a request gets an empty body.
        /// </summary>
        private string sAdd = "";
        /// <summary>
        /// Shared reply object: methods set Success and Info on it and serialize it. Paths that set
        /// only Info leave Success at the value a new ReturnMessage starts with.
        /// </summary>
        private ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Only DatalistAjax, DataHaveAjax and PinLunAjax read this field. Methods that need
        /// parameters declare their own local listPm, which hides it, and nothing in this class
        /// assigns it, so it is null wherever it is passed.
        /// </summary>
        private List<dbParam> listPm = null;
		/// <summary>
		/// Dispatches on the posted "type" value, read from Form and not the query string. It
		/// writes whatever string the chosen method returns, JSON or plain text, without setting a
		/// content type.
		/// </summary>
		public void ProcessRequest(System.Web.HttpContext context)
        {
            // Stored before the switch because every handler reads the request through this field
            // rather than through a parameter.
            this.context = context;
            // A switch on a string compares exactly, so "Del" or " 1" matches no case and the
            // reply is empty.
            switch (context.Request.Form["type"])
            {
                case "1":
                    sAdd = DataCateNameAjax();
                    break;
                case "3":
                    sAdd = DataxcateAjax();
                    break;
                case "6":
                    sAdd = DataAddAjax();
                    break;
                case "7":
                    sAdd = DatalistAjax();   //列表
                    break;
                // Unlike the numeric types, the delete actions reply with the bare strings "ok" or
                // "error" rather than JSON, so the client has to test the text itself.
                case "del":
                    sAdd = DelDataAjax();   //删除
                    break;
                case "8":
                    sAdd = DataeditAjax(); //编辑
                    break;
                case "10":
                    sAdd = DataQueryIDAjax();  //ID查询
                    break;
                case "11":
                    sAdd = DataQueryNameAjax();  //名称查询
                    break;
                case "dels":
                    sAdd = DelDatacataAjax();   //删除分类
                    break;
                case "12":
                    sAdd = Datacatatypeedit();   //编辑分类
                    break;
                case "havelists":
                    sAdd = DataHaveAjax();   //有图列表
                    break;
                case "PinLun":
                    sAdd = PinLunAjax();   //评论
                    break;
                case "Comment":
                    sAdd = CommentAjax();   //评论编辑
                    break;
                case "CommDel":
                    sAdd = CommDelAjax();   //评论删除
                    break;
            }
            context.Response.Write(sAdd);
        }
        /// <summary>
        /// 数据中心名称分类
        /// </summary>
        public string DataCateNameAjax()
        {
            string cName = context.Request.Form["DataAddName"];
            List<dbParam> listPm = new List<dbParam>
           {
                new dbParam(){ParamName="@DataAddName",ParamValue=cName},                 
           };
            DataCategoryfor model = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateName=@DataAddName", listPm);
            // On a duplicate name only Info is set, so the reply carries the message with Success
            // unchanged from its initial value.
            if (model != null)
            {
                rm.Info = "对不起，该分类已存在";                 
                return jss.Serialize(rm);
            }
            else
            {
                DataCategoryfor models = new DataCategoryfor();
                models.DataCateName = cName;
                // DataCateTime records the server's local time at creation.
                models.DataCateTime = DateTime.Now;
                DataCategoryforDal.m_DataCategoryfor.Add(models);
                rm.Success = true;
                rm.Info = "提交成功";
                return jss.Serialize(rm);
            }

        }
        /// <summary>
        /// 数据中心二级分类
        /// </summary>
        public string DataxcateAjax()
        {
            // ToString() on a missing field throws NullReferenceException, and non-numeric text
            // makes Convert.ToInt32 throw FormatException. Either way ProcessRequest never reaches
            // its write.
            int DataCateEid = Convert.ToInt32(context.Request.Form["Dataxcateid"].ToString());
            string cName = context.Request.Form["Dataxcate"];
            List<dbParam> listPm = new List<dbParam>
           {
                new dbParam(){ParamName="@Dataxcate",ParamValue=cName},                 
           };
            DataCategoryfor model = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateName=@Dataxcate", listPm);
            if (model != null)
            {
                rm.Info = "对不起，该分类已存在";
                return jss.Serialize(rm);
            }
            else
            {
                DataCategoryfor models = new DataCategoryfor();
                models.DataCateName = cName;
                models.DataCateEid = DataCateEid;
                models.DataCateTime = DateTime.Now;
                DataCategoryforDal.m_DataCategoryfor.Add(models);
                rm.Success = true;
                rm.Info = "提交成功";
                return jss.Serialize(rm);
            }

        }
        /// <summary>
        /// 数据列表
        /// </summary>
        public string DatalistAjax()
        {
            StringBuilder sbL = new StringBuilder();
            // Convert.ToInt32 on a missing field returns 0 instead of throwing, so absent paging
            // fields reach GetList as 0.
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]); // 页大小
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]); // 页码
            // The condition has no parameters, and the null listPm field is what gets passed.
            int count = DataforDal.m_DataforDal.GetCount("DataStatus=1", listPm);
            dic.Add("pagecount", count);  //总条数
            // Only the listed columns are requested. The row template uses DataId, DataName and
            // DatasTime from them.
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataStatus=1", pageSize, pageIndex, true, "DataId,DataName,DataStatus,DatasTime", "DatasTime", listPm);
            foreach (Datafor model in list)
            {

                // Every row comes from the DataStatus=1 condition, so this test passes for each
                // returned record and the status cell is the fixed approved label.
                if (model.DataStatus == 1)
                {
                    // {0} fills both the id cell and the Datasid value of the edit link. {3} is
                    // the record time, formatted by DateTime.ToString with the server's current
                    // culture.
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
            }
            dic.Add("pagelist", sbL.ToString());  //列表内容
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 有图显示
        /// </summary>
        public string DataHaveAjax()
        {
            StringBuilder sbL = new StringBuilder();
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]); // 页大小
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]); // 页码
            int count = DataforDal.m_DataforDal.GetCount("DataHave=1 and DataStatus=1", listPm);
            dic.Add("pagecount", count);  //总条数
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataHave=1 and DataStatus=1", pageSize, pageIndex, true, "DataId,DataName,DataStatus,DatasTime,DataHave", "DatasTime", listPm);
            foreach (Datafor model in list)
            {
                if (model.DataStatus == 1)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
            }
            dic.Add("pagelist", sbL.ToString());  //列表内容
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 数据添加
        /// </summary>
        public string DataAddAjax()
        {
            string Name= context.Request.Form["data_name"];
            string Simple= context.Request.Form["data_simple"];
            int DataCate = Convert.ToInt32(context.Request.Form["data_cate"].ToString());
            int Have = Convert.ToInt32(context.Request.Form["data_have"].ToString());
            string Big= context.Request.Form["data_size"];
            string DataImg= context.Request.Form["Url_pic"];
            int Lang = Convert.ToInt32(context.Request.Form["data_age"].ToString());
            int Power = Convert.ToInt32(context.Request.Form["data_grant"].ToString());
            int Grade = Convert.ToInt32(context.Request.Form["data_grade"].ToString());
            // Sus and Notes use the general Request indexer, which also searches the query string,
            // cookies and server variables, not only the form.
            string Sus= context.Request["data_port"];
            string Notes= context.Request["data_mark"];
            int Mood = Convert.ToInt32(context.Request.Form["data_popu"].ToString());
            int Jifen = Convert.ToInt32(context.Request.Form["data_jifen"].ToString());
            int DataDowns = Convert.ToInt32(context.Request.Form["data_down"].ToString());
            int Dianz = Convert.ToInt32(context.Request.Form["data_dianz"].ToString());
            int Negative = Convert.ToInt32(context.Request.Form["data_negative"].ToString());
            int Top = Convert.ToInt32(context.Request.Form["data_top"].ToString());
            int Tone = Convert.ToInt32(context.Request.Form["data_tone"].ToString());
            int DataRtionSh = Convert.ToInt32(context.Request.Form["data_rotion"].ToString());
            string DataRtionPic= context.Request.Form["pic"];

            string LinkNameA= context.Request.Form["data_name1"];
            string LinkA= context.Request.Form["data_down1"];
            string LinkNameB= context.Request.Form["data_name2"];
            string LinkB= context.Request.Form["data_down2"];
            string LinkNameC= context.Request.Form["data_name3"];
            string LinkC= context.Request.Form["data_down3"];
            string LinkNameD= context.Request.Form["data_name4"];
            string LinkD= context.Request.Form["data_down4"];

            string Ctt= context.Request.Form["text"];
            // Content is rejected when FilterHTML returns an empty string for it, so text the
            // filter reduces to nothing counts as empty. Only Info is set on this path.
            if (CRegex.FilterHTML(Ctt) == "")
            {
                rm.Info = "内容不能为空";
                return jss.Serialize(rm);
            }
            Datafor model = new Datafor();
            model.DataName = Name;
            model.DataSimple = Simple;
            model.DataCateId = DataCate;
            model.DataImg = DataImg;
            model.DataBig = Big;
            model.DataLang = Lang;
            model.DataPower = Power;
            model.DataGrade = Grade;   
            model.DataSus = Sus;   
            model.DataNotes = Notes;     
            model.DataMood = Mood;      
            model.DataJifen = Jifen;
            model.DataDowns = DataDowns;
            // DataHave=1 is what makes the record appear in DataHaveAjax.
            model.DataHave = Have;
            model.DataRtionPic = DataRtionPic;     
            model.DataRtionSh = DataRtionSh;
            model.DataTop = Top;
            model.DataTone = Tone;
            model.DataZan = Dianz;
            model.DataNegative = Negative;

            model.DataLinkNameA = LinkNameA;
            model.DataLinkA = LinkA;
            model.DataLinkNameB = LinkNameB;
            model.DataLinkB = LinkB;
            model.DataLinkNameC = LinkNameC;
            model.DataLinkC = LinkC;
            model.DataLinkNameD = LinkNameD;
            model.DataLinkD = LinkD;

            model.DataCtt = Ctt;
            // Status 1 is the value DatalistAjax and DataHaveAjax filter on, and the one the
            // search lists show as a visible approved row, so a new record is listed at once.
            model.DataStatus = 1;
            // DatasTime is set only when a record is created. DataeditAjax leaves it as stored,
            // and the lists order by it.
            model.DatasTime = DateTime.Now;
            DataforDal.m_DataforDal.Add(model);
            rm.Success = true;
            rm.Info = "添加成功";
            return jss.Serialize(rm);
        }
        /// <summary>
        /// 评论编辑
        /// </summary>
        public string CommentAjax()
        {
           int id= Convert.ToInt32(context.Request.Form["comsid"].ToString());
            string text = context.Request.Form["text"];
            string con = context.Request.Form["con"];

            // The config row is read on every call. This class keeps no cached copy.
            Configfor ModelConfig = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam> { new dbParam { ParamName = "@WebId", ParamValue = 1 } });
            Commentfor model = CommentDal.m_CommentforDal.GetModel("CommentId=@CommentId", new List<dbParam> { new dbParam { ParamName = "@CommentId", ParamValue = id } });
            model.CommentId = id;
            if (ModelConfig.WebDataComStatus == 1)
            {
                // Parsed inside the branch, so the field has to be present only when the config
                // switch is on.
                int com = Convert.ToInt32(context.Request.Form["commenteditstatus"].ToString());
                model.CommentStatus = com;
            }
            model.CommentText = text;
            model.CommentTitle = con;
            // Info is not set on this path, so the reply carries only Success=true.
            CommentDal.m_CommentforDal.Update(model);
            rm.Success = true;
            return jss.Serialize(rm);
            
        }
        /// <summary>
        /// 数据修改
        /// </summary>
        public string DataeditAjax()
        {
            int id= Convert.ToInt32(context.Request.Form["id"]);
            int DataId = Convert.ToInt32(context.Request.Form["data_edit_id"].ToString());
            string DataName= context.Request.Form["data_Edit_name"];
            string DataSimple= context.Request.Form["data_edit_simple"];
            int DataCate = Convert.ToInt32(context.Request.Form["data_edit_cate"].ToString());
            int Have = Convert.ToInt32(context.Request.Form["data_edit_have"].ToString());
            string Big= context.Request.Form["data_edit_size"];
            int Lang = Convert.ToInt32(context.Request.Form["data_edit_age"].ToString());
            int Power = Convert.ToInt32(context.Request.Form["data_edit_grant"].ToString());
            int Grade = Convert.ToInt32(context.Request.Form["data_edit_grade"].ToString());
            string Sus= context.Request["data_edit_port"];
            string Notes= context.Request["data_edit_mark"];
            // Jujue, like Sus, Notes and Url_pic here, comes from the general Request indexer
            // rather than Form.
            string Jujue= context.Request["data_edit_ju"];
            string DataImg= context.Request["Url_pic"];
            int Mood = Convert.ToInt32(context.Request.Form["data_edit_popu"].ToString());
            int Jifen = Convert.ToInt32(context.Request.Form["data_edit_jifen"].ToString());
            int DataDown = Convert.ToInt32(context.Request.Form["data_edit_down"].ToString());
            int Dianz = Convert.ToInt32(context.Request.Form["data_edit_dianz"].ToString());
            int Negative = Convert.ToInt32(context.Request.Form["data_edit_negative"].ToString());
            // Any integer is stored as the status. The search lists render rows only for 0, 1 and
            // 2, and the plain lists only for 1.
            int Status = Convert.ToInt32(context.Request.Form["data_edit_status"].ToString());
            int Top = Convert.ToInt32(context.Request.Form["data_edit_top"].ToString());
            int Tone = Convert.ToInt32(context.Request.Form["data_edit_tone"].ToString());
            int DataRtionSh = Convert.ToInt32(context.Request.Form["data_edit_rotion"].ToString());
            string DataRtionPic = context.Request.Form["pic"].ToString();

            string DataMain= context.Request.Form["pvc"];
            string DataMainA = context.Request.Form["ppc"];
            string LinkNameA = context.Request.Form["data_edit_name1"];
            string LinkA = context.Request.Form["data_edit_down1"];
            string LinkNameB = context.Request.Form["data_edit_name2"];
            string LinkB = context.Request.Form["data_edit_down2"];
            string LinkNameC = context.Request.Form["data_edit_name3"];
            string LinkC = context.Request.Form["data_edit_down3"];
            string LinkNameD = context.Request.Form["data_edit_name4"];
            string LinkD = context.Request.Form["data_edit_down4"];
            string Ctt = context.Request.Form["text"];
            if (CRegex.FilterHTML(Ctt) == "")
            {
                rm.Info = "内容不能为空";
                return jss.Serialize(rm);
            }
            // The record is fetched after validation, so a request with empty content makes no
            // database call.
            Datafor model = DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam> { new dbParam { ParamName = "@DataId", ParamValue = DataId } });
            // Writes back the same id the record was loaded by, keeping the key Update uses
            // consistent with the loaded row.
            model.DataId = DataId;
            model.DataName = DataName;
            model.DataSimple = DataSimple;
            model.DataCateId = DataCate;
            model.DataImg = DataImg;
            model.DataImgMain = DataMain;
            model.DataImgMainA = DataMainA;
            model.DataBig = Big;
            model.DataLang = Lang;
            model.DataPower = Power;
            model.DataGrade =Grade;
            model.DataHave = Have;
            model.DataJujue = Jujue;
            model.DataSus = Sus;
            model.DataNotes = Notes;
            model.DataMood = Mood;
            model.DataJifen = Jifen;
            model.DataDowns = DataDown;
            model.DataNegative = Negative;
            model.DataZan = Dianz;
            // Changing the status here moves the record into or out of DatalistAjax and
            // DataHaveAjax, which show status 1 only.
            model.DataStatus = Status;
            model.DataTop = Top;
            model.DataTone = Tone;
            model.DataRtionSh = DataRtionSh;
            model.DataRtionPic = DataRtionPic;

            model.DataLinkNameA = LinkNameA;
            model.DataLinkA = LinkA;
            model.DataLinkNameB = LinkNameB;
            model.DataLinkB = LinkB;
            model.DataLinkNameC = LinkNameC;
            model.DataLinkC = LinkC;
            model.DataLinkNameD = LinkNameD;
            model.DataLinkD = LinkD;
            model.DataCtt = Ctt;
            DataforDal.m_DataforDal.Update(model);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }
        /// <summary>
        ///删除数据
        /// </summary>
        public string DelDataAjax()
        {
            // The posted id is bound as a string, without being parsed here.
            string Id = context.Request.Form["datadelid"];
            List<dbParam> listPm = new List<dbParam>
             {
                       new dbParam{ParamName="@DataId",ParamValue=Id}
             };
            if (DataforDal.m_DataforDal.Delete("DataId=@DataId", listPm) > 0)
            {
                return "ok";

            }
            else
            {

                return "error";

            }
        }
        /// <summary>
        /// 修改分类
        /// </summary>
        /// <returns></returns>
        public string Datacatatypeedit()
        {
            int DataCateId = Convert.ToInt32(context.Request.Form["dataxcateid"].ToString());
            string DataCateName = context.Request.Form["dataxcateedit"];
            DataCategoryfor model = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam> { new dbParam { ParamName = "@DataCateId", ParamValue = DataCateId } });
            model.DataCateId = DataCateId;
            model.DataCateName = DataCateName;
            DataCategoryforDal.m_DataCategoryfor.Update(model);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }
        /// <summary>
        /// 分类删除
        /// </summary>
        public string DelDatacataAjax()
        {
            string DataCateId = context.Request.Form["id"];
            List<dbParam> listPm = new List<dbParam>
             {
                       new dbParam{ParamName="@DataCateId",ParamValue=DataCateId}
             };
            int count = DataforDal.m_DataforDal.GetCount("DataCateId=@DataCateId and DataCateId=@DataCateId ", listPm);
            // For example, three records in the category give count 3 and block the delete, while
            // count 0 lets it proceed.
            if (count > 0)
            {
                rm.Success = false;
            }
            else
            {
                DataCategoryforDal.m_DataCategoryfor.Delete("DataCateId=@DataCateId", listPm);
                rm.Success = true;

            }
            return jss.Serialize(rm);
        }
        /// <summary>
        /// 查询编号
        /// </summary>
        public string DataQueryIDAjax()
        {          
            StringBuilder sbL = new StringBuilder();    
            // Parsing first means only integer text gets through, since other text throws
            // FormatException. A missing field gives 0, which searches "%0%".
            int DataId = Convert.ToInt32(context.Request.Form["dataid"]);//查询
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]); // 页大小
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]); // 页码
            List<dbParam> listPm = new List<dbParam>
                    {
                      new dbParam{ParamName="@DataId",ParamValue="%"+DataId+"%"}
              };
            int count = DataforDal.m_DataforDal.GetCount("DataId like @DataId", listPm);
            dic.Add("pagecount", count);  //总条数
            // Passes false for the flag that the plain lists pass as true.
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataId like @DataId", pageSize, pageIndex, false, "DataId,DataName,DataStatus,DatasTime", "DatasTime", listPm);
            foreach (Datafor model in list)
            {

                // A status other than 0, 1 or 2 matches none of the three branches, so that record
                // produces no row but still counts in pagecount.
                if (model.DataStatus == 0)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"" style=""display:none;"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">等待审核</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
                if (model.DataStatus == 1)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
                if (model.DataStatus == 2)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"" style=""display:none;"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">审核不通过</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
            }
            dic.Add("pagelist", sbL.ToString());  //列表内容
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 查询名称
        /// </summary>
        public string DataQueryNameAjax()
        {
            StringBuilder sbL = new StringBuilder();
            string DataName = context.Request.Form["dataname"];  //查询
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]); // 页大小
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]); // 页码
            List<dbParam> listPm = new List<dbParam>
                    {
                      new dbParam{ParamName="@DataName",ParamValue="%"+DataName+"%"}
              };
            int count = DataforDal.m_DataforDal.GetCount("DataName like @DataName", listPm);
            dic.Add("pagecount", count);  //总条数
            List<Datafor> list = DataforDal.m_DataforDal.GetList("DataName like @DataName", pageSize, pageIndex, false, "DataId,DataName,DataStatus,DatasTime", "DatasTime", listPm);
            foreach (Datafor model in list)
            {

                if (model.DataStatus == 0)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"" style=""display:none;"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">等待审核</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
                if (model.DataStatus == 1)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
                if (model.DataStatus == 2)
                {
                    sbL.Append(string.Format(
                @"<ul class=""renwulist"" style=""display:none;"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3""><font color=""red"">审核不通过</font></li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", model.DataId, model.DataName, model.DataStatus, model.DatasTime.ToString()));
                }
            }
            dic.Add("pagelist", sbL.ToString());  //列表内容
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 评论列表
        /// </summary>
        public string PinLunAjax()
        {
            StringBuilder sbL = new StringBuilder();
            int pageSize = Convert.ToInt32(context.Request.Form["pagesize"]); // 页大小
            int pageIndex = Convert.ToInt32(context.Request.Form["pageindex"]); // 页码
            int count = CommentDal.m_CommentforDal.GetCount("1=1", listPm);
            dic.Add("pagecount", count);  //总条数
            List<Commentfor> list = CommentDal.m_CommentforDal.GetList("1=1", pageSize, pageIndex, true, "CommentId,DataId,CommentTitle,CommentIP,CommentTime,CommentStatus", "CommentTime", listPm);
            foreach (Commentfor model in list)
            {
                if (model.CommentStatus == 0)
                {
                    // Title, IP and DataSimple are HTML-encoded before insertion. The IP appears
                    // twice: HTML-encoded as link text {3}, and URL-encoded then attribute-encoded
                    // as {5}, the query of an external search link. {0} is both the shown id and
                    // the argument of the CommDel script call. A missing data record falls back to
                    // a new Datafor instead of throwing.
                    sbL.Append(string.Format(
                @"<ul class=""commentlist"">
            <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">等待审核</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={5}"" target=""_blank"">{3}</a></li>
                   <li class=""l4"">{4}</li>
                   <li class=""l6""><a href=""Admin_DataCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""CommDel({0})"">删除</button></li>
                   </ul>", model.CommentId, System.Web.HttpUtility.HtmlEncode((DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam> { new dbParam { ParamName = "@DataId", ParamValue = model.DataId } }) ?? new Datafor()).DataSimple), System.Web.HttpUtility.HtmlEncode(model.CommentTitle), System.Web.HttpUtility.HtmlEncode(model.CommentIP), model.CommentTime, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.UrlEncode(model.CommentIP))));
                }
                // Same row as the pending case, apart from the approved label.
                if (model.CommentStatus == 1)
                {
                    sbL.Append(string.Format(
                @"<ul class=""commentlist"">
            <li class=""l5"">{0}</li>
                   <li class=""l4"">{1}</li>
                   <li class=""l2"">{2}</li>
                   <li class=""l5"">审核通过</a></li>
                   <li class=""l5""><a href=""https://www.baidu.com/s?wd={5}"" target=""_blank"">{3}</a></li>
                   <li class=""l4"">{4}</li>
                   <li class=""l6""><a href=""Admin_DataCommentEdit.aspx?Commentid={0}"">回复</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: 5px;"" onclick=""CommDel({0})"">删除</button></li>
                   </ul>", model.CommentId, System.Web.HttpUtility.HtmlEncode((DataforDal.m_DataforDal.GetModel("DataId=@DataId", new List<dbParam> { new dbParam { ParamName = "@DataId", ParamValue = model.DataId } }) ?? new Datafor()).DataSimple), System.Web.HttpUtility.HtmlEncode(model.CommentTitle), System.Web.HttpUtility.HtmlEncode(model.CommentIP), model.CommentTime, System.Web.HttpUtility.HtmlAttributeEncode(System.Web.HttpUtility.UrlEncode(model.CommentIP))));
                }
            }
            dic.Add("pagelist", sbL.ToString());  //列表内容
            return jss.Serialize(dic);
        }
        /// <summary>
        /// 评论删除
        /// </summary>
        public string CommDelAjax()
        {
            string CommentId = context.Request.Form["id"];
            List<dbParam> listPm = new List<dbParam>
             {
                       new dbParam{ParamName="@CommentId",ParamValue=CommentId}
             };
            if (CommentDal.m_CommentforDal.Delete("CommentId=@CommentId", listPm) > 0)
            {
                return "ok";

            }
            else
            {

                return "error";

            }
        }
        /// <summary>
        /// False makes ASP.NET build a new handler for each request, which the instance fields rely
        /// on. dic is filled with Add, so a reused instance would throw ArgumentException on a
        /// second "pagecount", and rm would carry the previous request's Success and Info.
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
