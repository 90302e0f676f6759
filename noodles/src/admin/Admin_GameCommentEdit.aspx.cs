/*
 * Supplies the parts of the comment edit page: the comment id, its title and text, a status
 * drop-down, and the site-wide comment switch. The comment id comes from the Commentid query
 * value, which is parsed again on every access. Each per-comment method checks that the id is
 * positive and then runs its own lookup of the same comment, so one page can query that comment
 * several times. The switch value comes from the configuration table and does not depend on the
 * id. Page_Load sends visitors with no current admin user to the login page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Model.noodles;
using com.Utility;
using dal.noodles;

namespace noodles.admin
{
    /// <summary>
    /// 类作用：游戏评论管理
    /// </summary>
    public class Admin_GameCommentEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field overwritten by every read of Commentid; it only holds the latest parse
        /// result.
        /// </summary>
        private int _Commentid;
        /// <summary>
        /// 评论ID
        /// </summary>
        public int Commentid
        {
            get
            {
                try
                {
                    // A missing key, non-numeric text or a value outside Int32 range all end as 0,
                    // for example "x1" gives 0, while "12" gives 12.
                    _Commentid = (Request.QueryString["Commentid"] == null ? 0 : int.Parse(Request.QueryString["Commentid"]));
                }
                catch
                {
                    _Commentid = 0;
                }
                return _Commentid;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The one-argument Redirect ends the response, so the page does not go on for a
            // visitor without an admin session.
            if (AdminforDal.CurrentUser() == null)
            {
                this.Response.Redirect("Admin_Login.aspx");
            }
        }
        
        /// <summary>
        /// 评论ID
        /// </summary> 
        /// <returns></returns>
        public string gamecomid()
        {
            StringBuilder strcontent = new StringBuilder();
            // Ids of 0 or less, including unparsable ones, skip the query and give an empty
            // string.
            if (Commentid > 0)
            {
                var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="@GameComId",ParamValue=Commentid}
                };
                GameCommentfor _GameCommentfor = dal.noodles.GameCommentforDal.m_GameCommentforDal.GetModel("GameComId=@GameComId", sqlParams);
                strcontent.Append(string.Format("{0}", _GameCommentfor.GameComId));
            }
            return strcontent.ToString();
        }

        /// <summary>
        /// 评论开关
        /// </summary>
        /// <returns></returns>
        public string gamecoms()
        {
            StringBuilder strcontent = new StringBuilder();
            // The settings query asks only for the WebGameComStatus column. Every returned row's
            // value is appended with no separator, and no rows gives an empty string.
            List < Configfor > _Configfor = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebGameComStatus");
            foreach(Configfor item in _Configfor)
            {
                strcontent.Append(string.Format("{0}", item.WebGameComStatus));
            }
            return strcontent.ToString();
        }
        /// <summary>
        /// 评论标题
        /// </summary>
        /// <returns></returns>
        public string gamecomtitle()
        {
            StringBuilder strcontent = new StringBuilder();
            if (Commentid > 0)
            {
                var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="@GameComId",ParamValue=Commentid}
                };
                GameCommentfor _GameCommentfor = dal.noodles.GameCommentforDal.m_GameCommentforDal.GetModel("GameComId=@GameComId", sqlParams);
                // A positive id with no stored comment leaves the title empty. The stored title is
                // HTML-encoded so that any markup in it shows as text.
                if (_GameCommentfor != null)
                {
                    strcontent.Append(string.Format("{0}", HttpUtility.HtmlEncode(_GameCommentfor.GameComTitle)));
                }
            }
                return strcontent.ToString();
           
        }

        /// <summary>
        /// 评论内容
        /// </summary>
        /// <returns></returns>
        public string gamecomtext()
        {
            StringBuilder strcontent = new StringBuilder();
            if (Commentid > 0)
            {
                var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="@GameComId",ParamValue=Commentid}
                };
                GameCommentfor _GameCommentfor = dal.noodles.GameCommentforDal.m_GameCommentforDal.GetModel("GameComId=@GameComId", sqlParams);
                if (_GameCommentfor.GameComText == "")
                {

                    strcontent.Append(string.Format("<font color=\"red\">管理员回复</font>：{0}", HttpUtility.HtmlEncode(_GameCommentfor.GameComText)));

                }
                else
                {
                    // Non-empty comment text is HTML-encoded before it is written.
                    strcontent.Append(string.Format("{0}", HttpUtility.HtmlEncode(_GameCommentfor.GameComText.ToString())));
                }
                }
                return strcontent.ToString();
            
                
        }

        /// <summary>
        /// 评论状态
        /// </summary>
        /// <returns></returns>
        public string GameCommentStatus()
        {
            StringBuilder strcontent = new StringBuilder();
            if (Commentid > 0)
            {
                var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="@GameComId",ParamValue=Commentid}
                };
                GameCommentfor _GameCommentfor = dal.noodles.GameCommentforDal.m_GameCommentforDal.GetModel("GameComId=@GameComId", sqlParams);
                // Status 0 writes the pending option as selected and status 1 writes the reviewed
                // option as selected, while any other value writes no options. For example, status
                // 1 gives the value-0 option unselected followed by the value-1 option marked
                // selected.
                if (_GameCommentfor.GameComStatus == 0)
                {
                    strcontent.Append(string.Format("<option  value=\"0\" selected>待审核</option>"));
                    strcontent.Append(string.Format("<option  value=\"1\">已审核</option>"));
                }
                if (_GameCommentfor.GameComStatus == 1)
                {
                    strcontent.Append(string.Format("<option  value=\"0\">待审核</option>"));
                    strcontent.Append(string.Format("<option  value=\"1\" selected>已审核</option>"));
                }
            }
            return strcontent.ToString();
        }
    }
}
