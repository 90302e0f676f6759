/*
 * Backs the admin game query page in the same way as the list page: non-admins are redirected to
 * the login page, and GameId returns the id from the query string only when a game row with that
 * id is found. Gamesid parses without a database check, so the lookup in GameId is what filters
 * out unknown ids.
 */
using dal.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace noodles.admin
{
    public partial class Admin_GameQuery : System.Web.UI.Page
    {
        private int _Gamesid;
        /// <summary>
        /// A negative value such as -5 parses and is returned, but GameId's Gamesid &gt; 0 test
        /// then yields an empty string.
        /// </summary>
        public int Gamesid
        {
            get
            {
                try
                {
                    _Gamesid = Request.QueryString["Gamesid"] == null ? 0
                    : Int32.Parse(Request.QueryString["Gamesid"]);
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
            }



        }



        public string GameId()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game != null)
                {
                    span.Append(string.Format("{0}", game.GameId));

                }
            }
            return span.ToString();
        }





    }
}
