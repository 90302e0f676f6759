/*
 * Serves an admin list of active data records flagged by DataTop, behind the login check.
 * Page_Load redirects anonymous visitors to the login page. datasid() returns the Datasid query id
 * only when that record is found. DataTopList() turns the flagged records into HTML list rows for
 * the page markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using dal.noodles;
using com.DAL.Base;
using Model.noodles;
using System.Text;

namespace noodles.admin
{
    public class Admin_DataTopList : System.Web.UI.Page
    {
       
        private int _Datasid;
        /// <summary>
        /// The query string is re-read on each access. A missing, non-numeric or overflowing value
        /// gives 0.
        /// </summary>
        public int Datasid
        {
            get
            {
                try
                {
                    _Datasid = Request.QueryString["Datasid"] == null ? 0 : int.Parse(Request.QueryString["Datasid"]);
                }
                catch
                {
                    _Datasid = 0;
                }
                return _Datasid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            //当管理员没有登录，跳转到登录页面
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }

        public string datasid()
        {
            StringBuilder strscript = new StringBuilder();
            // Zero or negative ids skip the lookup entirely. An unknown id returns an empty string
            // as well.
            if (Datasid > 0)
            {
                Datafor Datas =
                    DataforDal.m_DataforDal.GetModel("DataId=@DataId",
                                                          new List<dbParam> { new dbParam { ParamName = "@DataId", ParamValue = Datasid } });
                if (Datas != null)
                {
                    strscript.Append(string.Format("{0}", Datas.DataId.ToString()));
                }
            }
            return strscript.ToString();
        }
        public string DataTopList()
        {
            StringBuilder strscript = new StringBuilder();
            // The query keeps rows where both DataStatus and DataTop equal 1, fetching only the
            // id, name, status and time columns.
            List<Datafor> Datas = DataforDal.
               m_DataforDal.GetList("DataStatus=1 and DataTop=1", 10, 1, true,
                                         "DataId,DataName,DataStatus,DatasTime",
                                         "DatasTime");
            foreach (Datafor Data in Datas)
            {
               
                // Rows reaching this point already have status 1 from the query. The status cell
                // therefore prints a fixed approved label instead of the stored value.
                if (Data.DataStatus == 1)
                {
                    // Each row offers links to the edit page and the version-update page, keyed by
                    // Datasid={0}. The name is HTML-encoded before insertion.
                    strscript.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_DataEdit.aspx?Datasid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_DataUpdate.aspx?Datasid={0}"">更新版本</a></li>
                </ul>", Data.DataId, HttpUtility.HtmlEncode(Data.DataName), Data.DataStatus, Data.DatasTime.ToString()));
                }
            }
            // An empty list gives an empty string.
            return strscript.ToString();
        }
    }
}
