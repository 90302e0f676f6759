/*
 * Guards an admin page and gives its markup the stored id, name and notes of one category, chosen
 * by the Catesid query value. Each of the three output methods reads Cateid, which re-parses the
 * query string on every access. Each then makes its own GetModel lookup, so a render that uses all
 * three makes three queries. An id that is missing, unparsable or not positive, or one with no
 * row, gives an empty string.
 */
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace noodles.admin
{
    public partial class Admin_CateGoryEdit : System.Web.UI.Page
    {
        private int _Cateid;
        public int Cateid
        {
            get
            {
                try
                {
                    // Parsed again on every read, and the field only keeps the last result. A
                    // value such as "abc", or one beyond int range, makes int.Parse throw, and the
                    // catch turns that into 0. A value like "-4" parses to -4 and is then rejected
                    // by the > 0 checks.
                    _Cateid = Request.QueryString["Catesid"] == null ? 0 : int.Parse(Request.QueryString["Catesid"]);
                }
                catch
                {
                    _Cateid = 0;
                }
                return _Cateid;
            }

        }
        /// <summary>
        /// Response.Redirect ends the request by default, so no page output is produced for a
        /// visitor without a current admin.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (dal.noodles.AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }

        }
        public string cateeditid()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Cateid > 0)
            {
                NewCategoryfor category = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal
                 .GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@CateId", ParamValue = Cateid } });
                if (category != null)
                {
                    strhtml.Append(string.Format("{0}", category.CateId.ToString()));
                }

            }
            return strhtml.ToString();
        }
        public string cateeditname()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Cateid > 0)
            {
                NewCategoryfor category = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal
                 .GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@CateId", ParamValue = Cateid } });
                if (category != null)
                {
                    strhtml.Append(string.Format("{0}", category.CateName.ToString()));
                }
            }
            return strhtml.ToString();
        }
        public string catedienotes()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Cateid > 0)
            {
                NewCategoryfor category = dal.noodles.NewCategoryforDal.m_WebNewCategoryforDal
                 .GetModel("CateId=@CateId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@CateId", ParamValue = Cateid } });
                if (category != null)
                {
                    strhtml.Append(string.Format("{0}", category.CateNotes.ToString()));
                }
            }
            return strhtml.ToString();
        }
    }
}
