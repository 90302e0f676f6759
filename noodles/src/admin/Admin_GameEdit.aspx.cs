/*
 * Renders the edit form for one game as HTML fragments for the admin page. Each public method is
 * called from the markup and returns a string: either an HTML-encoded field value or a run of
 * <option> tags with the stored value marked selected. Every method first reads Gamesid, which
 * parses the query string. On its first successful parse in a request, Gamesid looks the game up
 * and keeps whether it exists in _GameFound, and later reads reuse that flag. Each method then
 * fetches the game row again on its own, so the methods share no loaded row and can be called in
 * any order, while Page_Load sends visitors without an admin session to the login page.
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
    public partial class Admin_GameEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Overwritten on every read of Gamesid, so it carries nothing from one read to the next.
        /// </summary>
        private int _Gamesid;
        /// <summary>
        /// Null until a read of Gamesid parses an id; from then on it records whether GetModel
        /// returned a row, and every later read in the request reuses that answer instead of
        /// querying again.
        /// </summary>
        private bool? _GameFound;
        /// <summary>
        /// Yields the game id from the query string, or 0 when the key is absent, is not a valid
        /// Int32, or names no game. Example: ?Gamesid=42 with a matching row gives 42, with no row
        /// gives 0, and ?Gamesid=abc gives 0 because Int32.Parse throws into the catch. Because the
        /// row check happens here, methods that test Gamesid &gt; 0 can rely on the game having
        /// existed when it was first looked up.
        /// </summary>
        public int Gamesid
        {
            get
            {
                try
                {
                    // A missing key gives 0 without parsing; an empty, non-numeric or out-of-range
                    // value makes Int32.Parse throw, and the catch turns that into 0.
                    _Gamesid = Request.QueryString["Gamesid"] == null ? 0
                    : Int32.Parse(Request.QueryString["Gamesid"]);
                    // An id with no game reads as 0; the game is looked up once a request.
                    if (_GameFound == null) _GameFound = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = _Gamesid } }) != null;
                    // Forcing 0 makes every caller's Gamesid > 0 test reject an id with no row; a
                    // negative id that does have a row is kept and still fails those tests.
                    if (!_GameFound.Value) _Gamesid = 0;
                }
                catch
                {
                    // When parsing fails, _GameFound stays null, so each later read in the request
                    // repeats the parse and fails the same way without touching the database.
                    _Gamesid = 0;

                }
                return _Gamesid;

            }


        }
        /// <summary>
        /// Redirect with only a URL ends the response, so none of the render methods run for a
        /// request without a logged-in admin.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }



        }




        /// <summary>
        /// Returns the id as text, or an empty string when Gamesid is 0 or this second lookup finds
        /// no row.
        /// </summary>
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
        






        /// <summary>
        /// Builds the category options from the category table, marking the one equal to the game's
        /// GameCateId as selected. When Gamesid is 0 the category list is still queried but no
        /// options are written, so the select renders empty. The game row is fetched again for each
        /// category, so N categories cost N+1 queries counting the list itself.
        /// </summary>
        public string GameEditCate()
        {
            var span = new StringBuilder();
            var gameCategorys = GameCategoryforDal.m_GameGategoryforDal.GetList("1=1", 1000, 1, false, "GameCateId,GameCateName"); //从数据库得到 编辑产品类型表。
            if (Gamesid > 0)
            {
                foreach (var gameCategory in gameCategorys)
                {
                    var model = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                    // model is used without a null check; this relies on Gamesid > 0 meaning the
                    // row was found when Gamesid first looked it up.
                    if (model.GameCateId == gameCategory.GameCateId)
                    {
                        // Category names come from the database and are HTML-encoded; the numeric
                        // id goes into the value attribute as is.
                        span.Append(string.Format("<option value=\"{0}\" selected>{1}</option>", gameCategory.GameCateId, HttpUtility.HtmlEncode(gameCategory.GameCateName)));
                    }
                    else
                    {
                        span.Append(string.Format("<option value=\"{0}\">{1}</option>", gameCategory.GameCateId, HttpUtility.HtmlEncode(gameCategory.GameCateName)));

                    }

                }


            }
            return span.ToString();
        }


        /// <summary>
        /// Same pattern as GameEditCate for languages: one option per LanguageId, selected where it
        /// equals the game's GameLang, and nothing written when Gamesid is 0.
        /// </summary>
        public string GameEditLang()
        {
            var span = new StringBuilder();
            var Languages = LanguageDal.m_LanguageforDal.GetList("1=1", 1000, 1, false, "LanguageId,LanguageName"); //从数据库得到 编辑语言表。
            if (Gamesid > 0)
            {
                foreach (var Language in Languages)
                {
                    var model = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                    // GameLang is compared with LanguageId, so the game stores its language as the
                    // id, not the name.
                    if (model.GameLang == Language.LanguageId)
                    {
                        span.Append(string.Format("<option value=\"{0}\" selected>{1}</option>", Language.LanguageId, HttpUtility.HtmlEncode(Language.LanguageName)));
                    }
                    else
                    {
                        span.Append(string.Format("<option value=\"{0}\">{1}</option>", Language.LanguageId, HttpUtility.HtmlEncode(Language.LanguageName)));

                    }

                }


            }
            return span.ToString();
        }






        /// <summary>
        /// Returns GameJuJue HTML-encoded for use inside a form field, or an empty string when
        /// Gamesid is 0.
        /// </summary>
        public string GameEditJujue()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameJuJue)));
            }
            return span.ToString();
        }






        /// <summary>
        /// Writes the four options 1 to 4 with the stored GamePower selected. The four checks are
        /// separate ifs, but at most one can match, so at most one set of four options is written;
        /// a GamePower outside 1 to 4 yields an empty string and the select has no options.
        /// </summary>
        public string GameEditPower()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game.GamePower == 1)
                {
                    span.Append(string.Format("<option  value=\"1\" selected>免费软件</option>" ));
                    span.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    span.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    span.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (game.GamePower == 2)
                {
                    span.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    span.Append(string.Format("<option  value=\"2\" selected>试用软件</option>"));
                    span.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    span.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (game.GamePower == 3)
                {
                    span.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    span.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    span.Append(string.Format("<option  value=\"3\" selected>商用软件</option>"));
                    span.Append(string.Format("<option  value=\"4\">收费软件</option>"));
                }
                if (game.GamePower == 4)
                {
                    span.Append(string.Format("<option  value=\"1\">免费软件</option>"));
                    span.Append(string.Format("<option  value=\"2\">试用软件</option>"));
                    span.Append(string.Format("<option  value=\"3\">商用软件</option>"));
                    span.Append(string.Format("<option  value=\"4\" selected>收费软件</option>"));
                }


            }
            return span.ToString();
        }
        /// <summary>
        /// Returns the encoded GameSus text for the notes field; empty when Gamesid is 0.
        /// </summary>
        public string GameEditNotes()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameSus)));
            }
            return span.ToString();
        }
        /// <summary>
        /// The name is HTML-encoded so characters such as &lt; or &amp; show as text; a stored
        /// A&amp;B comes back as A&amp;amp;B.
        /// </summary>
        public string GameEditName()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameName)));


            }
            return span.ToString();
        }
       
        /// <summary>
        /// Returns the name of the user whose id is stored on the game. Unlike the other methods it
        /// does not test Gamesid &gt; 0; null checks on the game and on the user decide instead,
        /// and either one missing yields an empty string.
        /// </summary>
        public string UserName()
        {
            var span = new StringBuilder();
            var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
            // The user lookup runs only when a game row came back, so an unknown game never
            // queries the user table.
            var user = game == null ? null : UserforDal.m_UserforDal.GetModel("UserId=@UserId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@UserId", ParamValue = game.UserId } });
            if (user != null) span.Append(string.Format("{0}", HttpUtility.HtmlEncode(user.UserName)));

            return span.ToString();
        }


        /// <summary>
        /// Returns GameQuanImg encoded, or an empty string when Gamesid is 0; GameEditFenImg below
        /// does the same for GameFenImg.
        /// </summary>
        public string GameEditQuanImg()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameQuanImg)));
            }
            return span.ToString();
        }
        public string GameEditFenImg()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameFenImg)));
            }
            return span.ToString();
        }

        /// <summary>
        /// GameSimple is encoded like the other text fields; the row is fetched only when Gamesid
        /// is positive.
        /// </summary>
        public string GameEditSimple()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameSimple)));
            }
            return span.ToString();
        }
        /// <summary>
        /// GameImg and the lettered variants A to E below share this pattern with one query per
        /// call, so a form showing all six images runs six game lookups.
        /// </summary>
        public string GameEditImg()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImg)));
            }
            return span.ToString();
        }
        public string GameEditImgA()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImgA)));
            }
            return span.ToString();
        }
        public string GameEditImgB()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImgB)));
            }
            return span.ToString();
        }
        public string GameEditImgC()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImgC)));
            }
            return span.ToString();
        }
        public string GameEditImgD()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImgD)));
            }
            return span.ToString();
        }
        public string GameEditImgE()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameImgE)));
            }
            return span.ToString();
        }

        /// <summary>
        /// Returns GameBig encoded; empty when Gamesid is 0.
        /// </summary>
        public string GameEditBig()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameBig)));
            }
            return span.ToString();
        }
        /// <summary>
        /// Returns GameVersion encoded, for prefilling the version field.
        /// </summary>
        public string GameEditVersion()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameVersion)));


            }
            return span.ToString();
        }

        /// <summary>
        /// GameFen passes through the {0} format item without HtmlEncode, so the text is whatever
        /// its ToString gives under the current culture.
        /// </summary>
        public string GameEditFen()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameFen));
            }
            return span.ToString();
        }
       
        /// <summary>
        /// Writes the five options 1 to 5 with the stored GameGrade selected; any other grade,
        /// including 0, yields an empty string and an empty select.
        /// </summary>
        public string GameEditGrade()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game.GameGrade == 1)
                {
                    span.Append(string.Format("<option  value=\"1\" selected>一星</option>"

                        ));
                    span.Append(string.Format("<option  value=\"2\">二星</option>"));
                    span.Append(string.Format("<option  value=\"3\">三星</option>"));
                    span.Append(string.Format("<option  value=\"4\">四星</option>"));
                    span.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (game.GameGrade == 2)
                {
                    span.Append(string.Format("<option  value=\"1\">一星</option>"

                        ));
                    span.Append(string.Format("<option  value=\"2\" selected>二星</option>"));
                    span.Append(string.Format("<option  value=\"3\">三星</option>"));
                    span.Append(string.Format("<option  value=\"4\">四星</option>"));
                    span.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (game.GameGrade == 3)
                {
                    span.Append(string.Format("<option  value=\"1\">一星</option>"

                        ));
                    span.Append(string.Format("<option  value=\"2\">二星</option>"));
                    span.Append(string.Format("<option  value=\"3\" selected>三星</option>"));
                    span.Append(string.Format("<option  value=\"4\">四星</option>"));
                    span.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (game.GameGrade == 4)
                {
                    span.Append(string.Format("<option  value=\"1\">一星</option>"

                        ));
                    span.Append(string.Format("<option  value=\"2\">二星</option>"));
                    span.Append(string.Format("<option  value=\"3\">三星</option>"));
                    span.Append(string.Format("<option  value=\"4\" selected>四星</option>"));
                    span.Append(string.Format("<option  value=\"5\">五星</option>"));
                }
                if (game.GameGrade == 5)
                {
                    span.Append(string.Format("<option  value=\"1\">一星</option>"

                        ));
                    span.Append(string.Format("<option  value=\"2\">二星</option>"));
                    span.Append(string.Format("<option  value=\"3\">三星</option>"));
                    span.Append(string.Format("<option  value=\"4\">四星</option>"));
                    span.Append(string.Format("<option  value=\"5\" selected>五星</option>"));
                }

            }
            return span.ToString();
        }
        /// <summary>
        /// GameMood, and GameZan, GameCai and GameDowns below, are written through {0} without
        /// encoding, unlike the text fields above.
        /// </summary>
        public string GameEditMood()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameMood));
            }
            return span.ToString();
        }
        public string GameEditZan()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameZan));
            }
            return span.ToString();
        }
        public string GameEditCai()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameCai));
            }
            return span.ToString();
        }
        public string GameEditDowns()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameDowns));
            }
            return span.ToString();
        }


        /// <summary>
        /// Returns GameLink encoded; GameEditLinks below does the same for GameLinks.
        /// </summary>
        public string GameEditLink()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameLink)));
            }
            return span.ToString();
        }

        public string GameEditLinks()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameLinks)));
            }
            return span.ToString();
        }
    
        public string GameEditContent()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameCtt));
            }
            return span.ToString();
        }




        /// <summary>
        /// Writes the status options 0 to 3 with the stored GameStatus selected; a status outside 0
        /// to 3 yields no options. Status 0 is itself an option, so a game with status 0 shows the
        /// first option selected.
        /// </summary>
        public string GameEditSta()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game.GameStatus == 0)
                {
                    span.Append(string.Format("<option value=\"0\" selected>请选择</option>"));
                    span.Append(string.Format("<option value=\"1\">通过</option>"));
                    span.Append(string.Format("<option value=\"2\">不通过</option>"));
                    span.Append(string.Format("<option value=\"3\">下线</option>"));
                }
                if (game.GameStatus == 1)
                {
                    span.Append(string.Format("<option value=\"0\">请选择</option>"));
                    span.Append(string.Format("<option value=\"1\" selected>通过</option>"));
                    span.Append(string.Format("<option value=\"2\">不通过</option>"));
                    span.Append(string.Format("<option value=\"3\">下线</option>"));
                }
                if (game.GameStatus == 2)
                {
                    span.Append(string.Format("<option value=\"0\">请选择</option>"));
                    span.Append(string.Format("<option value=\"1\">通过</option>"));
                    span.Append(string.Format("<option value=\"2\" selected>不通过</option>"));
                    span.Append(string.Format("<option value=\"3\">下线</option>"));
                }
                if (game.GameStatus == 3)
                {
                    span.Append(string.Format("<option value=\"0\">请选择</option>"));
                    span.Append(string.Format("<option value=\"1\">通过</option>"));
                    span.Append(string.Format("<option value=\"2\">不通过</option>"));
                    span.Append(string.Format("<option value=\"3\" selected>下线</option>"));
                }

            }
            return span.ToString();
        }




        /// <summary>
        /// Only two options: GameTop 0 selects option 0, and any other value, for example 2 or -1,
        /// selects option 1.
        /// </summary>
        public string GameEditTop()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game.GameTop == 0)
                {
                    span.Append(string.Format("<option value=\"0\"  selected>不置顶</option>"));
                    span.Append(string.Format("<option value=\"1\">置顶</option>"));

                }
                else
                {
                    span.Append(string.Format("<option value=\"0\">不置顶</option>"));
                    span.Append(string.Format("<option value=\"1\"  selected>置顶</option>"));
                }


            }
            return span.ToString();
        }

        /// <summary>
        /// Same two-way choice as GameEditTop: GameRotion 0 selects option 0, and every nonzero
        /// value selects option 1.
        /// </summary>
        public string GameEditRotion()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                if (game.GameRotion == 0)
                {
                    span.Append(string.Format("<option value=\"0\" selected>不加入</option>"));
                    span.Append(string.Format("<option value=\"1\">加入</option>"));

                }
                else
                {
                    span.Append(string.Format("<option value=\"0\">不加入</option>"));
                    span.Append(string.Format("<option value=\"1\"  selected>加入</option>"));
                }


            }
            return span.ToString();
        }
        /// <summary>
        /// Returns GameRotion as a bare number rather than options; GameEditRotion builds its
        /// select from the same field.
        /// </summary>
        public string GameRotionKg()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", game.GameRotion));
            }
            return span.ToString();
        }
        /// <summary>
        /// Returns GameRotionImg encoded; empty when Gamesid is 0.
        /// </summary>
        public string GameRotionImg()
        {
            var span = new StringBuilder();
            if (Gamesid > 0)
            {
                var game = GameforDal.m_WebGameforDal.GetModel("GameId=@GameId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@GameId", ParamValue = Gamesid } });
                span.Append(string.Format("{0}", HttpUtility.HtmlEncode(game.GameRotionImg)));
            }
            return span.ToString();
        }


        /// <summary>
        /// Concatenates the WebFilefor column of every config row GetList returns, with no
        /// separator between rows. It does not read Gamesid, so it renders even when no game is
        /// chosen.
        /// </summary>
        public string PicFormat()
        {

            var span = new StringBuilder();
            var webconfig = ConfigDal.m_WebConfigDal.GetList("1=1", 1, 1, true, "WebFilefor");
            foreach (var model in webconfig)
            {
                span.Append(string.Format("{0}", model.WebFilefor));
            }
            return span.ToString();
        }




    }
}
