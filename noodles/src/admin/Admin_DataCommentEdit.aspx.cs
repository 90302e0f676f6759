/*
 * Fills the comment edit form for the comment in the Commentid query value, after Page_Load
 * redirects visitors without an admin sign-in. Each comment helper loads the comment on its own
 * and returns one field as text: title, id or body. DataCommentStatus returns the options for a
 * status select. datacoms instead returns the WebDataComStatus setting from the config list. The
 * comment helpers return an empty string when Commentid is not positive or no row matches.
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
    public class Admin_DataCommentEdit : System.Web.UI.Page
    {
        private int _Commentid = default(int);

        /// <summary>
        /// Parsed again on every access; a missing or unparseable Commentid gives 0, which makes
        /// every comment helper return an empty string.
        /// </summary>
        public int Commentid
        {
            get
            {
                try
                {
                    _Commentid = Request.QueryString["Commentid"] == null ? 0 : int.Parse(Request.QueryString["Commentid"]);
                }
                catch
                {
                    _Commentid = 0;
                }
                return _Commentid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string datacomtitle()
        {
            var stbd = new StringBuilder();
            if (Commentid > 0)
            {
                // Looks the comment up by its exact id through a parameterised condition; a null
                // result leaves the output empty.
                Commentfor comModel = CommentDal.m_CommentforDal.GetModel("CommentId=@CommentId", new List<dbParam>() { new dbParam() { ParamName = "@CommentId", ParamValue = Commentid } });
                if (comModel != null)
                {
                    stbd.Append(string.Format("{0}", comModel.CommentTitle.ToString()));
                }
            }
            return stbd.ToString();
        }

        public string datacomid()
        {
            var stbd = new StringBuilder();
            if (Commentid > 0)
            {
                // Returns the id as stored in the row, so the form gets the id only when that
                // comment exists.
                Commentfor comModel = CommentDal.m_CommentforDal.GetModel("CommentId=@CommentId", new List<dbParam>() { new dbParam() { ParamName = "@CommentId", ParamValue = Commentid } });
                if (comModel != null)
                {
                    stbd.Append(string.Format("{0}", comModel.CommentId.ToString()));
                }
            }
            return stbd.ToString();
        }

        public string datacomtext()
        {
            var stbd = new StringBuilder();
            if (Commentid > 0)
            {
                Commentfor comModel = CommentDal.m_CommentforDal.GetModel("CommentId=@CommentId", new List<dbParam>() { new dbParam() { ParamName = "@CommentId", ParamValue = Commentid } });
                if (comModel != null && comModel.CommentText == "")
                {
                    stbd.Append(string.Format("<font color=\"red\">管理员回复</font>：{0}", comModel.CommentText));
                }
                else if (comModel != null)
                {
                    stbd.Append(string.Format("{0}", comModel.CommentText.ToString()));
                }
                
            }
            return stbd.ToString();
        }
        public string datacoms()
        {
            var stbd = new StringBuilder();
            // Reads the WebDataComStatus column from the config list. Every returned value is
            // appended with no separator, and an empty list gives an empty string.
            List<Configfor> cmodel = dal.noodles.ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebDataComStatus");
            foreach (var item in cmodel)
            {
                stbd.Append(String.Format("{0}", item.WebDataComStatus));
            }
            return stbd.ToString();
        }

        public string DataCommentStatus()
        {
            var stbd = new StringBuilder();
            if (Commentid > 0)
            {
                Commentfor comModel = CommentDal.m_CommentforDal.GetModel("CommentId=@CommentId", new List<dbParam>() { new dbParam() { ParamName = "@CommentId", ParamValue = Commentid } });
                // Writes the option pair for values 0 and 1 and marks the stored status as
                // selected. A stored status other than 0 or 1 matches neither branch and gives an
                // empty string.
                if (comModel != null && comModel.CommentStatus == 0)
                {
                    stbd.Append(string.Format("<option  value=\"0\" selected>待审核</option>"));
                    stbd.Append(string.Format("<option  value=\"1\">已审核</option>"));
                }
                if (comModel != null && comModel.CommentStatus == 1)
                {
                    stbd.Append(string.Format("<option  value=\"0\">待审核</option>"));
                    stbd.Append(string.Format("<option  value=\"1\" selected>已审核</option>"));
                }

            }
            return stbd.ToString();
        }

    }
}
