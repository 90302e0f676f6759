/*
 * Serves the AJAX calls of an admin page for work orders (Workfor records). Each request picks one
 * action by its posted "type" field and gets back a string, either JSON or plain text. The list
 * actions page through Workfor rows filtered by WorkState, render each row as an HTML <ul>
 * fragment, and return the fragments with a count. The other actions move an order from state 0 to
 * 1 to 2, delete it, or store an admin reply and post a message to the order's owner. The fields
 * hold per-request state, which works because IsReusable is false and ASP.NET does not reuse the
 * instance.
 */
namespace noodles.ajax
{
    using com.DAL.Base;
    using com.Model.Base;
    using Model.noodles;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using System.Web.Script.Serialization;
    using dal.noodles;

    public class Admin_WorkBase : IHttpHandler
    {
        /// <summary>
        /// Set at the start of ProcessRequest. Every action method reads its form fields through
        /// it, so the actions can only run after ProcessRequest has stored it.
        /// </summary>
        private HttpContext context = null;
        private string sResult = "";
        private JavaScriptSerializer jss = new JavaScriptSerializer();
        /// <summary>
        /// Response body of the list actions. "pagecount" and then "pagelist" are added to it, so
        /// the client receives {"pagecount":n,"pagelist":"&lt;ul ...&gt;"}. Adding either key twice
        /// would throw, and one list action per request adds each key once.
        /// </summary>
        private Dictionary<string, object> dic = new Dictionary<string, object>();
        /// <summary>
        /// The text ProcessRequest writes. It stays "" when "type" is missing or matches none of
        /// the eight names, so such requests get an empty body.
        /// </summary>
        private string sAdd = "";
        /// <summary>
        /// Serialized with Success set to true as the JSON answer of the accept, resolve and reply
        /// actions.
        /// </summary>
        private ReturnMessage rm = new ReturnMessage();
        /// <summary>
        /// Passed as the parameter list of every count and list query here. Those where clauses are
        /// fixed strings with no parameters.
        /// </summary>
        private List<dbParam> listPm = null;

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // Exact, case-sensitive action name. WorkList lists all orders; WorkLists, WorkListss
            // and WorkListsz list states 0, 1 and 2; Accep, State, Del and WorkType change orders.
            string str = context.Request.Form["type"];
            if (str != null)
            {
                if (!(str == "WorkList"))
                {
                    if (!(str == "Accep"))
                    {
                        if (!(str == "State"))
                        {
                            if (!(str == "Del"))
                            {
                                if (!(str == "WorkType"))
                                {
                                    if (!(str == "WorkLists"))
                                    {
                                        if (!(str == "WorkListss"))
                                        {
                                            if (str == "WorkListsz")
                                            {
                                                this.sAdd = this.WorkListszAjax();
                                            }
                                        }
                                        else
                                        {
                                            this.sAdd = this.WorkListssAjax();
                                        }
                                    }
                                    else
                                    {
                                        this.sAdd = this.WorkListsAjax();
                                    }
                                }
                                else
                                {
                                    this.sAdd = this.WorkTypeAjax();
                                }
                            }
                            else
                            {
                                this.sAdd = this.DelAjax();
                            }
                        }
                        else
                        {
                            this.sAdd = this.StateAjax();
                        }
                    }
                    else
                    {
                        this.sAdd = this.AccepAjax();
                    }
                }
                else
                {
                    this.sAdd = this.WorkListAjax();
                }
            }
            // Runs whether or not an action matched, so an unknown type still gets a 200 response
            // with an empty body.
            context.Response.Write(this.sAdd);
        }

        public string WorkListAjax()
        {
            StringBuilder builder = new StringBuilder();
            // Convert.ToInt32 turns a missing field (null) into 0 and throws FormatException on
            // non-numeric text. The same holds for pageindex and the id fields below.
            int pageSize = Convert.ToInt32(this.context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(this.context.Request.Form["pageindex"]);
            // "1=1" matches every row, so pagecount counts orders of any state, while only states
            // 0, 1 and 2 produce rows below.
            int count = WorkforDal.m_WorkforDal.GetCount("1=1", this.listPm);
            this.dic.Add("pagecount", count);
            // Fetches one page ordered on WorkTime and reads only the seven listed columns. Any
            // Workfor property used in the row templates must appear in that list.
            foreach (Workfor current in WorkforDal.m_WorkforDal.GetList("1=1", pageSize, pageIndex, true, "WorkId,WorkName,WorkOrder,WorkTime,WorkState,UserId,WorkReplied", "WorkTime", this.listPm))
            {
                string str = "";
                // Reply label for column {5}: the unreplied text when WorkReplied is false, the
                // replied text when it is true.
                if (!current.WorkReplied)
                {
                    str = "未回复";
                }
                else if (current.WorkReplied)
                {
                    str = "已回复";
                }
                // Placeholders shared by all row templates: {0} WorkId, {1} WorkName, {2}
                // WorkOrder, {3} WorkTime as yyyy-MM-dd HH:mm:ss, {4} the owner's UserName, {5}
                // the reply label. {4} is fetched by UserId, one query per row. Text values are
                // HTML-encoded. A state 0 row with WorkId 7 gets onclick="Accep_btn(7)" and
                // onclick="Workdel_btn(7)".
                if (current.WorkState == 0)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" onclick=\"Accep_btn({0})\">待受理</a>&emsp;|&emsp;<button style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;\" onclick=\"Workdel_btn({0})\">删除</button></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
                // State 1 rows call State_btn(WorkId) to resolve the order. They also link to
                // Admin_WorkType.aspx with the WorkOrder as "type", where the reply is written,
                // and have no delete button.
                if (current.WorkState == 1)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" onclick=\"State_btn({0})\">待结单</a>&emsp;|&emsp;<a href=\"Admin_WorkType.aspx?type={2}\"  style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;position: absolute;line-height: 1.7;\">回复</a></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
                // State 2 rows show a resolved mark with a not-allowed cursor and keep only the
                // delete button.
                if (current.WorkState == 2)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" style=\"cursor:not-allowed;\"><font style=\"color:red\">已解决</font></a>&emsp;|&emsp;<button style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;\" onclick=\"Workdel_btn({0})\">删除</button></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
            }
            this.dic.Add("pagelist", builder.ToString());
            // Serializes dic, so the JSON keeps both keys added above.
            return this.jss.Serialize(this.dic);
        }

        /// <summary>
        /// Moves an order to state 1 and stamps it with the AdminId of the admin returned by
        /// AdminforDal.CurrentUser. The full record is loaded first, so Update writes its other
        /// columns back as read.
        /// </summary>
        public string AccepAjax()
        {
            int id = Convert.ToInt32(this.context.Request.Form["id"]);
            Adminfor adminfor = AdminforDal.CurrentUser();
            Workfor model = WorkforDal.m_WorkforDal.GetModel("WorkId=@WorkId", new List<dbParam> { new dbParam { ParamName = "@WorkId", ParamValue = id } });
            model.WorkId = id;
            model.WorkState = 1;
            model.AdminId = adminfor.AdminId;
            WorkforDal.m_WorkforDal.Update(model);
            // Set once Update returns; the caller receives the serialized ReturnMessage.
            this.rm.Success = true;
            return this.jss.Serialize(this.rm);
        }

        /// <summary>
        /// Second step of the order's life: state 2. It uses the same load-modify-update sequence
        /// as AccepAjax, and AdminId is replaced with the admin who resolves it.
        /// </summary>
        public string StateAjax()
        {
            int id = Convert.ToInt32(this.context.Request.Form["id"]);
            Adminfor adminfor = AdminforDal.CurrentUser();
            Workfor model = WorkforDal.m_WorkforDal.GetModel("WorkId=@WorkId", new List<dbParam> { new dbParam { ParamName = "@WorkId", ParamValue = id } });
            model.WorkId = id;
            model.WorkState = 2;
            model.AdminId = adminfor.AdminId;
            WorkforDal.m_WorkforDal.Update(model);
            this.rm.Success = true;
            return this.jss.Serialize(this.rm);
        }

        /// <summary>
        /// Deletes by WorkId, passing the posted string as the parameter value.
        /// </summary>
        public string DelAjax()
        {
            string id = this.context.Request.Form["id"];
            // Answers plain text, not JSON like the other actions: "ok" when Delete reports more
            // than zero rows removed, "error" otherwise.
            if (WorkforDal.m_WorkforDal.Delete("WorkId=@WorkId", new List<dbParam> { new dbParam { ParamName = "@WorkId", ParamValue = id } }) > 0)
            {
                return "ok";
            }
            return "error";
        }

        /// <summary>
        /// Stores an admin reply to the order whose WorkOrder is posted as "order", the same value
        /// the list's reply link carries as "type". The reply row is added first. Then the order is
        /// loaded by WorkOrder and updated, and finally read again to build a message to its owner.
        /// </summary>
        public string WorkTypeAjax()
        {
            string order = this.context.Request.Form["order"];
            string text = this.context.Request.Form["text"];
            Adminfor adminfor = AdminforDal.CurrentUser();
            WorkContentfor model = new WorkContentfor();
            model.WorkContentOrder = order;
            model.WorkContentText = text;
            model.WorkContentTime = DateTime.Now;
            model.AdminId = adminfor.AdminId;
            // The reply row holds the order number, the posted text, the current time and the
            // replying admin's id. It is linked to the order only through WorkContentOrder.
            WorkContentforDal.m_WorkContentforDal.Add(model);
            // Looked up by WorkOrder, not WorkId, so the order number is the key shared by
            // replies, orders and the links in both pages.
            Workfor workfor = WorkforDal.m_WorkforDal.GetModel("WorkOrder=@WorkOrder", new List<dbParam> { new dbParam { ParamName = "@WorkOrder", ParamValue = order } });
            workfor.UserId = workfor.UserId;
            workfor.WorkReplied = false;
            WorkforDal.m_WorkforDal.Update(workfor);
            OpenMessagefor message = new OpenMessagefor();
            // Read again after Update, so the message is built from the row as stored.
            Workfor updatedWork = WorkforDal.m_WorkforDal.GetModel("WorkOrder=@WorkOrder", new List<dbParam> { new dbParam { ParamName = "@WorkOrder", ParamValue = order } });
            // The title puts the order's WorkName between square brackets.
            message.OpenMessageName = "[" + updatedWork.WorkName + "]工单已被回复";
            // Body: greets the owner by HTML-encoded UserName and names the order. It links to
            // MyWorkType.aspx with the encoded order number as "type" and ends with the reply time
            // formatted as yyyy-MM-dd HH:mm:ss.
            message.OpenMessageCtt = string.Concat(new object[] { "尊敬的[", HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = updatedWork.UserId } }).UserName), "]，你好！</br></br>你提交[", HttpUtility.HtmlEncode(updatedWork.WorkName), "]工单已被我们工程师受理并回复了，<a href='MyWorkType.aspx?type=", HttpUtility.HtmlEncode(order), "'><font style='color:red'>请点击查看</font></a>！！！</br></br>回复时间：", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            // Addressed to the order's owner. OpenMessageType 1 and OpenMessageState 0 are stored
            // as given and read elsewhere.
            message.UserId = updatedWork.UserId;
            message.OpenMessageType = 1;
            message.OpenMessageState = 0;
            message.OpenMessageTime = DateTime.Now;
            OpenMessageforDal.m_OpenMessageforDal.Add(message);
            this.rm.Success = true;
            return this.jss.Serialize(this.rm);
        }

        /// <summary>
        /// Same as WorkListAjax, but both the count and the page use WorkState=0. pagecount is
        /// therefore the number of orders in state 0, and each row uses the state-0 template with
        /// accept and delete.
        /// </summary>
        public string WorkListsAjax()
        {
            StringBuilder builder = new StringBuilder();
            int pageSize = Convert.ToInt32(this.context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(this.context.Request.Form["pageindex"]);
            // The count uses the same filter as the page query, so pagecount and the rows agree
            // for paging.
            int count = WorkforDal.m_WorkforDal.GetCount("WorkState=0", this.listPm);
            this.dic.Add("pagecount", count);
            foreach (Workfor current in WorkforDal.m_WorkforDal.GetList("WorkState=0", pageSize, pageIndex, true, "WorkId,WorkName,WorkOrder,WorkTime,WorkState,UserId,WorkReplied", "WorkTime", this.listPm))
            {
                string str = "";
                if (!current.WorkReplied)
                {
                    str = "未回复";
                }
                else if (current.WorkReplied)
                {
                    str = "已回复";
                }
                if (current.WorkState == 0)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" onclick=\"Accep_btn({0})\">待受理</a>&emsp;|&emsp;<button style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;\" onclick=\"Workdel_btn({0})\">删除</button></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
            }
            this.dic.Add("pagelist", builder.ToString());
            return this.jss.Serialize(this.dic);
        }

        /// <summary>
        /// List of state 1 orders. Unlike the state-1 rows of WorkListAjax, these rows call
        /// Accep_btn(WorkId), but they carry the same reply link to Admin_WorkType.aspx.
        /// </summary>
        public string WorkListssAjax()
        {
            StringBuilder builder = new StringBuilder();
            int pageSize = Convert.ToInt32(this.context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(this.context.Request.Form["pageindex"]);
            // Counts only state 1, matching the page query below.
            int count = WorkforDal.m_WorkforDal.GetCount("WorkState=1", this.listPm);
            this.dic.Add("pagecount", count);
            foreach (Workfor current in WorkforDal.m_WorkforDal.GetList("WorkState=1", pageSize, pageIndex, true, "WorkId,WorkName,WorkOrder,WorkTime,WorkState,UserId,WorkReplied", "WorkTime", this.listPm))
            {
                string str = "";
                if (!current.WorkReplied)
                {
                    str = "未回复";
                }
                else if (current.WorkReplied)
                {
                    str = "已回复";
                }
                if (current.WorkState == 1)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" onclick=\"Accep_btn({0})\">受理中</a>&emsp;|&emsp;<a href=\"Admin_WorkType.aspx?type={2}\"  style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;position: absolute;line-height: 1.7;\">回复</a></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
            }
            this.dic.Add("pagelist", builder.ToString());
            return this.jss.Serialize(this.dic);
        }

        /// <summary>
        /// List of state 2 orders. Each row uses the resolved template, whose only action is
        /// Workdel_btn(WorkId).
        /// </summary>
        public string WorkListszAjax()
        {
            StringBuilder builder = new StringBuilder();
            int pageSize = Convert.ToInt32(this.context.Request.Form["pagesize"]);
            int pageIndex = Convert.ToInt32(this.context.Request.Form["pageindex"]);
            // Counts only state 2, matching the page query below.
            int count = WorkforDal.m_WorkforDal.GetCount("WorkState=2", this.listPm);
            this.dic.Add("pagecount", count);
            foreach (Workfor current in WorkforDal.m_WorkforDal.GetList("WorkState=2", pageSize, pageIndex, true, "WorkId,WorkName,WorkOrder,WorkTime,WorkState,UserId,WorkReplied", "WorkTime", this.listPm))
            {
                string str = "";
                if (!current.WorkReplied)
                {
                    str = "未回复";
                }
                else if (current.WorkReplied)
                {
                    str = "已回复";
                }
                if (current.WorkState == 2)
                {
                    builder.Append(string.Format("<ul class=\"renwulist\">\r\n                    <li class=\"l4\">{4}</li>\r\n                    <li class=\"l2\">{1}</li>\r\n             <li class=\"l3\">{2}</li><li class=\"l4\" style=\"width:80px;\">{5}</li><li class=\"l5\" style=\"width:135px;\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"javascript:;\" style=\"cursor:not-allowed;\"><font style=\"color:red\">已解决</font></a>&emsp;|&emsp;<button style=\"color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;\" onclick=\"Workdel_btn({0})\">删除</button></li>\r\n                </ul>", new object[] { current.WorkId, HttpUtility.HtmlEncode(current.WorkName), HttpUtility.HtmlEncode(current.WorkOrder), current.WorkTime.ToString("yyyy-MM-dd HH:mm:ss"), HttpUtility.HtmlEncode(UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<dbParam> { new dbParam { ParamName = "@UserId", ParamValue = current.UserId } }).UserName), str }));
                }
            }
            this.dic.Add("pagelist", builder.ToString());
            return this.jss.Serialize(this.dic);
        }

        /// <summary>
        /// False, so ASP.NET builds a new handler per request. The instance fields context, dic and
        /// rm depend on this, since dic would otherwise get its keys added twice.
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
