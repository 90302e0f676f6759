/*
 * xUnit tests that drive the running site over HTTP and read its database through Site.Sql to
 * check the game and app pages, the list handlers and the like, dislike, download and comment
 * counters. The helpers Category and Game build the data each test needs: a category added through
 * the admin handler and appended to settings row 1's game or app category list, then a published
 * game in it; Column reads one integer column back from the game's row. Names come from Unique, so
 * each assertion finds rows its own test made. Tests that change a shared setting restore its
 * earlier value in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class GameTests
    {
        /// <summary>
        /// A new category of games (or apps), added to the game (or app) category list of settings row 1; gives its id.
        /// </summary>
        static int Category(Site site, string name, bool game)
        {
            // The post must succeed before the lookup below, because the new id is only found by
            // reading the row back by its name.
            Assert.True(site.PostJson("ajax/Admin_GameBase.ashx", "type", "CateAdd", "GameCateName", name).GetProperty("Success").GetBoolean());
            // The id is looked up by name, so the name has to be unique among categories for the
            // query to find this row.
            string id = Site.Sql("SELECT GameCateId FROM GameCategoryfor WHERE GameCateName='" + name + "'");
            // The settings handler takes all the para fields in one post, so the list starts with
            // the handler type and the settings row pid 1, and name/value pairs follow.
            var fields = new List<string> { "type", "Para", "pid", "1" };
            // Each of these settings columns is read and posted back as it stands, except the one
            // list that gains the new id, so the save carries the row's current values for all of
            // them.
            foreach (string n in new[] { "GameClassPara", "AppClassPara", "SensitivePara", "SoftClassPara", "SoftaClassPara", "SoftwClassPara",
                "SofteClassPara", "SoftrClassPara", "SofttClassPara", "SoftyClassPara", "SoftuClassPara" })
            {
                // ifnull turns a NULL column into an empty string, so the append below can test
                // for emptiness instead of handling NULL.
                string value = Site.Sql("SELECT ifnull(Web" + n + ", '') FROM Configfor WHERE WebId=1");
                // Worked example: a game list "3,7" with new id 12 becomes "3,7,12", while an
                // empty list becomes just "12" with no leading comma; the other list is left
                // unchanged.
                if (n == (game ? "GameClassPara" : "AppClassPara")) value = value == "" ? id : value + "," + id;
                fields.Add(n);
                fields.Add(value);
            }
            // The returned id is the string read back after CateAdd, parsed only after the
            // settings save has succeeded.
            Assert.True(site.PostJson("ajax/Admin_Other.ashx", fields.ToArray()).GetProperty("Success").GetBoolean());
            return int.Parse(id);
        }

        /// <summary>
        /// A new published game of the new category cate, a top tile and in the carousel; gives its id.
        /// </summary>
        static int Game(string name, string cate, bool game)
        {
            // Each call logs in a fresh admin session, and Category below works on that same
            // session.
            var site = new Site().Admin();
            // A new language is added for each game so its id can be looked up by this unique
            // name; the answer to this post is not checked, and the lookup inside the GameAdd call
            // depends on it.
            string lang = Unique("lang");
            site.Post("ajax/Admin_Other.ashx", "type", "lang", "lang_name", lang);
            // The image paths posted here are the ones the home page tests search for: img for the
            // 80 by 80 top tile and Rotionimg for the 580 by 287 carousel slide. Game_Rotion and
            // Game_Top are both 1, and the category argument comes from Category, so the game's
            // category is already in the settings list when the game is added.
            Assert.True(site.PostJson("ajax/Admin_GameBase.ashx", "type", "GameAdd", "Game_Name", name, "Game_Simple", name + " 简介",
                "img", "/img/" + name + ".png", "Game_Cate", Category(site, cate, game).ToString(), "Game_Big", "20MB",
                "Game_Lang", Site.Sql("SELECT LanguageId FROM Languagefor WHERE LanguageName='" + lang + "'"), "Game_Grade", "4", "Game_Fen", "8",
                "Game_Version", "1.0", "Game_grant", "1", "Game_Link", "http://example.com/" + name + ".apk", "Game_Links", "",
                "text", "<p>" + name + " 内容</p>", "Rotionimg", "/img/" + name + "-big.png", "Game_Rotion", "1", "Game_Top", "1").GetProperty("Success").GetBoolean());
            // The game's id is read back by its unique name.
            return int.Parse(Site.Sql("SELECT GameId FROM Gamefor WHERE GameName='" + name + "'"));
        }

        /// <summary>
        /// Reads one column of a game row as an integer; int.Parse throws on any value that isn't
        /// an integer string, which fails the calling test.
        /// </summary>
        static int Column(string column, int game)
        {
            return int.Parse(Site.Sql("SELECT " + column + " FROM Gamefor WHERE GameId=" + game));
        }

        [Fact]
        public void GameHomeShowsTheSettingsCategoriesTopGamesAndCarousel()
        {
            string cate = Unique("动作"), name = Unique("跑酷");
            // The category id is read from the saved game row, so the assertions also check that
            // the game was stored under this category.
            int c = Column("GameCateId", Game(name, cate, true));
            string html = new Site().Get("Game/index.aspx");
            // The category appears as a sub-navigation link to its list page, and the tab on the
            // next line shows it too.
            Assert.Contains("<a href=\"./GameList.aspx?Classid=" + c + "\" class=\"sub-nav-item\">" + cate + "</a>", html);
            Assert.Contains("<li class=\"tab-item\">" + cate + "<", html);
            // The 80 by 80 image is the top tile of the game.
            Assert.Contains("<img src=\"/img/" + name + ".png\" alt=\"" + name + "\" width=\"80\" height=\"80\">", html);
            // The 580 by 287 image is its carousel slide, and J_slide_tmb below shows the carousel
            // markup is on the page.
            Assert.Contains("<img src=\"/img/" + name + "-big.png\" width=\"580\" height=\"287\" alt=\"" + name + "\">", html);
            Assert.Contains("J_slide_tmb", html);
            // The home page must not carry the gamesid input that the detail page renders when a
            // Gamesid is given.
            Assert.DoesNotContain("id=\"gamesid\"", html);
        }

        [Fact]
        public void NewestListsOfTheHomesShowTheGamesOfEachOfTheirCategories()
        {
            // Two games in two different categories are checked, so the newest list must take
            // games from each game category and not just from one.
            foreach (int g in new[] { Game(Unique("消除"), Unique("益智"), true), Game(Unique("塔防"), Unique("策略"), true) })
            {
                string link = "href=\"./index.aspx?Gamesid=" + g + "\"";
                // The lazy, Singleline match takes only the first GameList block, across line
                // breaks; if the block is missing, Value is empty and Contains fails.
                Assert.Contains(link, Regex.Match(new Site().Get("Game/index.aspx"), "<ul id=\"GameList\">(.*?)</ul>", RegexOptions.Singleline).Value);
                // The same games must be absent from the app home's newest list.
                Assert.DoesNotContain(link, Regex.Match(new Site().Get("App/index.aspx"), "<ul id=\"GameList\">(.*?)</ul>", RegexOptions.Singleline).Value);
            }
            // A category's list holds its newest games even when twelve newer games of another category follow them.
            int olderGame = Game(Unique("围棋"), Unique("棋类"), true), olderApp = Game(Unique("笔记"), Unique("效率"), false);
            // This admin session posts the games below directly, without the Game helper.
            var admin = new Site().Admin();
            // The language id returned here is posted as Game_Lang for each of the twelve games.
            string other = Unique("其他"), lang = AddLanguage(admin);
            // This category is created but not added to the settings lists, so its games belong to
            // neither the game home nor the app home.
            Assert.True(admin.PostJson("ajax/Admin_GameBase.ashx", "type", "CateAdd", "GameCateName", other).GetProperty("Success").GetBoolean());
            // From here on, other holds the category id instead of its name.
            other = Site.Sql("SELECT GameCateId FROM GameCategoryfor WHERE GameCateName='" + other + "'");
            // Twelve games posted after olderGame and olderApp are all newer than them, so any
            // list that took only the newest twelve games overall would drop the two older ones.
            for (int i = 0; i < 12; i++)
            {
                Assert.True(admin.PostJson("ajax/Admin_GameBase.ashx", "type", "GameAdd", "Game_Name", Unique("新作"), "Game_Cate", other, "Game_Lang", lang,
                    "Game_Grade", "4", "text", "<p>新作的内容</p>").GetProperty("Success").GetBoolean());
            }
            // Although twelve newer games follow it, the older game is still in the game home's
            // list.
            Assert.Contains("href=\"./index.aspx?Gamesid=" + olderGame + "\"", Regex.Match(new Site().Get("Game/index.aspx"), "<ul id=\"GameList\">(.*?)</ul>", RegexOptions.Singleline).Value);
            // Likewise the older app stays in the app home's list.
            Assert.Contains("href=\"./index.aspx?Gamesid=" + olderApp + "\"", Regex.Match(new Site().Get("App/index.aspx"), "<ul id=\"GameList\">(.*?)</ul>", RegexOptions.Singleline).Value);
        }

        [Fact]
        public void GameDetailShowsTheGameAndCountsEachView()
        {
            string name = Unique("赛车");
            int g = Game(name, Unique("竞速"), true);
            var site = new Site();
            // The first request to the detail page also counts one view.
            string html = site.Get("Game/index.aspx?Gamesid=" + g);
            Assert.Contains("<h2 id=\"GameName\">" + name + "</h2>", html);
            Assert.Contains("免费软件", html);
            // The download link is the Game_Link that Game posted.
            Assert.Contains("<a href=\"http://example.com/" + name + ".apk\"", html);
            // The detail page carries the game id in a gamesid input, which the form posting to
            // game.ashx on the next line sends back.
            Assert.Contains("<input name=\"gamesid\" id=\"gamesid\" type=\"text\" value=\"" + g + "\" />", html);
            Assert.Contains("<form method=\"post\" action=\"/ajax/game.ashx\">", html);
            // Game posts no GameMood field, and after one view the column reads 1.
            Assert.Equal(1, Column("GameMood", g));
            site.Get("Game/index.aspx?Gamesid=" + g);
            // A second view from the same client adds one more, so views are not counted once per
            // visitor.
            Assert.Equal(2, Column("GameMood", g));
        }

        [Fact]
        public void AppHomeAndDetailAnswerOnTheAppLinksOfTheCode()
        {
            string cate = Unique("工具"), name = Unique("记事");
            // With false, the category goes into the AppClassPara list, so the game appears on the
            // app pages.
            int g = Game(name, cate, false);
            var site = new Site();
            string home = site.Get("App/index.aspx");
            // The app home lists the category as a link to its list page, built like the game
            // home's link.
            Assert.Contains("<a href=\"./GameList.aspx?Classid=" + Column("GameCateId", g) + "\" class=\"sub-nav-item\">" + cate + "</a>", home);
            Assert.Contains("alt=\"" + name + "\" width=\"80\" height=\"80\"", home);
            // The app detail page answers at App/index.aspx with the same Gamesid parameter as the
            // game page.
            Assert.Contains("<h2 id=\"GameName\">" + name + "</h2>", site.Get("App/index.aspx?Gamesid=" + g));
            // Opening the app detail page once counts one view.
            Assert.Equal(1, Column("GameMood", g));
        }

        [Fact]
        public void GameListPageShowsTheCategoryAndListsItsGames()
        {
            string cate = Unique("棋牌"), name = Unique("象棋");
            int g = Game(name, cate, true), c = Column("GameCateId", g);
            var site = new Site();
            // The list page shows the category's name and keeps its id in a hidden classid field
            // for the list requests.
            string html = site.Get("Game/GameList.aspx?Classid=" + c);
            Assert.Contains("<h1 id=\"ClassName\">" + cate + "</h1>", html);
            Assert.Contains("<input type=\"hidden\" name=\"classid\" value=\"" + c + "\" />", html);
            // The game list itself comes from the ajax handler, asked for page 1 of ten in this
            // category.
            var list = site.PostJson("ajax/game.ashx", "type", "GameLists", "classid", c.ToString(), "pagesize", "10", "pageindex", "1");
            // The category is new and holds only this game, so the count is 1.
            Assert.Equal(1, list.GetProperty("pagecount").GetInt32());
            Assert.Contains("<a href=\"./index.aspx?Gamesid=" + g + "\" title=\"" + name + "\"", list.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void AppListPageShowsTheCategoryAndListsItsApps()
        {
            string cate = Unique("影音"), name = Unique("播放");
            int c = Column("GameCateId", Game(name, cate, false));
            var site = new Site();
            // The app list page is reached under the APP path with the same Classid parameter.
            string html = site.Get("APP/GameList.aspx?Classid=" + c);
            Assert.Contains("<h1 id=\"ClassName\">" + cate + "</h1>", html);
            // The page's hidden type field is AppLists, the same type posted to the handler below.
            Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"AppLists\" />", html);
            var list = site.PostJson("ajax/game.ashx", "type", "AppLists", "classid", c.ToString(), "pagesize", "10", "pageindex", "1");
            // The new category holds one app, so the count is 1.
            Assert.Equal(1, list.GetProperty("pagecount").GetInt32());
            Assert.Contains("title=\"" + name + "\"", list.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void PagedGameListTakesOnlyTheGameCategoriesOfTheSettings()
        {
            string game = Unique("射击"), app = Unique("相机");
            Game(game, Unique("枪战"), true);
            Game(app, Unique("拍照"), false);
            // With no classid, GameList pages over the categories in the settings' game list;
            // pagesize 50 asks for page 1 of fifty.
            string list = new Site().PostJson("ajax/game.ashx", "type", "GameList", "pagesize", "50", "pageindex", "1").GetProperty("pagelist").GetString();
            Assert.Contains("title=\"" + game + "\"", list);
            // The app's category is only in the app list, so its name must not appear anywhere in
            // the markup.
            Assert.DoesNotContain(app, list);
        }

        [Fact]
        public void PagedAppListTakesOnlyTheAppCategoriesOfTheSettings()
        {
            string game = Unique("格斗"), app = Unique("地图");
            Game(game, Unique("街机"), true);
            Game(app, Unique("出行"), false);
            // AppList does the same over the settings' app category list, so the game's name must
            // be absent.
            string list = new Site().PostJson("ajax/game.ashx", "type", "AppList", "pagesize", "50", "pageindex", "1").GetProperty("pagelist").GetString();
            Assert.Contains("title=\"" + app + "\"", list);
            Assert.DoesNotContain(game, list);
        }

        [Fact]
        public void LikesCountUpToTheDailyLimitOfTheSettingsThenAreRefused()
        {
            int g = Game(Unique("点赞"), Unique("休闲"), true);
            // WebZan in settings row 1 is the number of likes that are accepted.
            int limit = int.Parse(Site.Sql("SELECT WebZan FROM Configfor WHERE WebId=1"));
            var site = new Site();
            // All the likes are posted by the same client.
            for (int i = 0; i < limit; i++)
            {
                Assert.True(site.PostJson("ajax/game.ashx", "type", "DianZan", "ids", "1", "gamesid", g.ToString()).GetProperty("Success").GetBoolean());
            }
            // One post beyond the limit is refused; worked example: with a limit of 3, posts one
            // to three succeed and the fourth returns Success false.
            Assert.False(site.PostJson("ajax/game.ashx", "type", "DianZan", "ids", "1", "gamesid", g.ToString()).GetProperty("Success").GetBoolean());
            // The refused like is not stored, so the column equals the limit exactly, and the
            // detail page on the next line shows the same number.
            Assert.Equal(limit, Column("GameZan", g));
            Assert.Contains("<span id=\"GameZan\">" + limit + "</span>", site.Get("Game/index.aspx?Gamesid=" + g));
        }

        [Fact]
        public void DislikeIsCounted()
        {
            int g = Game(Unique("踩"), Unique("益智"), true);
            // A single dislike post must succeed and raise GameCai from 0 to 1.
            Assert.True(new Site().PostJson("ajax/game.ashx", "type", "Cai", "ids", "1", "gamesid", g.ToString()).GetProperty("Success").GetBoolean());
            Assert.Equal(1, Column("GameCai", g));
        }

        [Fact]
        public void DownloadIsCounted()
        {
            int g = Game(Unique("下载"), Unique("角色"), true);
            // A single download post must succeed and raise GameDowns from 0 to 1.
            Assert.True(new Site().PostJson("ajax/game.ashx", "type", "DownTj", "ids", "1", "gamesid", g.ToString()).GetProperty("Success").GetBoolean());
            Assert.Equal(1, Column("GameDowns", g));
        }

        [Fact]
        public void PostedCommentIsListedAndCounted()
        {
            int g = Game(Unique("评论"), Unique("冒险"), true);
            var site = new Site();
            string text = Unique("好玩");
            Assert.True(site.PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", text).GetProperty("Success").GetBoolean());
            // The list asks for page 1 of ten with settings row pid 1; its count property is
            // spelled pegecount in the response and is read as such.
            var list = site.PostJson("ajax/game.ashx", "type", "PinlunList", "gamesid", g.ToString(), "pid", "1", "pagesize", "10", "pageindex", "1");
            Assert.Equal(1, list.GetProperty("pegecount").GetInt32());
            Assert.Contains(text, list.GetProperty("pagelist").GetString());
            // The detail page's comment count includes the new comment.
            Assert.Contains("<span id=\"CommentCount\">1</span>", site.Get("Game/index.aspx?Gamesid=" + g));
            // The list gives the page asked for: with a second comment, page two of one comment a page holds the first one.
            string second = Unique("第二条");
            Assert.True(site.PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", second).GetProperty("Success").GetBoolean());
            // With one comment a page, page two holds the first comment, so the newest comment
            // comes first.
            list = site.PostJson("ajax/game.ashx", "type", "PinlunList", "gamesid", g.ToString(), "pid", "1", "pagesize", "1", "pageindex", "2");
            // Worked example: two comments at one a page give a count of 2, and page 2 holds only
            // the earlier text.
            Assert.Equal(2, list.GetProperty("pegecount").GetInt32());
            Assert.Contains(text, list.GetProperty("pagelist").GetString());
            Assert.DoesNotContain(second, list.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void CommentBelowTheModerationThresholdIsNotListed()
        {
            int g = Game(Unique("审核"), Unique("策略"), true);
            var site = new Site();
            string waiting = Unique("待审"), passed = Unique("已审");
            // Both comments are posted with no check of the answer; the next steps look them up by
            // their text.
            site.Post("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", waiting);
            site.Post("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", passed);
            // The current setting is saved, with NULL read as 0, so the finally block can restore
            // it.
            string before = Site.Sql("SELECT ifnull(WebGameComStatus, 0) FROM Configfor WHERE WebId=1");
            // From here on, only comments of status 1 or more are listed.
            Site.Sql("UPDATE Configfor SET WebGameComStatus=1 WHERE WebId=1");
            try
            {
                // The admin handler finds the comment by its stored title, which is the posted
                // text, and sets its status to 1; the other comment keeps its initial status.
                Assert.True(new Site().Admin().PostJson("ajax/Admin_GameBase.ashx", "type", "Comment", "gamecomsid", Site.Sql("SELECT GameComId FROM GameCommentfor WHERE GameComTitle='" + passed + "'"),
                    "con", passed, "text", "", "commenteditstatus", "1").GetProperty("Success").GetBoolean());
                // The list is read after the threshold change, so only the comment the admin
                // passed qualifies.
                string list = site.PostJson("ajax/game.ashx", "type", "PinlunList", "gamesid", g.ToString(), "pid", "1", "pagesize", "10", "pageindex", "1").GetProperty("pagelist").GetString();
                Assert.Contains(passed, list);
                Assert.DoesNotContain(waiting, list);
            }
            finally
            {
                // The saved value is written back even if an assertion above failed, so later
                // tests see the setting as before.
                Site.Sql("UPDATE Configfor SET WebGameComStatus=" + before + " WHERE WebId=1");
            }
        }

        [Fact]
        public void EmptyCommentAndCommentWithAListedWordAreRefusedAndNotStored()
        {
            // Post returns the raw response text, which is how the plain "errer" answer is
            // compared.
            int g = Game(Unique("空评"), Unique("体育"), true);
            // An empty comment holds no listed word; it is refused as empty ("errer").
            Assert.Equal("errer", new Site().Post("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", ""));
            // The refused comment is not stored, so the game has no comments yet.
            Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM GameCommentfor WHERE GameId=" + g));
            // A comment that contains a word of the settings' list amid other text gets "No"; a plain one, or one that is only a piece of the list, passes.
            var admin = new Site().Admin();
            // Unique gives the word a suffix, so the bare text "禁词" posted below is only a piece
            // of a listed word.
            string word = Unique("禁词");
            // The previous settings values are returned and posted back in the finally block.
            var before = AdminSettingsTests.SetSensitiveWords(admin, Unique("脏话") + "," + word);
            try
            {
                // The listed word inside longer text is refused with the plain answer "No".
                Assert.Equal("No", new Site().Post("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", "这个游戏里有" + word + "这个词"));
                Assert.True(new Site().PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", "很好玩").GetProperty("Success").GetBoolean());
                Assert.True(new Site().PostJson("ajax/game.ashx", "type", "PinLun", "gamesid", g.ToString(), "text", "禁词").GetProperty("Success").GetBoolean());
                // Only the two accepted comments are stored; the empty and the refused comment add
                // nothing.
                Assert.Equal("2", Site.Sql("SELECT COUNT(*) FROM GameCommentfor WHERE GameId=" + g));
            }
            finally
            {
                AdminSettingsTests.Post(admin, "ajax/Admin_Other.ashx", before);
            }
        }
    }
}
