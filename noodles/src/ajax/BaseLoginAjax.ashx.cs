/*
 * Answers a POST whose cmd form field is checkislogin with a JSON-serialized ReturnMessage, whose
 * Success is set to true when AdminforDal.CurrentUser() returns a user; any other or missing cmd
 * writes an empty body.
 */
namespace noodles.ajax
{
    using com.Model.Base;
    using System.Text;
    using System.Web;
    using System.Web.Script.Serialization;
    using dal.noodles;

    public class BaseLoginAjax : IHttpHandler
    {
        private string json = "";
        private HttpContext context;
        private JavaScriptSerializer jss = new JavaScriptSerializer();
        private ReturnMessage rm = new ReturnMessage();

        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            context.Request.ContentEncoding = Encoding.GetEncoding("utf-8");
            string str = context.Request.Form["cmd"];
            if (str == "checkislogin")
            {
                this.json = this.CheckIsLogin();
            }
            context.Response.Write(this.json);
        }

        public string CheckIsLogin()
        {
            if (AdminforDal.CurrentUser() != null)
            {
                this.rm.Success = true;
            }
            // When no user is found, Success is left unset and the message is still serialized.
            return this.jss.Serialize(this.rm);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false keeps ASP.NET from reusing an instance, so the per-request
                // fields json, context and rm start fresh.
                return false;
            }
        }
    }
}
