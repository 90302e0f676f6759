/*
 * Saves an administrator's edit of one user account from posted form fields. It then files an
 * in-site notice to that user when a review status is set. The handler loads the stored row by id,
 * overwrites the editable columns, writes it back, and replies with plain-text ok or error. Only
 * after replying does it decide on a notice. Accounts in state 2, 3 or 4 get none, while status 1
 * and status 2 each build a titled message with the group label and the review time.
 */
using com.Model.Base;
using dal.noodles;
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Web.Security;
using com.DAL.Base;
using com.Utility;


namespace noodles.ajax
{
    /// <summary>
    /// Admin_UserEdit 的摘要说明
    /// </summary>
    public class Admin_UserEdit : IHttpHandler
    {
        JavaScriptSerializer jss = new JavaScriptSerializer();
        ReturnMessage rm = new ReturnMessage();

        HttpContext context;
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;

            int UserId = Convert.ToInt32(context.Request.Form["Usersid"].ToString());
            string UserName = context.Request.Form["Usersname"].ToString();
            string UserPwd = context.Request.Form["Userspwd"].ToString();
            string Duce = context.Request.Form["Userduce"].ToString();
            string UserPic = context.Request.Form["UserImg"];
            string UserQQ = context.Request.Form["Usersqq"].ToString();
            string Email = context.Request.Form["Usersmail"].ToString();
            int Money = Convert.ToInt32(context.Request.Form["Usersmoney"].ToString());
            int Jifen = Convert.ToInt32(context.Request.Form["Usersjifen"].ToString());

            string UserPhone = context.Request.Form["Userstel"].ToString();
            // These fields go through Convert.ToInt32(object), so a missing field yields 0 instead
            // of throwing; for example, no Usersex posted stores sex 0.
            int Sex = Convert.ToInt32(context.Request.Form["Usersex"]);
            int State = Convert.ToInt32(context.Request.Form["Usertate"]);

            int Grous = Convert.ToInt32(context.Request.Form["UserGrous"]);
            int Status = Convert.ToInt32(context.Request.Form["UserStatus"]);
            string Notes = context.Request.Form["UserNotes"];
            int Auth = Convert.ToInt32(context.Request.Form["UserAuth"]);
            // The existing row is loaded first so that columns not assigned below keep their
            // loaded values in the model handed to Update.
            Userfor info = UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = UserId } });

            info.UserId = UserId;
            info.UserName = UserName;
            // An empty password field keeps the current value; any other input is stored only as
            // its MD5 hash.
            if (UserPwd!="")
            {
                info.UserPwd = CryptTools.GetMD5Hash(UserPwd);
            }
            info.UserPic = UserPic;
            info.UserDuce = Duce;
            info.UserQQ = UserQQ;
            info.Useremail = Email;
            info.UserMoney = Money;
            info.UserJifen = Jifen;
            info.UserPhone = UserPhone;

            info.UserSex = Sex;
            info.UserState = State;
            info.Usergrous = Grous;
            info.UserStatus = Status;
            info.UserAuth =Auth;
            info.UserNotes = Notes;
            UserforDal.m_UserforDal.Update(info);
            // The reply depends only on the posted id being positive, not on Update's result. The
            // notice logic below runs after the reply is written in both cases.
            if (UserId > 0)
            {
                context.Response.Write("ok");
            }
            else
            {
                context.Response.Write("error");
            }

            OpenMessagefor oinfo;
            string groupname;
            // States 2, 3 and 4 end the request here, so a review result on such an account
            // produces no notice.
            if (info.UserState == 2 || info.UserState == 3 || info.UserState == 4)
            {
                return;
            }
           
            // Status 1 is the approving outcome. The group label comes from Usergrous and stays
            // empty for any value outside the three enum members, which gives a title that starts
            // with empty brackets.
            if (Status == 1)
            {
                //认证成功
              oinfo = new OpenMessagefor();

                groupname = "";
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
                oinfo.UserId = info.UserId;
                oinfo.OpenMessageName = "["+ groupname + "]认证成功";

                // The body mixes raw break tags with user text, so the name is HTML-encoded to
                // keep it from adding markup of its own.
                oinfo.OpenMessageCtt = "尊敬的["+ HttpUtility.HtmlEncode(info.UserName) + "]，你好！</br></br>你提交[" + groupname+"]，认证已审核通过，你可以使用开发平台更多功能！！！</br></br>审核时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Type 0 and state 0 mark these review notices; messages sent by hand through
                // Admin_UserList's MessAjax use type 2 instead.
                oinfo.OpenMessageType = 0;
                oinfo.OpenMessageState = 0;
                oinfo.OpenMessageTime = DateTime.Now;
                OpenMessageforDal.m_OpenMessageforDal.Add(oinfo);
            }
            // Status 2 is the rejecting outcome and has the same shape as above, but its body also
            // quotes the encoded UserNotes just saved as the reason. Any other status value sends
            // nothing.
            if (Status == 2)
            {
                //认证失败
                oinfo = new OpenMessagefor();

                groupname = "";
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
                oinfo.UserId = info.UserId;
                oinfo.OpenMessageName = "[" + groupname + "]认证失败";

                oinfo.OpenMessageCtt = "尊敬的[" + HttpUtility.HtmlEncode(info.UserName) + "]，你好！</br></br>你提交[" + groupname + "]，认证审核不通过，不通过原因：【"+HttpUtility.HtmlEncode(info.UserNotes)+"】，请按原因进行整改，如恶意提交，将进行限制相应功能！！！</br></br>审核时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                oinfo.OpenMessageType = 0;
                oinfo.OpenMessageState = 0;
                oinfo.OpenMessageTime = DateTime.Now;
                OpenMessageforDal.m_OpenMessageforDal.Add(oinfo);

            }
        }
        /// <summary>
        /// False makes ASP.NET create a new handler for each request, which the per-request context
        /// field relies on.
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
