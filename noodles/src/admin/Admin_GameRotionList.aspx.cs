/*
 * Renders the admin list of games marked for rotation as HTML. After Page_Load sends non-admins to
 * the login page, GameRotionList queries games with GameStatus 1 and GameRotion 1. It writes one
 * <ul> row per game with its id, encoded name, GameTime and links that pass the id as Gamesid to
 * the edit and update pages.
 */
using dal.noodles;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace noodles.admin
{
    public partial class Admin_GameRotionList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }



        }

        public string GameRotionList()
        {

            var span = new StringBuilder();
            var games = GameforDal.m_WebGameforDal.GetList("GameStatus=1 and GameRotion=1", 10, 1, true, "GameId,GameName,GameStatus,GameRotion,GameTime", "GameTime");
            foreach (var game in games)
            {
                                

                                // The status cell is fixed text because the query admits only
                                // GameStatus 1; GameTime is shown as year-month-day, two spaces,
                                // then 24-hour time with seconds.
                                span.Append(string.Format("<ul class=\"renwulist\">\r\n"
                      + "                    <li class=\"l4\">{0}</li>\r\n"
                    + "                    <li class=\"l2\">{1}</li>\r\n"
             + "             <li class=\"l3\">审核通过</li><li class=\"l5\">{3}</li><li class=\"16\">&emsp;&emsp;<a href=\"Admin_GameEdit.aspx?Gamesid={0}\">编辑</a>&emsp;|&emsp;<a href=\"Admin_GameUpdate.aspx?Gamesid={0}\">更新版本</a></li>\r\n"
                + "                </ul>", game.GameId, HttpUtility.HtmlEncode(game.GameName),game.GameStatus,game.GameTime.ToString("yyyy-MM-dd  HH:mm:ss")));

            }
            return span.ToString();
        }


    }
}
