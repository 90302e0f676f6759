/*
 * Admin code-behind for editing one language: the Langid query value selects a language row, and
 * langeditid and langeditname, called from the markup, return its id and name or an empty string.
 * Page_Load redirects to the login page when no admin user is logged in. Each method queries the
 * row again on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Collections.Generic;
using com.Utility;
using com.DAL.Base;
using com.Model.Base;
using dal.noodles;
using Model.noodles;
namespace noodles.admin
{
    public partial class Admin_LanguageEdit : System.Web.UI.Page
    {
        #region 语言修改ID值传入
        private int _Langid = 0;
        /// <summary>
        /// Re-parsed on every get; missing, non-numeric or overflowing values give 0, and an id of
        /// 0 or less makes both view methods skip the lookup.
        /// </summary>
        public int Langid
        {
            get
            {
                try
                {
                    _Langid = Request.QueryString["Langid"] == null ? 0 : int.Parse(Request.QueryString["Langid"]);
                }
                catch
                {
                    _Langid = 0;
                }
                return _Langid;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }

        }
        #region 语言修改视图传值
        public string langeditid()
        {
            StringBuilder sb = new StringBuilder();
            if (Langid > 0)
            {
                Model.noodles.Languagefor lf = LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@LanguageId", ParamValue =Langid } });
                if (lf!=null)
                {
                    sb.Append(string.Format("{0}", lf.LanguageId.ToString()));
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Looks the row up again rather than reusing langeditid's result; an unknown id gives an
        /// empty string.
        /// </summary>
        public string langeditname()
        {
            StringBuilder sb = new StringBuilder();
            if (Langid > 0)
            {
                Model.noodles.Languagefor lf = LanguageDal.m_LanguageforDal.GetModel("LanguageId=@LanguageId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@LanguageId", ParamValue =Langid } });
                if (lf!=null)
                {
                    sb.Append(string.Format("{0}", lf.LanguageName.ToString()));
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
