/*
 * Handles admin AJAX posts that edit a clause record. ProcessRequest dispatches on the form field
 * "type", and only "1" runs ClauseAjax. ClauseAjax loads the clause by id, overwrites its name,
 * content and update time, saves it and returns a serialized ReturnMessage. Any other type writes
 * an empty body.
 */
using System;
using System.Web;

using System.Web.Script.Serialization; //js序列化
using System.Collections.Generic;
using Model.noodles;
using dal.noodles;
using com.DAL.Base; //dbParam命名空间
using com.Utility;
using com.Model.Base;

namespace noodles.ajax
{
    /// <summary>
    /// Admin_Clause 的摘要说明
    /// </summary>
    public class Admin_Clause : IHttpHandler
    {
        /// <summary>
        /// These fields hold per-request state; IsReusable returns false, so ASP.NET does not reuse
        /// an instance across requests.
        /// </summary>
        HttpContext context = null;
        string sResult = "";
        JavaScriptSerializer jss = new JavaScriptSerializer(); //js序列化
        Dictionary<string, object> dic = new Dictionary<string, object>(); //以键值对保存
        string sAdd = "";
        ReturnMessage rm = new ReturnMessage();

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            string Type = context.Request.Form["type"];
            switch (Type)
            {
                case "1":
                    sAdd = ClauseAjax();
                    break;

            }

            context.Response.Write(sAdd);
        }
        #region 条款修改
        public string ClauseAjax()
        {
            // A missing clause_id throws NullReferenceException on ToString; non-numeric text
            // throws FormatException.
            int Clause_id = Convert.ToInt32(context.Request.Form["clause_id"].ToString());
            string Clause_name = context.Request.Form["clause_name"];
            string Text = context.Request.Form["text"];
            // The HTML-filtered copy only decides whether the content is empty; the unfiltered
            // Text is what gets stored.
            string getText = CRegex.FilterHTML( Text);
            if (getText=="")
            {
                rm.Info = "内容不能为空";
                return jss.Serialize(rm);
            }
            Clausefor Cdm=  ClauseforDal.m_ClauseforDal.GetModel("ClauseId=@ClauseId",new List<dbParam>(){
                new dbParam(){ ParamName="@ClauseId",ParamValue=Clause_id}
            });
            Cdm.ClauseId = Clause_id;
            Cdm.ClauseName = Clause_name;
            Cdm.ClauseCtt = Text;
            Cdm.ClauseuTime = DateTime.Now;
            ClauseforDal.m_ClauseforDal.Update(Cdm);
            rm.Success = true;
            rm.Info = "修改成功";
            return jss.Serialize(rm);
        }
        #endregion





        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
