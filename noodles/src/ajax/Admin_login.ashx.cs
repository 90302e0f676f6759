/*
 * Handles admin sign-in and password change: type "1" runs LoginAjax and type "2" runs
 * ChangePwdAjax, and any other value gets an empty response. Sign-in looks up an admin by name and
 * the MD5 hash of the password, records every attempt with the client IP, and sets a login cookie
 * on success. Password change updates the hash for the admin that AdminforDal.CurrentUser returns.
 */
using dal.noodles;
using com.DAL.Base;
using Model.noodles;
using com.Model.Base;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using com.Utility;

namespace noodles.ajax
{
    /// <summary>
    /// Admin_login 的摘要说明
    /// </summary>
    public class Admin_login : IHttpHandler
    {
        HttpContext context;

        string returnMsg = "";
        ReturnMessage rm = new ReturnMessage();
        System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            string type = context.Request.Form["type"];
            switch (type)
            {
                case "1":
                    returnMsg = LoginAjax();
                    break;
                case "2":
                    returnMsg = ChangePwdAjax();
                    break;

            }
            context.Response.Write(returnMsg);
        }
        public string LoginAjax()
        {
            //判断用户名密码是否正确
            string name = context.Request.Form["name"];
            string password = context.Request.Form["pwd"];
            Adminfor tAdmin;
            AdminRecordfor reco;
            List<dbParam> paramList = new List<dbParam>()
            {
                new dbParam("@name",name),
                new dbParam("@pwd",CryptTools.GetMD5Hash(password))
            };
            // A match needs both the name and the MD5 hash, so AdminPwd must hold hashes in the
            // same form that ChangePwdAjax writes.
            tAdmin = AdminforDal.m_AdminforDal.GetModel("AdminName=@name and AdminPwd=@pwd", paramList);
            if (tAdmin != null)
            {
                //登录成功，发表日志
                reco = new AdminRecordfor();
                // Successful and failed attempts both add a record with the IP and time, differing
                // only in RecordText.
                reco.RecordText = "发生在该地区登陆，请确认是否管理员本人登陆";
                reco.RecordIP = WebHelp.GetIP();
                reco.RecordTime = DateTime.Now;
                AdminRecordforDal.m_AdminRecordforDal.Add(reco);
                //种cookie
                cookieHelper.SetCookie("LoginUser", cookieHelper.EncryptCookie(string.Format("{0}-{1}-{2}", WebHelp.GetIP(), name, CryptTools.GetMD5Hash(password))), 350);
                rm.Success = true;
                rm.Info = "登陆成功";
            }
            else
            {
                reco = new AdminRecordfor();
                reco.RecordText = "发现有人登陆失败，请检查后台目录是否暴露";
                reco.RecordIP = WebHelp.GetIP();
                reco.RecordTime = DateTime.Now;
                AdminRecordforDal.m_AdminRecordforDal.Add(reco);
                rm.Success = false;
                rm.Info = "登陆失败";
            }
            return jss.Serialize(rm);
        }
        public string ChangePwdAjax()
        {
            // ToString throws a NullReferenceException when the password field is absent.
            string pwd = context.Request.Form["password"].ToString();
            Adminfor current = AdminforDal.CurrentUser();
            // Without a current admin, the method returns 修改失败 and the database is not touched.
            if (current == null)
            {
                rm.Info = "修改失败";
                return jss.Serialize(rm);
            }
            string sql = "update Adminfor set AdminPwd=@AdminPwd where AdminId=@AdminId";

            List<dbParam> paramList = new List<dbParam>()
            {
new dbParam("AdminPwd",CryptTools.GetMD5Hash(pwd)),
new dbParam("AdminId",current.AdminId)
            };
            // Success is reported only when the update changed at least one row.
            if (SqlHelper.ExecuteNonQuery(DataBaseEnum.noodles, sql, CommandType.Text, paramList) > 0)
            {
                rm.Success = true;
                rm.Info = "修改成功";
            }
            else
            {
                rm.Success = false;
                rm.Info = "修改失败";
            }
            return jss.Serialize(rm);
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
