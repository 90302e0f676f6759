/*
 * Tests the news pages and the comment handler in Overall.ashx against the running site. The
 * helpers build the data: AddCategory posts a category through Admin_NewAdd and finds its id in
 * the category list, AddNews posts an article and reads its id back by its unique name, AddArticle
 * combines the two, and Comments asks for the first page of ten comments with a chosen settings
 * row pid. Tests that add a settings row or change the sensitive-word list undo it in a finally
 * block.
 */
using System;
using System.Text.Json;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class NewsTests
    {
        static int AddCategory(Site admin, string name)
        {
            // Type 2 adds the category; a failed add stops the test before the lookup.
            Assert.True(admin.PostJson("ajax/Admin_NewAdd.ashx", "type", "2", "NewCateName", name, "NewCateNotes", "").GetProperty("Success").GetBoolean());
            // Type 3 returns the categories as a JSON array, which is scanned for the new name.
            foreach (JsonElement cate in admin.PostJson("ajax/Admin_NewAdd.ashx", "type", "3").EnumerateArray())
            {
                if (cate.GetProperty("CateName").GetString() == name) return cate.GetProperty("CateId").GetInt32();
            }
            // A category missing from the list fails the test with its name in the message.
            throw new Exception("category not listed: " + name);
        }

        static int AddNews(Site admin, int cateId, string name, string text)
        {
            // newmood is posted as 0, so one view of the article shows 1.
            Assert.True(admin.PostJson("ajax/Admin_NewAdd.ashx", "type", "1", "newname", name, "newtion", "简介" + name, "text", text,
                "newimg", "/upfile/n.png", "neweditor", "小王", "newsource", "本站", "newpic", "", "newrtions", "0", "newmood", "0",
                "newcate", cateId.ToString(), "newment", "0").GetProperty("Success").GetBoolean());
            // The id is read back by the article's unique name.
            return int.Parse(Site.Sql("SELECT NewsId FROM Newfor WHERE NewsName='" + name + "'"));
        }

        static int AddArticle(Site admin)
        {
            return AddNews(admin, AddCategory(admin, Unique("类")), Unique("文"), "<p>文章的正文内容</p>");
        }

        static JsonElement Comments(Site site, int newsId, string pid)
        {
            // pid names the settings row whose comment status applies, as the moderation test
            // below shows by passing the id of a row it inserts.
            return site.PostJson("ajax/Overall.ashx", "type", "PinlunList", "hidqid", newsId.ToString(), "pid", pid, "pagesize", "10", "pageindex", "1");
        }

        [Fact]
        public void CategoryPageAndItsListShowTheCategorysNews()
        {
            var site = new Site().Admin();
            string cateName = Unique("类");
            int cate = AddCategory(site, cateName);
            string first = Unique("文"), second = Unique("文");
            int firstId = AddNews(site, cate, first, "<p>第一篇的正文</p>");
            AddNews(site, cate, second, "<p>第二篇的正文</p>");

            string html = site.Get("News/News.aspx?Cataid=" + cate);
            Assert.Contains("<title>" + cateName + " - ", html);
            // The category page keeps its id in a Cataid field that its list requests use.
            Assert.Contains("name=\"Cataid\" value=\"" + cate + "\"", html);
            Assert.Contains("<a href=\"News.aspx?Cataid=" + cate + "\" class=\"sub-nav-item\" >" + cateName + "</a>", html);

            // pagesize is replaced by the setting WebNewsPager (10), so a page size of 1 still lists both.
            var list = site.PostJson("ajax/Overall.ashx", "type", "NewsCateList", "Cataid", cate.ToString(), "pid", "1", "pagesize", "1", "pageindex", "1");
            // pagecount is 2 for two articles on a page of ten, so it counts articles, not pages.
            Assert.Equal(2, list.GetProperty("pagecount").GetInt32());
            string items = list.GetProperty("pagelist").GetString();
            Assert.Contains("<a href=\"index.aspx?Newsid=" + firstId + "\" title=\"" + first + "\"", items);
            Assert.Contains(second, items);
            // The list items include the article body text as well as its title.
            Assert.Contains("第一篇的正文", items);
        }

        [Fact]
        public void ArticlePageShowsTheArticleAndCountsEachView()
        {
            var site = new Site().Admin();
            string cateName = Unique("类"), name = Unique("文");
            int id = AddNews(site, AddCategory(site, cateName), name, "<p>文章的<b>正文</b>内容</p>");

            // This first view raises the view count from the posted 0 to 1.
            string html = site.Get("News/index.aspx?Newsid=" + id);
            Assert.Contains("<h2 id=\"NewsName\">" + name + "</h2>", html);
            Assert.Contains(">" + cateName + "</a>", html);
            // The article body is rendered as stored, tags included, unlike comments, which are
            // escaped.
            Assert.Contains("<div id=\"NewsContent\"><p>文章的<b>正文</b>内容</p></div>", html);
            Assert.Contains("<span id=\"NewsEditor\">小王</span>", html);
            Assert.Contains("<span id=\"NewsMoods\">1</span>", html);
            // A new article has no comments.
            Assert.Contains("<span id=\"CommentCount\">0</span>", html);
            // The hidQId field carries the article id for the comment form.
            Assert.Contains("id=\"hidQId\" type=\"hidden\" value=\"" + id + "\"", html);
            // Each view adds one, so the second request shows 2.
            Assert.Contains("<span id=\"NewsMoods\">2</span>", site.Get("News/index.aspx?Newsid=" + id));
        }

        [Fact]
        public void PreviousAndNextAreTheNeighbouringArticles()
        {
            var site = new Site().Admin();
            int cate = AddCategory(site, Unique("类"));
            string first = Unique("文"), middle = Unique("文"), last = Unique("文");
            // The three articles are added in this order, so their ids rise from first to last.
            int firstId = AddNews(site, cate, first, "<p>第一篇的正文</p>");
            int middleId = AddNews(site, cate, middle, "<p>第二篇的正文</p>");
            int lastId = AddNews(site, cate, last, "<p>第三篇的正文</p>");

            // The middle article links back to the first as previous and forward to the last as
            // next.
            string html = site.Get("News/index.aspx?Newsid=" + middleId);
            Assert.Contains("<div id=\"NewsPage\"><a href=\"index.aspx?Newsid=" + firstId + "\" target=\"_blank\"><p>&lt; 上一篇</p><p class=\"ellipsis\">" + first + "</p></a></div>", html);
            Assert.Contains("<div id=\"NewsNext\"><a href=\"index.aspx?Newsid=" + lastId + "\" target=\"_blank\"><p>下一篇&gt;</p><p class=\"ellipsis\">" + last + "</p></a></div>", html);
            // The last article has no next one, so the next block is text without a link.
            Assert.Contains("<div id=\"NewsNext\"><p>下一篇&gt;</p><p class=\"ellipsis\">没有了</p></div>", site.Get("News/index.aspx?Newsid=" + lastId));
        }

        [Fact]
        public void CommentIsPostedAndListedUnderTheArticle()
        {
            var site = new Site().Admin();
            int id = AddArticle(site);

            // The article page's comment form posts its hidQId field, which the handler reads as hidqid.
            Assert.True(site.PostJson("ajax/Overall.ashx", "type", "PinLun", "hidQId", id.ToString(), "text", "<b>好</b>文章").GetProperty("Success").GetBoolean());
            // Page 1 of ten with settings row 1 holds the new comment.
            var list = Comments(site, id, "1");
            Assert.Equal(1, list.GetProperty("pagecount").GetInt32());
            // The comment's tags are stored or listed escaped, so they appear as text.
            Assert.Contains("&lt;b&gt;好&lt;/b&gt;文章", list.GetProperty("pagelist").GetString());
            Assert.Contains("<span id=\"CommentCount\">1</span>", site.Get("News/index.aspx?Newsid=" + id));
            // The list gives the page asked for: with a second comment, page two of one comment a page holds the first one.
            Assert.True(site.PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "第二条评论").GetProperty("Success").GetBoolean());
            // With one comment a page, page two holds the first comment, so the newest comes
            // first.
            list = site.PostJson("ajax/Overall.ashx", "type", "PinlunList", "hidqid", id.ToString(), "pid", "1", "pagesize", "1", "pageindex", "2");
            Assert.Equal(2, list.GetProperty("pagecount").GetInt32());
            Assert.Contains("&lt;b&gt;好&lt;/b&gt;文章", list.GetProperty("pagelist").GetString());
            Assert.DoesNotContain("第二条评论", list.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void CommentBelowTheSettingIsNotListed()
        {
            var site = new Site().Admin();
            int id = AddArticle(site);
            // The comment is accepted, with the initial status 0.
            Assert.True(site.PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "待审核的评论").GetProperty("Success").GetBoolean());
            // A settings row that shows only comments of status 1 or more; a new comment has status 0.
            Site.Sql("INSERT INTO Configfor (WebId, WebNewsComStatus) VALUES (-" + id + ", 1)");
            try
            {
                // With this row the count still includes the waiting comment, but the list leaves
                // it out and comes back empty.
                var list = Comments(site, id, "-" + id);
                Assert.Equal(1, list.GetProperty("pagecount").GetInt32());
                Assert.Equal("", list.GetProperty("pagelist").GetString());
                // With settings row 1 the same comment is listed, so row 1 admits status 0
                // comments.
                Assert.Contains("待审核的评论", Comments(site, id, "1").GetProperty("pagelist").GetString());
            }
            finally
            {
                // The inserted settings row is removed even if an assertion failed.
                Site.Sql("DELETE FROM Configfor WHERE WebId=-" + id);
            }
        }

        [Fact]
        public void EmptyCommentAndCommentWithAListedWordAreRefused()
        {
            var site = new Site().Admin();
            int id = AddArticle(site);
            // An empty comment holds no listed word; it is refused as empty ("errer").
            Assert.Equal("errer", site.Post("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", ""));
            // Markup without text is refused as empty too.
            Assert.Equal("errer", site.Post("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "<p></p>"));
            // Neither refused comment was stored, so the count is 0.
            Assert.Equal(0, Comments(site, id, "1").GetProperty("pagecount").GetInt32());
            // A comment that contains a word of the settings' list amid other text gets "No"; a plain one, or one that is only a piece of the list, passes.
            string word = Unique("禁词");
            // The admin session that made the article also changes the word list; the earlier
            // values are kept in before.
            var before = AdminSettingsTests.SetSensitiveWords(site, Unique("脏话") + "," + word);
            try
            {
                // The listed word inside longer text is refused with "No".
                Assert.Equal("No", site.Post("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "这篇文章里有" + word + "这个词"));
                Assert.True(site.PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "写得很好").GetProperty("Success").GetBoolean());
                // The word has a Unique suffix, so the bare text "禁词" is only a piece of a listed
                // word and passes.
                Assert.True(site.PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", id.ToString(), "text", "禁词").GetProperty("Success").GetBoolean());
                // Only the two accepted comments count, since the refused ones were never stored.
                Assert.Equal(2, Comments(site, id, "1").GetProperty("pagecount").GetInt32());
            }
            finally
            {
                // The earlier settings values are posted back even if an assertion failed.
                AdminSettingsTests.Post(site, "ajax/Admin_Other.ashx", before);
            }
        }
    }
}
