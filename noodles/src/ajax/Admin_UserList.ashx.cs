/*
 * Serves the admin user pages' AJAX calls by dispatching on the posted type field and writing the
 * chosen action's string as the whole response. Listing actions count and page users, or one
 * user's IP records, through the data layer. They return JSON holding the count and a block of
 * prebuilt HTML rows. Update and message actions return a serialized ReturnMessage, and delete
 * returns plain ok or error. The actions share the handler's context, dictionary and ReturnMessage
 * fields, which hold one request's state because the handler is not reused.
 */
using com.DAL.Base;
using com.Utility;
using dal.noodles;
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.SessionState;
using System.Web.Script.Serialization;

namespace noodles.ajax
{
    /// <summary>
    /// Admin_UserList 的摘要说明
    /// </summary>
    public class Admin_UserList : IHttpHandler
    {
        JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// Collects the JSON reply for the list actions. Each list action adds pagecount and
        /// pagelist once, and a request runs only one action, so the keys cannot collide.
        /// </summary>
        Dictionary<string, object> dic = new Dictionary<string, object>();

        HttpContext context = null;
        string sQuery = "";
        com.Model.Base.ReturnMessage rm = new com.Model.Base.ReturnMessage();

        /// <summary>
        /// Left null and passed as the parameter list for filters that have no placeholders, such
        /// as 1=1 and UserStatus=0.
        /// </summary>
        List<dbParam> listPm = null;

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // An absent or unknown type matches no case, so sQuery stays empty and the response
            // body is empty.
            switch (context.Request.Form["type"])
            {
                case "1":
                    sQuery = QueryMailAjax();
                    break;
                case "del":
                    sQuery = DelQueryAjax();
                    break;
                case "2":
                    sQuery = QueryIDAjax();
                    break;
                case "3":
                    sQuery = QueryNameAjax();
                    break;
                case "4":
                    sQuery = UserlistAjax();
                    break;
                case "Person":
                    sQuery = PersonAjax();
                    break;
                case "Prise":
                    sQuery = PriseAjax();
                    break;
                case "Mess":
                    sQuery = MessAjax();
                    break;
                case "Verify":
                    sQuery = VerifyAjax();
                    break;
                case "Record":
                    sQuery = RecordAjax();
                    break;
            }
            // Every branch returns a string, so the response is written once, here.
            context.Response.Write(sQuery);
        }
        /// <summary>
        /// Deletes by the posted userdelid and reports ok only when the data layer returns a
        /// positive affected count.
        /// </summary>
        public string DelQueryAjax()
        {
            string UserId = context.Request.Form["userdelid"];
            List<dbParam> parms = new List<dbParam>{
                    new dbParam{ParamName="@UserID",ParamValue=UserId}};
            int num = UserforDal.m_UserforDal.Delete("UserId=@UserId", parms);
            if (num > 0)
            {
                return "ok";
            }
            else
            {
                return "error";
            }
        }
        public string QueryIDAjax()
        {
            StringBuilder sb = new StringBuilder();


            // The id is matched as text with wildcards on both sides. For example, QueryID 12
            // becomes %12% and also finds ids such as 112 and 120.
            string UserId = context.Request.Form["QueryID"];
            // A missing pagesize or pageindex converts to 0, and both values are passed to the
            // data layer as given.
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            List<dbParam> parmsd = new List<dbParam>{
                    new dbParam{ParamName="@UserId",ParamValue="%"+UserId+"%"}};
            // The count uses the same filter and parameters as the page query, so pagecount
            // describes the rows being paged.
            int pagecount = UserforDal.m_UserforDal.GetCount("UserId like @UserId", parmsd);

            dic.Add("pagecount", pagecount);

            // Only the columns the row template prints are selected, and the data layer orders the
            // rows on CreatedTime.
            List<Userfor> list = UserforDal.m_UserforDal.GetList("UserId like @UserId", pagesize, pageindex, true, "UserId,UserName,UserQQ,Useremail,UserPhone,UserCard,CreatedTime", "CreatedTime", parmsd);

            foreach (Userfor info in list)
            {
                // Each user becomes one ul row. The int id is emitted as is, while every text
                // column goes through HtmlEncode because the block is inserted into the page as
                // markup. The id also feeds the edit, message and mail links and the delete
                // button's userdel_btn call.
                sb.Append(string.Format(@"<ul class=""userlist"">
                    <li class=""l2"">{0}</li>
                    <li class=""l3"">{1}</li>
             <li class=""l4"">{2}</li><li class=""l5"">{3}</li><li class=""l9"">{4}</li><li class=""l9"">{5}</li><li class=""l7"">{6}</li><li class=""l8""><a href=""Admin_UserEdit.aspx?id={0}"">编辑</a>|<a href=""Admin_UserMess.aspx?id={0}"">站内信</a>|<a href=""Admin_UserMail.aspx?id={0}"">发邮箱</a>|&emsp;<button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""userdel_btn({0})"">删除</button></li>
                </ul>", info.UserId, HttpUtility.HtmlEncode(info.UserName), HttpUtility.HtmlEncode(info.UserPhone), HttpUtility.HtmlEncode(info.UserCard), HttpUtility.HtmlEncode(info.UserQQ), HttpUtility.HtmlEncode(info.Useremail), info.CreatedTime.ToString("yyyy-MM-dd HH:mm:ss")));


            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        public string QueryMailAjax()
        {
            StringBuilder sb = new StringBuilder();


            string QueryMail = context.Request.Form["QueryMail"];
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            List<dbParam> parmsd = new List<dbParam>{
                    new dbParam{ParamName="@Useremail",ParamValue="%"+QueryMail+"%"}};
            int pagecount = UserforDal.m_UserforDal.GetCount("Useremail like @Useremail", parmsd);

            dic.Add("pagecount", pagecount);

            // Same pipeline as QueryIDAjax, but filtered on Useremail with a contains match; for
            // example, QueryMail abc becomes %abc%.
            List<Userfor> list = UserforDal.m_UserforDal.GetList("Useremail like @Useremail", pagesize, pageindex, true, "UserId,UserName,UserQQ,Useremail,UserPhone,UserCard,CreatedTime", "CreatedTime", parmsd);

            foreach (Userfor info in list)
            {
                sb.Append(string.Format(@"<ul class=""userlist"">
                    <li class=""l2"">{0}</li>
                    <li class=""l3"">{1}</li>
             <li class=""l4"">{2}</li><li class=""l5"">{3}</li><li class=""l9"">{4}</li><li class=""l9"">{5}</li><li class=""l7"">{6}</li><li class=""l8""><a href=""Admin_UserEdit.aspx?id={0}"">编辑</a>|<a href=""Admin_UserMess.aspx?id={0}"">站内信</a>|<a href=""Admin_UserMail.aspx?id={0}"">发邮箱</a>|&emsp;<button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""userdel_btn({0})"">删除</button></li>
                </ul>", info.UserId, HttpUtility.HtmlEncode(info.UserName), HttpUtility.HtmlEncode(info.UserPhone), HttpUtility.HtmlEncode(info.UserCard), HttpUtility.HtmlEncode(info.UserQQ), HttpUtility.HtmlEncode(info.Useremail), info.CreatedTime.ToString("yyyy-MM-dd HH:mm:ss")));


            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        public string QueryNameAjax()
        {
            StringBuilder sb = new StringBuilder();


            string QueryName = context.Request.Form["QueryName"];
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            List<dbParam> parmsd = new List<dbParam>{
                    new dbParam{ParamName="@UserName",ParamValue="%"+QueryName+"%"}};
            int pagecount = UserforDal.m_UserforDal.GetCount("UserName like @UserName", parmsd);

            dic.Add("pagecount", pagecount);

            List<Userfor> list = UserforDal.m_UserforDal.GetList("UserName like @UserName", pagesize, pageindex, true, "UserId,UserName,UserQQ,Useremail,UserPhone,UserCard,CreatedTime", "CreatedTime", parmsd);

            foreach (Userfor info in list)
            {
                sb.Append(string.Format(@"<ul class=""userlist"">
                    <li class=""l2"">{0}</li>
                    <li class=""l3"">{1}</li>
             <li class=""l4"">{2}</li><li class=""l5"">{3}</li><li class=""l9"">{4}</li><li class=""l9"">{5}</li><li class=""l7"">{6}</li><li class=""l8""><a href=""Admin_UserEdit.aspx?id={0}"">编辑</a>|<a href=""Admin_UserMess.aspx?id={0}"">站内信</a>|<a href=""Admin_UserMail.aspx?id={0}"">发邮箱</a>|&emsp;<button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""userdel_btn({0})"">删除</button></li>
                </ul>", info.UserId, HttpUtility.HtmlEncode(info.UserName), HttpUtility.HtmlEncode(info.UserPhone), HttpUtility.HtmlEncode(info.UserCard), HttpUtility.HtmlEncode(info.UserQQ), HttpUtility.HtmlEncode(info.Useremail), info.CreatedTime.ToString("yyyy-MM-dd HH:mm:ss")));


            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        public string UserlistAjax()
        {
            StringBuilder sb = new StringBuilder();
            
            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);
            
            // The 1=1 filter selects every user, so this is the unfiltered page, and listPm is
            // null because the filter has no placeholders.
            int pagecount = UserforDal.m_UserforDal.GetCount("1=1", listPm);

            dic.Add("pagecount", pagecount);

            List<Userfor> list = UserforDal.m_UserforDal.GetList("1=1", pagesize, pageindex, true, "UserId,UserName,UserQQ,Useremail,UserPhone,UserCard,CreatedTime", "CreatedTime", listPm);

            foreach (Userfor info in list)
            {
                sb.Append(string.Format(@"<ul class=""userlist"">
                    <li class=""l2"">{0}</li>
                    <li class=""l3"">{1}</li>
             <li class=""l4"">{2}</li><li class=""l5"">{3}</li><li class=""l9"">{4}</li><li class=""l9"">{5}</li><li class=""l7"">{6}</li><li class=""l8""><a href=""Admin_UserEdit.aspx?id={0}"">编辑</a>|<a href=""Admin_UserMess.aspx?id={0}"">站内信</a>|<a href=""Admin_UserMail.aspx?id={0}"">发邮箱</a>|&emsp;<button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""userdel_btn({0})"">删除</button></li>
                </ul>", info.UserId, HttpUtility.HtmlEncode(info.UserName), HttpUtility.HtmlEncode(info.UserPhone), HttpUtility.HtmlEncode(info.UserCard), HttpUtility.HtmlEncode(info.UserQQ), HttpUtility.HtmlEncode(info.Useremail), info.CreatedTime.ToString("yyyy-MM-dd HH:mm:ss")));


            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        public string VerifyAjax()
        {
            StringBuilder sb = new StringBuilder();

            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            // Lists only users whose UserStatus is still 0. Admin_UserEdit's status values 1 and 2
            // are the outcomes that send review notices.
            int pagecount = UserforDal.m_UserforDal.GetCount("UserStatus=0", listPm);

            dic.Add("pagecount", pagecount);

            // Usergrous is added to the selected columns because the rows below print the group
            // label.
            List<Userfor> list = UserforDal.m_UserforDal.GetList("UserStatus=0", pagesize, pageindex, true, "UserId,UserName,UserQQ,Useremail,UserPhone,UserCard,CreatedTime,Usergrous", "CreatedTime", listPm);
            string groupname;
            foreach (Userfor info in list)
            {
                groupname = "";
                // Values outside the three enum members leave the label empty.
                switch (info.Usergrous)
                {

                    case (int)Enumgrous.Customer:
                        groupname = "普通用户";
                        break;
                    case (int)Enumgrous.Personal:
                        groupname = "个人开发者";
                        break;
                    case (int)Enumgrous.Enterprise:
                        groupname = "企业开发者";
                        break;
                }
                // The sixth column shows the group label where the other lists print the email.
                // The label is fixed text, so it is not encoded.
                sb.Append(string.Format(@"<ul class=""userlist"">
                    <li class=""l2"">{0}</li>
                    <li class=""l3"">{1}</li>
             <li class=""l4"">{2}</li><li class=""l5"">{3}</li><li class=""l9"">{4}</li><li class=""l9"">{5}</li><li class=""l7"">{6}</li><li class=""l8""><a href=""Admin_UserEdit.aspx?id={0}"">编辑</a>|<a href=""Admin_UserMess.aspx?id={0}"">站内信</a>|<a href=""Admin_UserMail.aspx?id={0}"">发邮箱</a>|&emsp;<button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""userdel_btn({0})"">删除</button></li>
                </ul>", info.UserId, HttpUtility.HtmlEncode(info.UserName), HttpUtility.HtmlEncode(info.UserPhone), HttpUtility.HtmlEncode(info.UserCard), HttpUtility.HtmlEncode(info.UserQQ), groupname, info.CreatedTime.ToString("yyyy-MM-dd HH:mm:ss")));


            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        public string PersonAjax()
        {
            // Saves personal verification details for the posted id. Columns not assigned below
            // keep the values loaded from the stored row.
            int id = Convert.ToInt32(context.Request.Form["id"]);

         
            string names = context.Request.Form["UserNames"];
            string address = context.Request.Form["UserAddress"];
            string card = context.Request.Form["UserCard"];
            string website = context.Request.Form["UserWebSite"];

            string imgSelf = context.Request.Form["imgSelf"];
            string imgSelfs = context.Request.Form["imgSelfs"];
            string imgSelfz = context.Request.Form["imgSelfz"];


            Userfor info = UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = id } });

            info.UserId = id;
            info.UserNames = names;
            info.UserAddress = address;
            info.UserCard = card;
            info.UserWebSite = website;
            // The image fields map as follows: imgSelfs is stored as the front image, imgSelf as
            // the back and imgSelfz as the holding photo. The client must post them under exactly
            // these names.
            info.UserImgFront = imgSelfs;
            info.UserImgBack = imgSelf;
            info.UserHolding = imgSelfz;

            UserforDal.m_UserforDal.Update(info);

            // Success is set as soon as Update returns, and rm starts fresh for each request
            // because the handler is not reused.
            rm.Success = true;
            return jss.Serialize(rm);
        }
        /// <summary>
        /// Saves enterprise verification details. Here imgSelf is stored as the license image,
        /// whereas PersonAjax stores it as the back image.
        /// </summary>
        public string PriseAjax()
        {
            int id = Convert.ToInt32(context.Request.Form["id"]);

            string prisename = context.Request.Form["UserPrise"];
            string credit = context.Request.Form["UserCredit"];
            string address = context.Request.Form["UserAddress"];
            string website = context.Request.Form["UserWebSite"];
            string names = context.Request.Form["UserNames"];
            string card = context.Request.Form["UserCard"];

            string imgSelf = context.Request.Form["imgSelf"];

            Userfor info = UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = id } });

            info.UserId = id;
            info.UserPriseName = prisename;
            info.UserCredit = credit;
            info.UserAddress = address;
            info.UserWebSite = website;
            info.UserNames = names;
            info.UserCard = card;

            info.UserImgLicense = imgSelf;

            UserforDal.m_UserforDal.Update(info);

            rm.Success = true;
            return jss.Serialize(rm);
        }
        /// <summary>
        /// Sends a hand-written in-site message to the posted user id. The title and notes are
        /// stored as posted, and the send time is appended after two break tags.
        /// </summary>
        public string MessAjax()
        {
            int UserId = Convert.ToInt32(context.Request.Form["id"]);

            string mtitle = context.Request.Form["Title"];
            string mNotes = context.Request.Form["Notes"];

            OpenMessagefor oinfo = new OpenMessagefor();

            oinfo.UserId = UserId;
            oinfo.OpenMessageName = mtitle;
            oinfo.OpenMessageCtt = mNotes + "</br></br>发送时间："+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Type 2 tells these apart from the automatic review notices that Admin_UserEdit files
            // as type 0.
            oinfo.OpenMessageType = 2;
            oinfo.OpenMessageState = 0;
            oinfo.OpenMessageTime = DateTime.Now;
            OpenMessageforDal.m_OpenMessageforDal.Add(oinfo);

            rm.Success = true;
            return jss.Serialize(rm);
        }		
		public string RecordAjax()
        {
            // Pages the IP log of one user instead of the user table. The count and the list share
            // the exact UserId filter, so pagecount matches the listed rows.
            int UserId = Convert.ToInt32(context.Request.Form["id"]);
            StringBuilder sb = new StringBuilder();

            int pagesize = Convert.ToInt32(context.Request.Form["pagesize"]);
            int pageindex = Convert.ToInt32(context.Request.Form["pageindex"]);

            List<dbParam> parmsd = new List<dbParam>{
                    new dbParam{ParamName="@UserId",ParamValue=UserId}};
            int pagecount = IPRecordforDal.m_IPRecordforDal.GetCount("UserId=@UserId", parmsd);

            dic.Add("pagecount", pagecount);

            // Selects the id, text, address and time columns and has the data layer order them on
            // DateTime.
            List<IPRecordfor> list = IPRecordforDal.m_IPRecordforDal.GetList("UserId=@UserId", pagesize, pageindex, true, "IPId,RecordText,IP,DateTime", "DateTime", parmsd);

            foreach (IPRecordfor info in list)
            {
                // The IP fills both the link's query string and its visible text, and the time is
                // formatted down to seconds.
                sb.Append(string.Format(@"<ul class=""qjlist2"">
            <li class=""l4"">{0}</li>
            <li class=""l2"" style=""text-align:center;""><font color=""red"">{1}</font></li>
            <li class=""l3"">{2}</li>
            <li class=""l5""><a href=""https://www.baidu.com/s?wd={3}"" target=""_blank"">{3}</a></li>


           </ul>", info.IPId, info.RecordText, info.DateTime.ToString("yyyy-MM-dd HH:mm:ss"), info.IP));
            }

            dic.Add("pagelist", sb.ToString());
            return jss.Serialize(dic);

        }
        /// <summary>
        /// False, because the fields above hold one request's state, so ASP.NET builds a new
        /// handler for each request.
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
