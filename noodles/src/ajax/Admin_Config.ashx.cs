/*
 * Saves the site-wide configuration posted from the admin settings form. ProcessRequest reads
 * several dozen form fields and loads the configuration row whose WebId equals pid. It copies
 * every field onto that model and writes it back through ConfigDal. It answers in plain text, "ok"
 * or "error", rather than JSON.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Model.noodles;



using System.Web.Script.Serialization; //js序列化

using dal.noodles;

namespace noodles.ajax
{
    /// <summary>
    /// Admin_Config 的摘要说明
    /// </summary>
    public class Admin_Config : IHttpHandler
    {

        JavaScriptSerializer m_JavaScriptSerializer = new JavaScriptSerializer(); //js序列化
        JavaScriptSerializer jss = new JavaScriptSerializer(); //js序列化
      
        HttpContext context;
        public void ProcessRequest(HttpContext context)
        {
            this.context = context;
            // Fields read with .ToString() are required: a missing one throws
            // NullReferenceException before anything is saved. Fields read without it, such as
            // Path, Upload and UserNotice, may be absent and are then stored as null.
            string Title = context.Request.Form["Title"].ToString();
            string Word = context.Request.Form["Word"].ToString();
            string Descr = context.Request.Form["Descr"].ToString();
            string Realm = context.Request.Form["Realm"].ToString();    
            string MRealm = context.Request.Form["MRealm"].ToString();
            string Statistics = context.Request.Form["Statistics"].ToString();
            string Address = context.Request.Form["Address"].ToString();
            string QQ = context.Request.Form["QQ"].ToString();            
            string Path = context.Request.Form["Path"];
            // Convert.ToInt32 returns 0 for a missing field, so ModeKG, Cookie, GameCom_Kg, pid,
            // GameKg, RadioKG, RegSmsKG and AuthKG default to 0. The integer fields read through
            // .ToString() throw when absent, and any non-numeric value throws FormatException.
            int ModeKG = Convert.ToInt32(context.Request.Form["ModeKG"]);
            string file = context.Request.Form["file"].ToString();
            string Tel = context.Request.Form["Tel"].ToString();          
            string Icp = context.Request.Form["Icp"].ToString();
            string Upload = context.Request.Form["Upload"];
            string Copyright = context.Request.Form["Copyright"].ToString();
            string Licence = context.Request.Form["Licence"].ToString();
            string Beian = context.Request.Form["Beian"].ToString();
            string Code = context.Request.Form["Code"].ToString();         
            string UserNotice = context.Request.Form["UserNotice"];        
            int Cookie = Convert.ToInt32(context.Request.Form["Cookie"]);
            int Zan = Convert.ToInt32(context.Request.Form["Zan"].ToString());
            int Cai = Convert.ToInt32(context.Request.Form["Cai"].ToString());
            int Feed = Convert.ToInt32(context.Request.Form["Feed"].ToString());
            int NewsPager = Convert.ToInt32(context.Request.Form["NewsPager"].ToString());
            int DataPager = Convert.ToInt32(context.Request.Form["DataPager"].ToString());
            string UploadNotes = context.Request.Form["UploadNotes"];
            int Have = Convert.ToInt32(context.Request.Form["Have"].ToString());
            int News = Convert.ToInt32(context.Request.Form["News"].ToString());
            string OpenLink = context.Request.Form["OpenLink"];
            int RenQi = Convert.ToInt32(context.Request.Form["RenQi"].ToString());
            int Link = Convert.ToInt32(context.Request.Form["Link"].ToString());
            int Dows = Convert.ToInt32(context.Request.Form["Dows"].ToString());
            int Tort_Kg = Convert.ToInt32(context.Request.Form["Tort_Kg"].ToString());
            int Tort = Convert.ToInt32(context.Request.Form["Tort"].ToString());
            int DataCom_Kg = Convert.ToInt32(context.Request.Form["DataCom_Kg"].ToString());
            int NewsCom_Kg = Convert.ToInt32(context.Request.Form["NewsCom_Kg"].ToString());
            int GameCom_Kg = Convert.ToInt32(context.Request.Form["GameCom_Kg"]);
            int Noteskg = Convert.ToInt32(context.Request.Form["Noteskg"].ToString());
            int pid = Convert.ToInt32(context.Request.Form["pid"]);
            string GameNone = context.Request.Form["GameNone"];
            int GameKg = Convert.ToInt32(context.Request.Form["GameKg"]);
            string GameNotes = context.Request.Form["GameNotes"];
            string None = context.Request.Form["None"];
            string Notes = context.Request.Form["Notes"];
            string Footer = context.Request.Form["Footer"].ToString();
            int RadioKG = Convert.ToInt32(context.Request.Form["RadioKG"]);
            string Radio = context.Request.Form["Radio"];
            int RegSmsKG = Convert.ToInt32(context.Request.Form["RegSmsKG"]);
            int AuthKG = Convert.ToInt32(context.Request.Form["AuthKG"]);



            // The existing row is loaded first, so model properties not assigned below keep the
            // values read from the row when Update is called.
            Configfor dm = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>(){
                new com.DAL.Base.dbParam(){ ParamName="@WebId",ParamValue=pid}
            });
 
            // Several form names differ from the properties they fill: Descr goes to WebDuce,
            // Noteskg to WebNoneStatis and GameKg to WebGameStatis. Tort and Tort_Kg go to WebTork
            // and WebTorkStatus, and Radio and RadioKG to WebSiteswitchName and WebSiteswitch.
            // AuthKG goes to WebAuthswitch, RegSmsKG to WebRegSms, file to WebFilefor, ModeKG to
            // WebFileMode and Upload to WebUploadTem.
            dm.WebId = pid;
            dm.WebTitle = Title;
            dm.WebWord = Word;
            dm.WebDuce = Descr;
            dm.WebMRealm = MRealm;
            dm.WebRealm = Realm;
            dm.WebStatistics = Statistics;
            dm.WebAddress = Address;
    
            dm.WebFileMode = ModeKG;
            dm.WebFilePath = Path;
            dm.WebUploadTem = Upload;
            dm.WebQQ = QQ;
            dm.WebZan = Zan;
            dm.WebUserNotice = UserNotice;
            dm.WebCai = Cai;
            dm.WebCode = Code;
            dm.WebOpenLink = OpenLink;
            dm.WebHave = Have;
            dm.WebNews = News;
            dm.WebUploadNotes = UploadNotes;
            dm.WebRenQi = RenQi;
            dm.WebCookie = Cookie;
            dm.WebAuthswitch = AuthKG;
            dm.WebDows = Dows;
            dm.WebFeed = Feed;
            dm.WebFilefor = file;
            dm.WebNoneStatis = Noteskg;
            dm.WebNone = None;
            dm.WebNotes = Notes;
            dm.WebGameNone = GameNone;
            dm.WebGameNotes = GameNotes;
            dm.WebGameStatis = GameKg;
            dm.WebLink = Link;
            dm.WebTel = Tel;
            dm.WebTork = Tort;
            dm.WebSiteswitchName = Radio;
            dm.WebSiteswitch = RadioKG;
            dm.WebTorkStatus = Tort_Kg;
            dm.WebDataComStatus = DataCom_Kg;
            dm.WebNewsComStatus = NewsCom_Kg;
            dm.WebGameComStatus = GameCom_Kg;
            dm.WebIcp = Icp;
            dm.WebCopyright = Copyright;
            dm.WebLicence = Licence;
            dm.WebBeian = Beian;
            dm.WebNewsPager = NewsPager;
            dm.WebDataPager = DataPager;
            dm.WebFooter = Footer;
            dm.WebRegSms = RegSmsKG;

            ConfigDal.m_WebConfigDal.Update(dm);

            // The reply depends only on the sign of pid, and Update has already run either way.
            // For example, a post without pid reads 0, looks up WebId 0, calls Update and answers
            // "error".
            if (pid > 0)
            {
                context.Response.Write("ok");
            }
            else
            {
                context.Response.Write("error");
            }
        }

        /// <summary>
        /// False keeps ASP.NET from reusing this handler, which matters because ProcessRequest
        /// stores the request in the context field.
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
