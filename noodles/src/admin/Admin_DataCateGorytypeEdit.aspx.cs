/*
 * Supplies the edit-category page for the category in the Catesid query value, after Page_Load
 * redirects visitors without an admin sign-in. datecatetypeid and datecatetypeeditname return that
 * category's own id and name. datecatetypename returns its parent's name, found by matching the
 * category's DataCateEid against the id of every category in the full list. Each returns an empty
 * string when Catesid is not positive or the row is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;
using System.Text;

namespace noodles.admin
{
    public class Admin_DataCateGorytypeEdit : System.Web.UI.Page
    {
        private int _Catesid = default(int);

        /// <summary>
        /// Parsed again on every access; a missing or unparseable Catesid gives 0, which makes
        /// every helper return an empty string.
        /// </summary>
        public int Catesid
        {
            get
            {
                try
                {
                    _Catesid = Request.QueryString["Catesid"] == null ? 0 : int.Parse(Request.QueryString["Catesid"]);
                }
                catch
                {
                    _Catesid = 0;
                }
                return _Catesid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }


        public string datecatetypeid()
        {
            var stbd = new StringBuilder();
            if (Catesid > 0)
            {
                DataCategoryfor DataCatefor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = Catesid } });
                if (DataCatefor != null)
                {
                    stbd.Append(string.Format("{0}", DataCatefor.DataCateId.ToString()));
                }
            }
            return stbd.ToString();
        }

        public string datecatetypename()
        {
            var stbd = new StringBuilder();
            // Loads all categories so the parent can be found among them by id.
            List<DataCategoryfor> DataCatefors = DataCategoryforDal.m_DataCategoryfor.GetList("", 10000, 1, false, "");
            if (Catesid > 0)
            {
                foreach (DataCategoryfor item in DataCatefors)
                {
                    DataCategoryfor Datecatefor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = Catesid } });
                    // Appends the name of the list row whose id equals the edited category's
                    // DataCateEid. Example: category 7 with DataCateEid 3 yields the name of
                    // category 3. A DataCateEid that matches no id yields an empty string.
                    if (Datecatefor != null && Datecatefor.DataCateEid == item.DataCateId)
                    {
                        stbd.Append(string.Format("{0}", item.DataCateName.ToString()));
                    }
                }
            }
            return stbd.ToString();
        }
        public string datecatetypeeditname()
        {
            var stbd = new StringBuilder();
            if (Catesid > 0)
            {
                // Gives the edited category's own name, where datecatetypename gives its parent's
                // name.
                DataCategoryfor DataCatefor = DataCategoryforDal.m_DataCategoryfor.GetModel("DataCateId=@DataCateId", new List<dbParam>() { new dbParam() { ParamName = "@DataCateId", ParamValue = Catesid } });
                if (DataCatefor != null)
                {
                    stbd.Append(string.Format("{0}", DataCatefor.DataCateName.ToString()));
                }
            }
            return stbd.ToString();
        }

    }
}
