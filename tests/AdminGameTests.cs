/*
 * End-to-end checks of the admin game area. Each test logs in as admin and drives the
 * Admin_GameBase.ashx handler through form posts, choosing the action with the type field. It
 * reads the admin pages' HTML and asserts on fragments of that markup. It queries the database
 * directly with Site.Sql to confirm what was stored or removed. Each test creates its own
 * categories and games under names from Unique and later finds them by those names. The helpers
 * chain: AddGame makes a fresh category through AddCategory before it posts the game.
 */
using System;
using System.Text.Json;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class AdminGameTests
    {
        /// <summary>
        /// Game, category and comment-admin actions all post here and differ only in the type
        /// field; the public comment post in CommentsAreListedAnsweredAndDeleted goes to
        /// ajax/game.ashx instead.
        /// </summary>
        const string Handler = "ajax/Admin_GameBase.ashx";

        /// <summary>
        /// Posts CateAdd and fails the test unless the JSON answer has Success true. It then looks
        /// up the new category's id by its name, so the name should match only this category's row.
        /// </summary>
        static string AddCategory(Site site, string name)
        {
            Assert.True(site.PostJson(Handler, "type", "CateAdd", "GameCateName", name).GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT GameCateId FROM GameCategoryfor WHERE GameCateName='" + name + "'");
        }

        /// <summary>
        /// Posts a full GameAdd form and returns the raw JSON answer, so callers can check either
        /// Success or Info. Every field except name, category, language, content and the two flags
        /// is fixed. The tests later compare the fixed values against stored rows and pages, for
        /// example grade 4 and the icon and carousel image paths.
        /// </summary>
        static JsonElement AddGame(Site site, string name, string cate, string lang, string text, string top, string rotion)
        {
            return site.PostJson(Handler, "type", "GameAdd", "Game_Name", name, "Game_Simple", "简介" + name, "img", "/upfile/GamePic/icon.jpg",
                "imgSelf", "a.jpg", "imgSelfs", "b.jpg", "imgSelfn", "c.jpg", "imgSelfj", "d.jpg", "imgSelfz", "e.jpg", "Game_Cate", cate,
                "Game_Big", "12MB", "Game_Lang", lang, "Game_Grade", "4", "Game_Fen", "8.5", "Game_Version", "1.0", "Game_Mood", "5",
                "Game_Zan", "6", "Game_Cai", "7", "Game_Downs", "8", "Game_grant", "2", "Game_Link", "http://down/a", "Game_Links", "http://down/b",
                "text", text, "Rotionimg", "/upfile/GamePic/rotion.jpg", "Game_Rotion", rotion, "Game_Top", top);
        }

        /// <summary>
        /// Adds a game in a new category, with language 1 and non-empty HTML content. It asserts
        /// success and gives back the GameId found by the game's name. The top and rotion flags
        /// default to 0, so the game stays off the recommended and carousel lists.
        /// </summary>
        static string AddGame(Site site, string name, string top = "0", string rotion = "0")
        {
            Assert.True(AddGame(site, name, AddCategory(site, Unique("cate")), "1", "<p>游戏介绍</p>", top, rotion).GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT GameId FROM Gamefor WHERE GameName='" + name + "'");
        }

        /// <summary>
        /// Posts a GameEdit form for one game id. Apart from the name, category, language, status
        /// and content, every field gets a new fixed value, so
        /// EditPageShowsTheStoredGameAndSavesTheReview can check that an edit overwrites the stored
        /// values. Examples are the imgs path, the refusal reason and status.
        /// </summary>
        static JsonElement EditGame(Site site, string id, string name, string cate, string lang, string status, string text)
        {
            return site.PostJson(Handler, "type", "GameEdit", "Game_Edit_Id", id, "Game_Edit_Name", name, "Game_Edit_Simple", "新简介",
                "img", "/upfile/GamePic/new.jpg", "imgSelf", "a2.jpg", "imgSelfs", "b2.jpg", "imgSelfn", "c2.jpg", "imgSelfj", "d2.jpg", "imgSelfz", "e2.jpg",
                "imgs", "/upfile/GamePic/quan.jpg", "imgd", "/upfile/GamePic/fen.jpg", "Game_Edit_Cate", cate, "Game_Edit_Big", "20MB",
                "Game_Edit_Grade", "5", "Game_Edit_Fen", "9", "Game_Edit_Lang", lang, "Game_Edit_Version", "2.0", "Game_Edit_Mood", "15",
                "Game_Edit_Zan", "16", "Game_Edit_Cai", "17", "Game_Edit_Top", "1", "Game_Edit_grant", "3", "Game_Edit_Downs", "18",
                "Game_Edit_Rotion", "1", "Rotionimg", "/upfile/GamePic/r2.jpg", "Game_Edit_Link", "http://down/c", "Game_Edit_Links", "http://down/d",
                "Game_Edit_Jujue", "截图不清晰", "Game_Edit_Notes", "备注", "Game_Edit_Status", status, "text", text);
        }

        /// <summary>
        /// Sends a list request of the given type with one filter field and asks for page 1 of size
        /// 10. Callers that filter on nothing pass a placeholder field x with an empty value.
        /// </summary>
        static JsonElement GameList(Site site, string type, string field, string value)
        {
            return site.PostJson(Handler, "type", type, field, value, "pagesize", "10", "pageindex", "1");
        }

        [Fact]
        public void ImagePageMethodsStoreTheUploadUnderTheDatedGamePicFolder()
        {
            // The upload is expected under a folder named for today's date in yyyyMMdd form, built
            // here in the same form.
            string folder = "/upfile/GamePic/" + DateTime.Now.ToString("yyyyMMdd") + "/";
            // Each suffix names its own page method, SaveImg plus the letter, and its own form
            // field, ImgCoding plus the letter. The empty suffix covers the plain SaveImg and
            // ImgCoding pair.
            foreach (string letter in new[] { "", "s", "n", "p", "j", "z", "m", "b", "c" })
            {
                string path = AdminSettingsTests.SaveImage(new Site().Admin(), "Admin_GameAdd.aspx/SaveImg" + letter, "ImgCoding" + letter);
                Assert.Matches(folder + @"\d{10}\.jpg$", path);
                // The returned path is cut from /upfile/ onward so the site-relative file can be
                // fetched and checked as a served PNG.
                Assert.True(AdminSettingsTests.ServesPng(path.Substring(path.IndexOf("/upfile/"))));
            }
        }

        [Fact]
        public void AddPageAddsGameThatTheListShows()
        {
            var site = new Site().Admin();
            string cateName = Unique("cate"), cate = AddCategory(site, cateName), name = Unique("game");
            // The add page must already list the category just created as a select option, with
            // its id as the value and its name as the text.
            Assert.Contains("<option value=\"" + cate + "\">" + cateName + "</option>", site.Get("admin/Admin_GameAdd.aspx"));
            Assert.True(AddGame(site, name, cate, "1", "<p>游戏介绍</p>", "0", "0").GetProperty("Success").GetBoolean());
            // A game added through the admin form is stored with GameStatus 1, the posted
            // category, and the posted icon and carousel image paths.
            Assert.Equal("1|" + cate + "|/upfile/GamePic/icon.jpg|/upfile/GamePic/rotion.jpg", Site.Sql("SELECT GameStatus, GameCateId, GameImg, GameRotionImg FROM Gamefor WHERE GameName='" + name + "'"));
            // With status 1 the new game shows in the plain GameList listing, its name in the l2
            // cell.
            Assert.Contains("<li class=\"l2\">" + name + "</li>", GameList(site, "GameList", "x", "").GetProperty("pagelist").GetString());
        }

        [Fact]
        public void GameWithEmptyContentIsRefused()
        {
            var site = new Site().Admin();
            string name = Unique("game"), id = AddGame(site, name);
            // Content that is only an empty paragraph counts as empty, so the add is refused even
            // though every other field is filled.
            var answer = AddGame(site, Unique("empty"), "1", "1", "<p></p>", "0", "0");
            Assert.False(answer.GetProperty("Success").GetBoolean());
            // On this refusal Info is JSON null, not an error text.
            Assert.Equal(JsonValueKind.Null, answer.GetProperty("Info").ValueKind);
            // An edit whose content is only a line break is refused too, and the stored name stays
            // as it was.
            Assert.False(EditGame(site, id, "改名", "1", "1", "1", "<br/>").GetProperty("Success").GetBoolean());
            Assert.Equal(name, Site.Sql("SELECT GameName FROM Gamefor WHERE GameId=" + id));
        }

        [Fact]
        public void EditPageShowsTheStoredGameAndSavesTheReview()
        {
            var site = new Site().Admin();
            string name = Unique("game"), id = AddGame(site, name), lang = AddLanguage(site), cateName = Unique("cate"), cate = AddCategory(site, cateName);
            string page = site.Get("admin/Admin_GameEdit.aspx?Gamesid=" + id);
            Assert.Contains("<p>上传者：</p>", page);
            Assert.Contains("name=\"Game_Edit_Id\" value=\"" + id + "\"", page);
            Assert.Contains("name=\"Game_Edit_Name\" value=\"" + name + "\"", page);
            Assert.Contains("name=\"img\" value=\"/upfile/GamePic/icon.jpg\"", page);
            // The grade stored by AddGame, 4, comes back as the selected option whose label means
            // four stars.
            Assert.Contains("<option  value=\"4\" selected>四星</option>", page);
            // The stored HTML content is shown HTML-encoded inside the textarea, so the editor
            // gets the raw markup back.
            Assert.Contains("<textarea name=\"text\">&lt;p&gt;游戏介绍&lt;/p&gt;</textarea>", page);
            // This review saves status 2 together with the new name, category and language, and
            // the refusal reason from EditGame.
            Assert.True(EditGame(site, id, name + "改", cate, lang, "2", "<p>新介绍</p>").GetProperty("Success").GetBoolean());
            page = site.Get("admin/Admin_GameEdit.aspx?Gamesid=" + id);
            Assert.Contains("name=\"Game_Edit_Name\" value=\"" + name + "改\"", page);
            Assert.Contains("<option value=\"" + cate + "\" selected>" + cateName + "</option>", page);
            Assert.Contains("selected>" + Site.Sql("SELECT LanguageName FROM Languagefor WHERE LanguageId=" + lang) + "</option>", page);
            Assert.Contains("name=\"imgs\" value=\"/upfile/GamePic/quan.jpg\"", page);
            // Status 2 is shown as the selected option labelled as not passed.
            Assert.Contains("<option value=\"2\" selected>不通过</option>", page);
            Assert.Contains("name=\"Game_Edit_Jujue\" value=\"截图不清晰\"", page);
            // The game showed in GameList while its status was 1 (see
            // AddPageAddsGameThatTheListShows). Once the review sets status 2, GameList leaves it
            // out.
            Assert.DoesNotContain("<li class=\"l2\">" + name, GameList(site, "GameList", "x", "").GetProperty("pagelist").GetString());
        }

        [Fact]
        public void EditPageNamesTheUploaderAndOpensWithoutAGame()
        {
            var site = new Site().Admin();
            string id = AddGame(site, Unique("game")), user = Unique("user");
            // Without a Gamesid the edit page still renders, with an empty uploader name.
            Assert.Contains("<p>上传者：</p>", site.Get("admin/Admin_GameEdit.aspx"));
            // An id with no game behind it gives the form with an empty name field rather than an
            // error page.
            Assert.Contains("name=\"Game_Edit_Name\" value=\"\"", site.Get("admin/Admin_GameEdit.aspx?Gamesid=999999999"));
            // Both statements run in one Sql call, so last_insert_rowid() is the id of the user
            // row inserted just before and becomes the game's uploader.
            Site.Sql("INSERT INTO Userfor (UserName) VALUES ('" + user + "'); UPDATE Gamefor SET UserId=last_insert_rowid() WHERE GameId=" + id);
            Assert.Contains("<p>上传者：" + user + "</p>", site.Get("admin/Admin_GameEdit.aspx?Gamesid=" + id));
        }

        [Fact]
        public void ListDeletesGameOnce()
        {
            var site = new Site().Admin();
            string id = AddGame(site, Unique("game"));
            // The list page, given a Gamesid, puts that id into the gamedelid field of its delete
            // form.
            Assert.Contains("name=\"gamedelid\" value=\"" + id + "\"", site.Get("admin/Admin_GameList.aspx?Gamesid=" + id));
            // gamedel answers plain text, not JSON: ok when a row was deleted, and error on the
            // second call because the game is already gone.
            Assert.Equal("ok", site.Post(Handler, "type", "gamedel", "gamedelid", id));
            Assert.Equal("error", site.Post(Handler, "type", "gamedel", "gamedelid", id));
        }

        [Fact]
        public void SearchFindsGameByIdAndName()
        {
            var site = new Site().Admin();
            string name = Unique("game"), id = AddGame(site, name);
            Assert.Contains("name=\"GameQueryId\" value=\"" + id + "\"", site.Get("admin/Admin_GameQuery.aspx?Gamesid=" + id));
            // GameQueryList searches by id, and its row links to the edit page for that id.
            Assert.Contains("Admin_GameEdit.aspx?Gamesid=" + id + "\"", GameList(site, "GameQueryList", "GameQueryId", id).GetProperty("pagelist").GetString());
            var byName = GameList(site, "GameQueryLists", "GameQueryName", name);
            // GameQueryLists searches by name; the unique name matches exactly one game, so there
            // is one page.
            Assert.Equal(1, byName.GetProperty("pagecount").GetInt32());
            Assert.Contains("<li class=\"l2\">" + name + "</li>", byName.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void CategoriesAreAddedRenamedAndDeleted()
        {
            var site = new Site().Admin();
            // The name holds a space and double quotes, to check they survive the list markup and
            // the edit form's value attribute.
            string name = Unique("益智 \"解谜\""), id = AddCategory(site, name);
            Assert.Contains("<li class='l2' id='item'>" + name + "</li>", site.Get("admin/Admin_GameCateGoryList.aspx"));
            // Reads the fields of the edit page's form that posts to Admin_GameBase.ashx. The id
            // field must carry the category's id.
            var form = AdminSettingsTests.Form(site.Get("admin/Admin_GameCateGoryEdit.aspx?Catesid=" + id), "Admin_GameBase.ashx");
            Assert.Equal(id, form["gamecateeditid"]);
            // Posting the form back unchanged must succeed and leave the stored name identical,
            // quotes included. That shows the page encodes the name so a browser would send it
            // back as stored.
            Assert.True(AdminSettingsTests.PostJson(site, Handler, form).GetProperty("Success").GetBoolean());
            Assert.Equal(name, Site.Sql("SELECT GameCateName FROM GameCategoryfor WHERE GameCateId=" + id));
            // CateEdit renames the category by id, and the list page then shows the new name.
            Assert.True(site.PostJson(Handler, "type", "CateEdit", "gamecateeditid", id, "gamecateeditname", name + "改").GetProperty("Success").GetBoolean());
            Assert.Contains("<li class='l2' id='item'>" + name + "改</li>", site.Get("admin/Admin_GameCateGoryList.aspx"));
            // CataDel removes the category, after which its name is nowhere on the list page.
            Assert.True(site.PostJson(Handler, "type", "CataDel", "id", id).GetProperty("Success").GetBoolean());
            Assert.DoesNotContain(name, site.Get("admin/Admin_GameCateGoryList.aspx"));
        }

        [Fact]
        public void CategoryThatGamesUseIsNotDeleted()
        {
            var site = new Site().Admin();
            string id = AddGame(site, Unique("game")), cate = Site.Sql("SELECT GameCateId FROM Gamefor WHERE GameId=" + id);
            // This category holds a game, so CataDel answers Success false.
            Assert.False(site.PostJson(Handler, "type", "CataDel", "id", cate).GetProperty("Success").GetBoolean());
            // The category row is still there after the refused delete.
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM GameCategoryfor WHERE GameCateId=" + cate));
        }

        [Fact]
        public void CommentsAreListedAnsweredAndDeleted()
        {
            var site = new Site().Admin();
            string game = AddGame(site, Unique("game")), text = Unique("comment");
            // The comment is posted through the public game handler with the admin's session, then
            // found by its title.
            Assert.True(site.PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", game, "text", text).GetProperty("Success").GetBoolean());
            string id = Site.Sql("SELECT GameComId FROM GameCommentfor WHERE GameComTitle='" + text + "'");
            // The PinLun type on the admin handler lists comments (10 a page), not posts one.
            string list = site.PostJson(Handler, "type", "PinLun", "pagesize", "10", "pageindex", "1").GetProperty("pagelist").GetString();
            Assert.Contains("<li class=\"l2\">" + text + "</li>", list);
            Assert.Contains("Admin_GameCommentEdit.aspx?Commentid=" + id + "\"", list);
            string page = site.Get("admin/Admin_GameCommentEdit.aspx?Commentid=" + id);
            Assert.Contains("<textarea name=\"con\">" + text + "</textarea>", page);
            // For a comment with no reply, the reply box is prefilled with a red prefix that reads
            // as admin reply.
            Assert.Contains("<textarea name=\"text\"><font color=\"red\">管理员回复</font>：</textarea>", page);
            // Comment saves the reply text and a status for the comment id. The edit page then
            // shows the saved reply in place of the prefix.
            Assert.True(site.PostJson(Handler, "type", "Comment", "gamecomsid", id, "con", text, "text", "谢谢支持", "commenteditstatus", "1").GetProperty("Success").GetBoolean());
            Assert.Contains("<textarea name=\"text\">谢谢支持</textarea>", site.Get("admin/Admin_GameCommentEdit.aspx?Commentid=" + id));
            // CommDel answers ok once and error when the comment no longer exists.
            Assert.Equal("ok", site.Post(Handler, "type", "CommDel", "id", id));
            Assert.Equal("error", site.Post(Handler, "type", "CommDel", "id", id));

            // This second comment belongs to a game that is deleted straight after. Its title
            // carries HTML tags.
            string gone = AddGame(site, Unique("game")), marked = "<b>" + Unique("comment") + "</b>";
            Assert.True(site.PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", gone, "text", marked).GetProperty("Success").GetBoolean());
            Assert.Equal("ok", site.Post(Handler, "type", "gamedel", "gamedelid", gone));
            list = site.PostJson(Handler, "type", "PinLun", "pagesize", "10", "pageindex", "1").GetProperty("pagelist").GetString();
            // The comment stays listed after its game is deleted, with its title HTML-encoded
            // rather than rendered.
            Assert.Contains("<li class=\"l2\">" + System.Net.WebUtility.HtmlEncode(marked) + "</li>", list);
        }

        [Fact]
        public void RecommendedAndCarouselListsShowTheFlaggedGames()
        {
            var site = new Site().Admin();
            string top = Unique("top"), rotion = Unique("rotion");
            // The recommended game's name carries HTML tags, so its listing must show them
            // encoded.
            AddGame(site, "<b>" + top + "</b>", "1", "0");
            AddGame(site, rotion, "0", "1");
            string topList = site.Get("admin/Admin_GameTopList.aspx"), rotionList = site.Get("admin/Admin_GameRotionList.aspx");
            // Each list shows only the games with its own flag set: top for the recommended list,
            // rotion for the carousel.
            Assert.Contains("<li class=\"l2\">&lt;b&gt;" + top + "&lt;/b&gt;</li>", topList);
            Assert.DoesNotContain(rotion, topList);
            Assert.Contains("<li class=\"l2\">" + rotion + "</li>", rotionList);
            Assert.DoesNotContain(top, rotionList);
        }
    }
}
