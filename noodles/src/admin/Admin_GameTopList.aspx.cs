/*
 * Admin page code-behind whose public string methods are called from the markup to fill in a
 * game's id, a list of recommended games and the site title. Page_Load only gates access: with no
 * current admin user it redirects to the login page. The Gatesid query value drives GameId, while
 * GameTopList and WebTitle read rows chosen by fixed filters in the game and config tables.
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
    public partial class Admin_GameTopList : System.Web.UI.Page
    {
        private int _Gamesid = 0;
        /// <summary>
        /// Re-read from the query string on every get, overwriting the backing field; a missing,
        /// non-numeric or out-of-range value yields 0, so '?Gatesid=7' gives 7 and '?Gatesid=x'
        /// gives 0.
        /// </summary>
        public int Gamesid
        {
            get
            {
                try
                {
                    _Gamesid = Request.QueryString["Gamesid"] == null ? 0 : int.Parse(Request.QueryString["Gamesid"]);
                }
                catch
                {
                    _Gamesid = 0;
                }
                return _Gamesid;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
                return;
            }

        }
        #region 游戏修改ID
        /// <summary>
        /// Echoes the id back only when a game with that id exists; 0, a negative value or an
        /// unknown id gives an empty string.
        /// </summary>
        public string GameId()
        {
            StringBuilder sb = new StringBuilder();
            if (Gamesid > 0)
            {
                Model.noodles.Gamefor game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game != null)
                {
                    sb.Append(string.Format("{0}", game.GameId));
                }
            }
            return sb.ToString();
        }
        #endregion
        #region 游戏推荐列表
        public string GameTopList()
        {
            StringBuilder sb = new StringBuilder();
            // Only rows with GameStatus=1 and GameTop=1 are requested, which is why each row's
            // status cell below is written as fixed text.
            List<Model.noodles.Gamefor> list = GameforDal.m_WebGameforDal.GetList("GameStatus=1 and GameTop=1", 10, 1, true, "GameId,GameName,GameStatus,GameTop,GameTime", "GameTime");
            foreach (Model.noodles.Gamefor game in list)
            {
                // Each game becomes one ul row; the id fills the first cell and both the edit and
                // update links, and the name is HTML-encoded before insertion.
                sb.Append(string.Format(@"<ul class=""renwulist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l2"">{1}</li>
             <li class=""l3"">审核通过</li><li class=""l5"">{3}</li><li class=""16"">&emsp;&emsp;<a href=""Admin_GameEdit.aspx?Gamesid={0}"">编辑</a>&emsp;|&emsp;<a href=""Admin_GameUpdate.aspx?Gamesid={0}"">更新版本</a></li>
                </ul>", game.GameId, HttpUtility.HtmlEncode(game.GameName),game.GameStatus, game.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));
            }
            return sb.ToString();
        }
        #endregion
        public string WebTitle()
        {
            StringBuilder sb = new StringBuilder();
            // Reads the config row with WebId 1; if that row is missing, cf is null and reading
            // WebTitle throws.
            Model.noodles.Configfor cf = ConfigDal.m_WebConfigDal.GetModel("WebId=@WebId", new List<com.DAL.Base.dbParam>()
                { new com.DAL.Base.dbParam { ParamName = "@WebId", ParamValue = 1 } });
            sb.Append(string.Format("{0}", cf.WebTitle));
            return sb.ToString();
        }
    }
}
