/*
 * Holds site-wide settings in one object keyed by WebId in sysDataBase, with text settings as
 * strings and the rest as ints. Every member is a plain auto-property with no checks or links
 * between fields. A new instance therefore has null strings and zero ints until each value is
 * filled in.
 */
namespace Model.noodles
{
    public class Configfor : com.Model.Base.BaseModel
    {
        /// <summary>
        /// Both values are assigned on every construction, so each new instance starts with WebId
        /// as its key name and sysDataBase as its database.
        /// </summary>
        public Configfor()
        {
            PrimaryKey = "WebId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int WebId { get; set; }
        public string WebTitle { get; set; }
        public string WebWord { get; set; }
        public string WebDuce { get; set; }
        public string WebRealm { get; set; }
        public string WebMRealm { get; set; }
        public string WebStatistics { get; set; }
        public string WebAddress { get; set; }
        /// <summary>
        /// WebAuthswitch and the other int settings below are plain ints, so nothing here limits
        /// them to particular values.
        /// </summary>
        public int WebAuthswitch { get; set; }
        public string WebFilePath { get; set; }
        public int WebFileMode { get; set; }
        public int WebSiteswitch { get; set; }
        public string WebSiteswitchName { get; set; }
        public string WebUploadNotes { get; set; }
        public string WebUploadTem { get; set; }
        public int WebNewsComStatus { get; set; }
        public int WebDataComStatus { get; set; }
        public int WebGameComStatus { get; set; }
        public string WebUserNotice { get; set; }
        public string WebFilefor { get; set; }
        public string WebLogo { get; set; }
        public string WebOpenLink { get; set; }
        public string WebIco { get; set; }
        public string WebMLogo { get; set; }
        public string WebNone { get; set; }
        public int WebCookie { get; set; }
        public int WebNoneStatis { get; set; }
        public int WebRegSms { get; set; }
        public string WebNotes { get; set; }
        public string WebTel { get; set; }
        public string WebIcp { get; set; }
        public string WebCopyright { get; set; }
        public string WebLicence { get; set; }
        public string WebQQ { get; set; }
        public string WebCode { get; set; }
        public int WebHave { get; set; }
        public int WebZan { get; set; }
        public int WebCai { get; set; }
        public int WebGameZan { get; set; }
        public int WebGameCai { get; set; }
        public int WebNews { get; set; }
        public int WebRenQi { get; set; }
        public int WebDows { get; set; }
        public int WebFeed { get; set; }
        public int WebLink { get; set; }
        public int WebTork { get; set; }
        public int WebTorkStatus { get; set; }
        /// <summary>
        /// The two pager settings accept zero or negative values without complaint, because the
        /// class performs no validation.
        /// </summary>
        public int WebNewsPager { get; set; }
        public int WebDataPager { get; set; }
        /// <summary>
        /// The ten ClassPara strings are separate properties rather than a collection, and the
        /// class imposes no format on their content.
        /// </summary>
        public string WebGameClassPara { get; set; }
        public string WebAppClassPara { get; set; }
        public string WebSoftClassPara { get; set; }
        public string WebSoftaClassPara { get; set; }
        public string WebSoftwClassPara { get; set; }
        public string WebSofteClassPara { get; set; }
        public string WebSoftrClassPara { get; set; }
        public string WebSofttClassPara { get; set; }
        public string WebSoftyClassPara { get; set; }
        public string WebSoftuClassPara { get; set; }
        public string WebSensitivePara { get; set; }     
        public string WebGameNone { get; set; }
        public string WebGameNotes { get; set; }
        public int WebGameStatis { get; set; }
        public string WebBeian { get; set; }
        public string WebFooter { get; set; }
    }

}
