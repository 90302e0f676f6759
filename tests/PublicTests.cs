/*
 * Drives the public pages and ajax handlers of the running site over HTTP. Admin-side helpers
 * create categories, languages, software, news and games through the admin handlers and read each
 * new id back with SQL by its unique name. Each test then checks search, ranking, help, feedback,
 * infringement-report and link-application behaviour against those rows. Visitor gives an
 * anonymous client bound to a random loopback source address, so tests of per-IP daily limits
 * start counting from zero. Site supplies the logged-in admin client, Unique names and the Sql
 * lookups.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class PublicTests
    {
        /// <summary>
        /// The exact body the test expects feedback.aspx to answer with; it is compared whole, so
        /// any markup around it fails the test.
        /// </summary>
        const string Refusal = "该域名未获得授权";
        /// <summary>
        /// Seeded once; each Visitor call draws three octets from it.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// A visitor of its own loopback address, so that the per-IP daily limits start from zero.
        /// </summary>
        static HttpClient Visitor()
        {
            // Random.Next excludes its upper bound, so no octet reaches 255. The second octet is
            // at least 1, so the address never falls in 127.0.x.x. The last octet is at least 2.
            var address = IPAddress.Parse("127." + random.Next(1, 255) + "." + random.Next(0, 255) + "." + random.Next(2, 255));
            var handler = new SocketsHttpHandler();
            // Each TCP connection the handler opens is bound to the chosen address before
            // connecting, so the site sees that address as the client's IP.
            handler.ConnectCallback = async (context, token) =>
            {
                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Port 0 lets the operating system pick the local port.
                socket.Bind(new IPEndPoint(address, 0));
                await socket.ConnectAsync(context.DnsEndPoint, token);
                // With ownsSocket set to true, disposing the stream also closes the socket.
                return new NetworkStream(socket, true);
            };
            // Uses the same base URL as Site, so relative paths resolve the same way for both
            // kinds of client.
            return new HttpClient(handler) { BaseAddress = new Uri(Site.Url) };
        }

        /// <summary>
        /// Takes alternating name/value pairs, so an odd count throws on the last name. It blocks
        /// on each task with .Result, and a reply that is not JSON makes JsonDocument.Parse throw.
        /// </summary>
        static JsonElement Post(HttpClient visitor, string path, params string[] fields)
        {
            var form = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new System.Collections.Generic.KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return JsonDocument.Parse(visitor.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result).RootElement;
        }

        /// <summary>
        /// Site.AddLanguage does the same work, but this version asserts that the handler reported
        /// Success.
        /// </summary>
        static string Language(Site site)
        {
            string lang = Unique("lang");
            Assert.True(site.PostJson("ajax/Admin_Other.ashx", "type", "lang", "lang_name", lang).GetProperty("Success").GetBoolean());
            // The lookup is by the unique name, so exactly one row matches.
            return Site.Sql("SELECT LanguageId FROM Languagefor WHERE LanguageName='" + lang + "'");
        }

        /// <summary>
        /// Builds a fresh data category, a fresh language and then a software item with zero
        /// counters. It returns the item's DataId; a name used twice would make sqlite3 print
        /// several ids, one per line.
        /// </summary>
        static string AddSoft(Site site, string name)
        {
            string cate = Unique("cate");
            Assert.True(site.PostJson("ajax/Admin_DateBase.ashx", "type", "1", "DataAddName", cate).GetProperty("Success").GetBoolean());
            // data_cate and data_age are ids resolved just before this post, from the category
            // created above and from a new language.
            Assert.True(site.PostJson("ajax/Admin_DateBase.ashx", "type", "6", "data_name", name, "data_simple", name, "data_size", "1MB", "Url_pic", "",
                "data_cate", Site.Sql("SELECT DataCateId FROM DataCategoryfor WHERE DataCateName='" + cate + "'"), "data_have", "0", "data_age", Language(site),
                "data_grant", "1", "data_grade", "4", "data_port", "", "data_mark", "", "data_popu", "0", "data_jifen", "0", "data_down", "0",
                "data_dianz", "0", "data_negative", "0", "data_top", "0", "data_tone", "0", "data_rotion", "0", "pic", "", "text", "<p>" + name + "</p>").GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT DataId FROM Datafor WHERE DataName='" + name + "'");
        }

        /// <summary>
        /// Same pattern as AddSoft: a new news category, a news item in it, then the NewsId looked
        /// up by name.
        /// </summary>
        static string AddNews(Site site, string name)
        {
            string cate = Unique("cate");
            Assert.True(site.PostJson("ajax/Admin_NewAdd.ashx", "type", "2", "NewCateName", cate, "NewCateNotes", "").GetProperty("Success").GetBoolean());
            Assert.True(site.PostJson("ajax/Admin_NewAdd.ashx", "type", "1", "newname", name, "newtion", "", "text", "<p>新闻正文" + name + "</p>", "newimg", "",
                "neweditor", "", "newsource", "", "newpic", "", "newrtions", "0", "newmood", "0", "newment", "0",
                "newcate", Site.Sql("SELECT CateId FROM NewCategoryfor WHERE CateName='" + cate + "'")).GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT NewsId FROM Newfor WHERE NewsName='" + name + "'");
        }

        /// <summary>
        /// Adds a game in a new category and puts that category into the game (or app) category list of the settings.
        /// </summary>
        static string AddGame(Site site, string name, bool app)
        {
            string cate = Unique("cate");
            Assert.True(site.PostJson("ajax/Admin_GameBase.ashx", "type", "CateAdd", "GameCateName", cate).GetProperty("Success").GetBoolean());
            string cateId = Site.Sql("SELECT GameCateId FROM GameCategoryfor WHERE GameCateName='" + cate + "'");
            Assert.True(site.PostJson("ajax/Admin_GameBase.ashx", "type", "GameAdd", "Game_Name", name, "Game_Cate", cateId, "Game_Lang", Language(site),
                "Game_Grade", "5", "Game_Big", "20MB", "text", "<p>" + name + "</p>").GetProperty("Success").GetBoolean());
            // The Para post carries all eleven category lists together. Each list is read back
            // from Configfor and sent as it stands; only the game or the app list gets the new id.
            string[] names = { "GameClassPara", "AppClassPara", "SensitivePara", "SoftClassPara", "SoftaClassPara", "SoftwClassPara", "SofteClassPara",
                "SoftrClassPara", "SofttClassPara", "SoftyClassPara", "SoftuClassPara" };
            var fields = new System.Collections.Generic.List<string> { "type", "Para", "pid", "1" };
            foreach (string n in names)
            {
                // ifnull makes a NULL column read as an empty string, which the next line tests
                // for.
                string value = Site.Sql("SELECT ifnull(Web" + n + ", '') FROM Configfor WHERE WebId=1");
                // Appends with a comma, or uses the id alone on an empty list. For example, with
                // cateId 12, "" becomes "12" and "3,5" becomes "3,5,12".
                if (n == (app ? "AppClassPara" : "GameClassPara")) value = value == "" ? cateId : value + "," + cateId;
                fields.Add(n);
                fields.Add(value);
            }
            Assert.True(site.PostJson("ajax/Admin_Other.ashx", fields.ToArray()).GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT GameId FROM Gamefor WHERE GameName='" + name + "'");
        }

        /// <summary>
        /// Asks for the first page of ten results. The JSON carries pagecount and the rendered HTML
        /// in pagelist.
        /// </summary>
        static JsonElement Search(Site site, string type, string title)
        {
            return site.PostJson("ajax/Overall.ashx", "type", type, "title", title, "pagesize", "10", "pageindex", "1");
        }

        [Fact]
        public void SearchPageListsTheNewestAndFindsSoftwareAndNewsByTitle()
        {
            var site = new Site().Admin();
            string soft = Unique("软件"), news = Unique("资讯");
            string softId = AddSoft(site, soft), newsId = AddNews(site, news);
            // The search page renders one hidden type input per section and lists the newest
            // items. The items just created must therefore appear with their ids and titles.
            string html = site.Get("search.aspx");
            Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"Soft\" />", html);
            Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"News\" />", html);
            Assert.Contains("href=\"/Soft/index.aspx?Dataid=" + softId + "\" title=\"" + soft + "\"", html);
            Assert.Contains("href=\"/News/index.aspx?Newsid=" + newsId + "\" title=\"" + news + "\"", html);
            // Unique("软件") is the two-character prefix followed by eight hex characters.
            // Substring(2) keeps only the hex part, so the search must find the item by part of
            // its title.
            var found = Search(site, "Soft", soft.Substring(2));
            Assert.Equal(1, found.GetProperty("pagecount").GetInt32());
            Assert.Contains("/Soft/index.aspx?Dataid=" + softId + "\" title=\"" + soft + "\"", found.GetProperty("pagelist").GetString());
            found = Search(site, "News", news);
            Assert.Equal(1, found.GetProperty("pagecount").GetInt32());
            Assert.Contains("/News/index.aspx?Newsid=" + newsId + "\" title=\"" + news + "\"", found.GetProperty("pagelist").GetString());
            // The searches give the page asked for: of two finds, page two of one find a page holds the older one.
            string same = Unique("翻页");
            // Created in this order, so each 甲 item is older than its 乙 item, and both share the
            // prefix that is searched.
            string olderSoft = AddSoft(site, same + "甲"), newerSoft = AddSoft(site, same + "乙"), olderNews = AddNews(site, same + "甲"), newerNews = AddNews(site, same + "乙");
            foreach (string[] t in new[] { new[] { "Soft", "/Soft/index.aspx?Dataid=", olderSoft, newerSoft }, new[] { "News", "/News/index.aspx?Newsid=", olderNews, newerNews } })
            {
                // With one result per page, a pagecount of 2 shows that exactly these two items
                // match. Page two must hold the older item and must not hold the newer one.
                found = site.PostJson("ajax/Overall.ashx", "type", t[0], "title", same, "pagesize", "1", "pageindex", "2");
                Assert.Equal(2, found.GetProperty("pagecount").GetInt32());
                Assert.Contains(t[1] + t[2] + "\"", found.GetProperty("pagelist").GetString());
                Assert.DoesNotContain(t[1] + t[3] + "\"", found.GetProperty("pagelist").GetString());
            }
        }

        [Fact]
        public void GameAndAppSearchesFindOnlyItemsOfTheirOwnCategories()
        {
            var site = new Site().Admin();
            string game = Unique("游戏"), app = Unique("应用");
            string gameId = AddGame(site, game, false), appId = AddGame(site, app, true);
            string html = site.Get("search.aspx");
            Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"Game\" />", html);
            Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"App\" />", html);
            // AddGame put each new category into the game list or the app list, and the search for
            // each type is expected to find its own item.
            var found = Search(site, "Game", game);
            Assert.Equal(1, found.GetProperty("pagecount").GetInt32());
            Assert.Contains("/Game/index.aspx?Gamesid=" + gameId + "\" title=\"" + game + "\"", found.GetProperty("pagelist").GetString());
            found = Search(site, "App", app);
            Assert.Equal(1, found.GetProperty("pagecount").GetInt32());
            Assert.Contains("/App/index.aspx?Gamesid=" + appId + "\" title=\"" + app + "\"", found.GetProperty("pagelist").GetString());
            // Each name is searched under the other type. Zero pages shows that the results are
            // limited by those category lists, not by title alone.
            Assert.Equal(0, Search(site, "Game", app).GetProperty("pagecount").GetInt32());
            Assert.Equal(0, Search(site, "App", game).GetProperty("pagecount").GetInt32());
        }

        [Fact]
        public void EachRankingPageLeadsToItsRankingTable()
        {
            var site = new Site().Admin();
            string soft = Unique("软件"), news = Unique("资讯"), game = Unique("游戏"), app = Unique("应用");
            // Each row holds the page type, the expected detail link and the title. All four items
            // are created before the loop.
            string[,] ranks =
            {
                { "Soft", "/Soft/index.aspx?Dataid=" + AddSoft(site, soft), soft },
                { "News", "/News/index.aspx?Newsid=" + AddNews(site, news), news },
                { "Game", "/Game/index.aspx?Gamesid=" + AddGame(site, game, false), game },
                { "App", "/App/index.aspx?Gamesid=" + AddGame(site, app, true), app },
            };
            for (int i = 0; i < 4; i++)
            {
                // Rank/<type>.aspx must carry a title element and a hidden input naming the
                // <type>List table.
                string html = site.Get("Rank/" + ranks[i, 0] + ".aspx");
                Assert.Contains("<title>", html);
                Assert.Contains("<input type=\"hidden\" name=\"type\" value=\"" + ranks[i, 0] + "List\" />", html);
                // A ranking table takes no title, so it covers every item of that type.
                var table = site.PostJson("ajax/Overall.ashx", "type", ranks[i, 0] + "List", "pagesize", "20", "pageindex", "1");
                // The check is ">= 1" rather than an exact count, because rows from other tests
                // also appear in the table.
                Assert.True(table.GetProperty("pagecount").GetInt32() >= 1);
                Assert.Contains("<a href=\"" + ranks[i, 1] + "\" target=\"_blank\" title=\"" + ranks[i, 2] + "\">", table.GetProperty("pagelist").GetString());
            }
        }

        [Fact]
        public void HelpPageShowsTheClauseNameAndText()
        {
            var site = new Site().Admin();
            // Clauses 1 to 11 each render a heading whose id carries the clause number.
            for (int i = 1; i <= 11; i++) Assert.Contains("<h1 id=\"clause" + i + "\">", site.Get("Questions.aspx?Clausesid=" + i));
            string text = "<p>" + Unique("帮助") + "</p>";
            // Rewrites clause 9 with fresh text. The check that follows uses a new client that is
            // not logged in, so the public page must show the stored name and text.
            Assert.True(site.PostJson("ajax/Admin_Clause.ashx", "type", "1", "clause_id", "9", "clause_name", "网站帮助", "text", text).GetProperty("Success").GetBoolean());
            string html = new Site().Get("Questions.aspx?Clausesid=9");
            Assert.Contains("<h1 id=\"clause9\">网站帮助</h1>", html);
            Assert.Contains("<div id=\"ClauseText\">" + text + "</div>", html);
            // An id that has no clause still renders a heading, but with an empty id suffix and no
            // text.
            Assert.Contains("<h1 id=\"clause\"></h1>", new Site().Get("Questions.aspx?Clausesid=99"));
        }

        [Fact]
        public void FeedbackPageShowsOnlyTheLicenceRefusal()
        {
            string id = AddSoft(new Site().Admin(), Unique("软件"));
            // An anonymous client asks for feedback.aspx on an existing item and gets only the
            // refusal text.
            Assert.Equal(Refusal, new Site().Get("feedback.aspx?feedid=" + id));
        }

        [Fact]
        public void VisitorFeedbackOnAnItemIsStored()
        {
            string id = AddSoft(new Site().Admin(), Unique("软件")), text = Unique("链接失效");
            // A fresh visitor, so this post does not count against anyone's daily feedback limit.
            var answer = Post(Visitor(), "ajax/Overall.ashx", "type", "feed", "pid", id, "ids", "1", "pcontent", text);
            Assert.True(answer.GetProperty("Success").GetBoolean());
            // The item was just created, so the lookup by DataId finds only this one feedback row.
            Assert.Equal(text, Site.Sql("SELECT FeedCtt FROM Feedfor WHERE DataId=" + id));
        }

        [Fact]
        public void FeedbackDailyLimitRefusesPastTheSettingAndNotBefore()
        {
            string id = AddSoft(new Site().Admin(), Unique("软件"));
            // The limit is read from the settings rather than fixed. With a limit of 0, the loop
            // does not run and the very first post must be refused.
            int limit = int.Parse(Site.Sql("SELECT WebFeed FROM Configfor WHERE WebId=1"));
            var visitor = Visitor();
            for (int i = 0; i < limit; i++)
                Assert.True(Post(visitor, "ajax/Overall.ashx", "type", "feed", "pid", id, "ids", "1", "pcontent", "第" + i + "条").GetProperty("Success").GetBoolean());
            Assert.False(Post(visitor, "ajax/Overall.ashx", "type", "feed", "pid", id, "ids", "1", "pcontent", "再一条").GetProperty("Success").GetBoolean());
            // A count equal to the limit shows that the refused post stored nothing.
            Assert.Equal(limit.ToString(), Site.Sql("SELECT count(*) FROM Feedfor WHERE DataId=" + id));
        }

        [Fact]
        public void InfringementReportIsStoredUpToTheDailyLimit()
        {
            int limit = int.Parse(Site.Sql("SELECT WebTork FROM Configfor WHERE WebId=1"));
            string name = Unique("侵权");
            var visitor = Visitor();
            for (int i = 0; i < limit; i++)
            {
                // Every report in the loop uses the same name, link and image. Only the text
                // differs between them.
                var answer = Post(visitor, "ajax/Overall.ashx", "type", "Tort", "ids", "1", "Tort_Name", name, "Tort_Link", "http://example.com/" + name,
                    "pContent", "说明" + i, "imgSelf", "/upfile/a.png", "imgSelfs", "", "imgSelfss", "");
                Assert.True(answer.GetProperty("Success").GetBoolean());
                Assert.Equal("提交成功", answer.GetProperty("Info").GetString());
            }
            // The over-limit post sends empty fields. It must be refused by the limit, and it must
            // not add a row that would change the count.
            Assert.False(Post(visitor, "ajax/Overall.ashx", "type", "Tort", "ids", "1", "Tort_Name", name, "Tort_Link", "", "pContent", "",
                "imgSelf", "", "imgSelfs", "", "imgSelfss", "").GetProperty("Success").GetBoolean());
            // sqlite3 joins the columns with "|", so one string checks the count, the link and the
            // image together. max works here because every stored row carries the same link and
            // image.
            Assert.Equal(limit + "|http://example.com/" + name + "|/upfile/a.png", Site.Sql("SELECT count(*), max(TortLink), max(TortImg) FROM Tortfor WHERE TortName='" + name + "'"));
        }

        [Fact]
        public void LinkApplicationIsPendingUntilApprovedAndThenShownOnEveryPage()
        {
            string name = Unique("友链"), url = "http://" + name + ".example.com/?a=1&b=2";
            // The name carries markup and the URL carries "&", so the page output can be checked
            // for escaping.
            var answer = Post(Visitor(), "ajax/link.ashx", "cmd", "linkajax", "ids", "1", "web_link_name", name + " <b>B</b>", "web_link_link", url, "web_link_weight", "1", "pContent", "交换链接");
            Assert.Equal("提交成功", answer.GetProperty("Info").GetString());
            var admin = new Site().Admin();
            JsonElement stored = default(JsonElement);
            // The admin list (cmd 2) is searched for the exact stored name; stored stays default
            // if no entry matches.
            foreach (var link in admin.PostJson("ajax/link.ashx", "cmd", "2").EnumerateArray())
                if (link.GetProperty("LinkName").GetString() == name + " <b>B</b>") stored = link;
            // The test expects Status 2 for an application that has not been approved.
            Assert.Equal(2, stored.GetProperty("Status").GetInt32());
            // The expected anchor has "&" as "&amp;" in the href and the name's markup escaped as
            // text.
            string shown = "<a href=\"" + url.Replace("&", "&amp;") + "\" target=\"_blank\" class=\"link-item\" rel=\"nofollow\">" + name + " &lt;b&gt;B&lt;/b&gt;</a>";
            Assert.DoesNotContain(shown, new Site().Get("search.aspx"));
            // JsonElement.ToString on a number gives its raw JSON text, which is the id the
            // approval post needs.
            Assert.True(admin.PostJson("ajax/Admin_Other.ashx", "type", "2", "link_sh_id", stored.GetProperty("LinkId").ToString(), "link_sh_cate", "1").GetProperty("Success").GetBoolean());
            // Each page is fetched by a fresh anonymous client; the approved link must appear on
            // all of them.
            foreach (string page in new[] { "search.aspx", "Rank/Soft.aspx", "Rank/Game.aspx", "Rank/App.aspx", "Rank/News.aspx", "Questions.aspx?Clausesid=1" })
                Assert.Contains(shown, new Site().Get(page));
        }

        [Fact]
        public void LinkApplicationDailyLimitRefusesPastTheSettingAndNotBefore()
        {
            int limit = int.Parse(Site.Sql("SELECT WebLink FROM Configfor WHERE WebId=1"));
            string name = Unique("友链");
            var visitor = Visitor();
            for (int i = 0; i < limit; i++)
                Assert.True(Post(visitor, "ajax/link.ashx", "cmd", "linkajax", "ids", "1", "web_link_name", name, "web_link_link", "http://example.com/", "web_link_weight", "1", "pContent", "").GetProperty("Success").GetBoolean());
            Assert.False(Post(visitor, "ajax/link.ashx", "cmd", "linkajax", "ids", "1", "web_link_name", name, "web_link_link", "http://example.com/", "web_link_weight", "1", "pContent", "").GetProperty("Success").GetBoolean());
            // Only rows with this name and Status 2 are counted, so the refused post must have
            // stored nothing.
            Assert.Equal(limit.ToString(), Site.Sql("SELECT count(*) FROM Linkfor WHERE LinkName='" + name + "' AND Status=2"));
        }

        [Fact]
        public void EmptySearchTitleMatchesEverythingAndEmptyFeedbackIsStored()
        {
            var site = new Site().Admin();
            string id = AddSoft(site, Unique("软件"));
            // LIKE '%' matches any name, so the expected value is every published row. The test
            // compares it with the pagecount of a search that has an empty title.
            Assert.Equal(int.Parse(Site.Sql("SELECT count(*) FROM Datafor WHERE DataStatus=1 AND DataName LIKE '%'")), Search(site, "Soft", "").GetProperty("pagecount").GetInt32());
            Assert.True(Post(Visitor(), "ajax/Overall.ashx", "type", "feed", "pid", id, "ids", "1", "pcontent", "").GetProperty("Success").GetBoolean());
            // "1|" means one row with empty FeedCtt: sqlite3 separates the columns with "|" and
            // prints empty text as nothing.
            Assert.Equal("1|", Site.Sql("SELECT count(*), FeedCtt FROM Feedfor WHERE DataId=" + id));
        }
    }
}
