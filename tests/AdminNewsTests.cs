/*
 * Drives the news admin over HTTP: categories and articles through Admin_NewAdd.ashx, the list,
 * edits, deletion and comments through Admin_Newlist.ashx, and search through
 * Admin_NewsQuery.ashx. Each test signs in with new Site().Admin() and creates its own rows under
 * Unique names. It reads their ids back with Site.Sql, then checks the handler's JSON or the
 * rendered admin pages. The helpers build on one another. AddNews by name creates a fresh category
 * through AddCategory, then calls the full AddNews overload with a fixed body, image and flags.
 * EditNews posts a complete edit that keeps the article's current category.
 */
using System;
using System.Text.Json;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class AdminNewsTests
    {

        /// <summary>
        /// Creates a category through type 2, asserts the success message and returns the CateId
        /// read back by name.
        /// </summary>
        static string AddCategory(Site site)
        {
            string name = Unique("cate");
            Assert.Equal("提交成功", site.PostJson("ajax/Admin_NewAdd.ashx", "type", "2", "NewCateName", name, "NewCateNotes", "notes").GetProperty("Info").GetString());
            return Site.Sql("SELECT CateId FROM NewCategoryfor WHERE CateName='" + name + "'");
        }

        /// <summary>
        /// Posts a new article through type 1 and returns the raw answer, so callers can test
        /// refusals too. The test for the pinned and carousel lists shows that ment=1 puts an
        /// article on the pinned list and rtions=1 puts it on the carousel list. The mood is fixed
        /// at 3.
        /// </summary>
        static JsonElement AddNews(Site site, string name, string text, string cate, string img, string ment, string rtions)
        {
            return site.PostJson("ajax/Admin_NewAdd.ashx", "type", "1", "newname", name, "newtion", "简介", "text", text, "newimg", img,
                "neweditor", "编辑", "newsource", "来源", "newpic", "", "newrtions", rtions, "newmood", "3", "newcate", cate, "newment", ment);
        }

        /// <summary>
        /// The body holds 新闻正文 plus the name and the image is /upfile/NewsPic/&lt;name&gt;.jpg. The
        /// edit and search tests look for both of these, and the method returns the NewsId.
        /// </summary>
        static string AddNews(Site site, string name)
        {
            Assert.Equal("提交成功", AddNews(site, name, "<p>新闻正文" + name + "</p>", AddCategory(site), "/upfile/NewsPic/" + name + ".jpg", "0", "0").GetProperty("Info").GetString());
            return Site.Sql("SELECT NewsId FROM Newfor WHERE NewsName='" + name + "'");
        }

        /// <summary>
        /// Sends every edit field on type 2 with fixed new values, including mood 7 and both flags
        /// set to 1. The category is read from Newfor so the edit keeps it, and the answer is
        /// returned unchecked.
        /// </summary>
        static JsonElement EditNews(Site site, string id, string name, string text)
        {
            return site.PostJson("ajax/Admin_Newlist.ashx", "type", "2", "newseditid", id, "newseditname", name, "newsedittion", "新简介",
                "newimg", "/upfile/NewsPic/new.jpg", "newsediteditor", "新编辑", "newseditsource", "新来源", "newpic", "/upfile/NewsPic/pic.jpg",
                "newrtions", "1", "newcate", Site.Sql("SELECT CateId FROM Newfor WHERE NewsId=" + id), "neweditment", "1", "neweditmood", "7", "text", text);
        }

        [Fact]
        public void AddPageAddsNewsThatTheListShows()
        {
            var site = new Site().Admin();
            string cate = AddCategory(site);
            // The add page must list the new category as an option; the match needs the two spaces
            // after option exactly as the page writes them.
            Assert.Contains("<option  value=\"" + cate + "\">", site.Get("admin/Admin_NewAdd.aspx"));
            string name = Unique("news");
            var answer = AddNews(site, name, "<p>一篇新闻的正文</p>", cate, "/upfile/NewsPic/x.jpg", "0", "0");
            Assert.True(answer.GetProperty("Success").GetBoolean());
            Assert.Equal("提交成功", answer.GetProperty("Info").GetString());
            // Only the first listing page, five rows long, is checked, so the new article has to
            // be among those five.
            Assert.Contains(name, site.PostJson("ajax/Admin_Newlist.ashx", "type", "getlist", "pagesize", "5", "pageindex", "1").GetProperty("pagelist").GetString());
        }

        [Fact]
        public void EditPageShowsTheArticleItselfAndSavesChanges()
        {
            var site = new Site().Admin();
            string name = Unique("news");
            string id = AddNews(site, name);
            // A later article is added so the edit page has to load the requested Newid instead of
            // whichever row is newest.
            AddNews(site, Unique("later"));
            string page = site.Get("admin/Admin_NewEdit.aspx?Newid=" + id);
            Assert.Contains("name=\"newseditname\" value=\"" + name + "\"", page);
            Assert.Contains("name=\"newimg\" value=\"/upfile/NewsPic/" + name + ".jpg\"", page);
            Assert.Equal("修改成功", EditNews(site, id, name + "改", "<p>修改后的正文</p>").GetProperty("Info").GetString());
            page = site.Get("admin/Admin_NewEdit.aspx?Newid=" + id);
            Assert.Contains("name=\"newseditname\" value=\"" + name + "改\"", page);
            // After saving, the body appears HTML-encoded inside the textarea, and option 1 is
            // selected, matching the flag value 1 that EditNews sent.
            Assert.Contains("<textarea name=\"text\">&lt;p&gt;修改后的正文&lt;/p&gt;</textarea>", page);
            Assert.Contains("<option value=\"1\"  selected>置顶</option>", page);
        }

        [Fact]
        public void BodyOutsideSixToSevenHundredCharactersIsRefused()
        {
            var site = new Site().Admin();
            string id = AddNews(site, Unique("news")), cate = AddCategory(site);
            // Both texts are wrapped in <p>. The five-character body is refused even though the
            // string with its tags is 12 characters long, so the tags are not counted. 701
            // characters is over the upper bound, and add and edit give the same refusal.
            foreach (string text in new[] { "<p>五个字正文</p>", "<p>" + new string('字', 701) + "</p>" })
            {
                Assert.Equal("问题内容长度在6~700之间", AddNews(site, Unique("bad"), text, cate, "", "0", "0").GetProperty("Info").GetString());
                Assert.Equal("问题内容长度在6~700之间", EditNews(site, id, "x", text).GetProperty("Info").GetString());
            }
            // An empty paragraph or a lone <br/> counts as no content and gets the separate
            // empty-content message instead of the length one.
            Assert.Equal("内容不能为空", AddNews(site, Unique("bad"), "<p></p>", cate, "", "0", "0").GetProperty("Info").GetString());
            Assert.Equal("内容不能为空", EditNews(site, id, "x", "<br/>").GetProperty("Info").GetString());
            // Both bounds are inclusive: a six-character body and one of exactly 700 characters
            // are accepted.
            foreach (string text in new[] { "<p>六个字的正文</p>", "<p>" + new string('字', 700) + "</p>" })
            {
                Assert.Equal("提交成功", AddNews(site, Unique("ok"), text, cate, "", "0", "0").GetProperty("Info").GetString());
            }
        }

        [Fact]
        public void ListDeletesNewsOnce()
        {
            var site = new Site().Admin();
            string id = AddNews(site, Unique("news"));
            // The list page opened with Newid carries that id as a value in its markup.
            Assert.Contains("value=\"" + id + "\"", site.Get("admin/Admin_NewList.aspx?Newid=" + id));
            // Deletion answers ok the first time and error once the row is gone.
            Assert.Equal("ok", site.Post("ajax/Admin_Newlist.ashx", "type", "del", "id", id));
            Assert.Equal("error", site.Post("ajax/Admin_Newlist.ashx", "type", "del", "id", id));
        }

        [Fact]
        public void SearchFindsNewsByIdAndTitleAndDeletes()
        {
            var site = new Site().Admin();
            string name = Unique("news");
            string id = AddNews(site, name);
            // Type 1 searches by id and type 2 by title. The title search returns the body text
            // with a pagecount of 1, which falls to 0 after the query handler's own delete.
            var byId = site.PostJson("ajax/Admin_NewsQuery.ashx", "type", "1", "newid", id, "pagesize", "10", "pageindex", "1");
            Assert.Contains("Admin_NewEdit.aspx?Newid=" + id + "\"", byId.GetProperty("pagelist").GetString());
            var byName = site.PostJson("ajax/Admin_NewsQuery.ashx", "type", "2", "newname", name, "pagesize", "10", "pageindex", "1");
            Assert.Equal(1, byName.GetProperty("pagecount").GetInt32());
            Assert.Contains("新闻正文" + name, byName.GetProperty("pagelist").GetString());
            Assert.Equal("ok", site.Post("ajax/Admin_NewsQuery.ashx", "type", "del", "id", id));
            Assert.Equal(0, site.PostJson("ajax/Admin_NewsQuery.ashx", "type", "2", "newname", name, "pagesize", "10", "pageindex", "1").GetProperty("pagecount").GetInt32());
        }

        [Fact]
        public void HandlerGivesAllNewsAndFindsByBodyText()
        {
            var site = new Site().Admin();
            string name = Unique("news");
            AddNews(site, name);
            // Type 1 returns every article as JSON; type 3 searches bodies for text, and since the
            // query includes the unique name the first element must be this article.
            Assert.Contains("\"NewsName\":\"" + name + "\"", site.Post("ajax/Admin_Newlist.ashx", "type", "1"));
            var found = site.PostJson("ajax/Admin_Newlist.ashx", "type", "3", "txtBody1", "正文" + name);
            Assert.Equal("<p>新闻正文" + name + "</p>", found[0].GetProperty("NewsCtt").GetString());
        }

        [Fact]
        public void ImageMethodsSaveTheUploadedPicture()
        {
            // Each entry is a page method and its image parameter joined by a colon. All three
            // must save under /upfile/NewsPic in today's yyyyMMdd folder, and the saved path must
            // serve a PNG.
            foreach (string method in new[] { "Admin_NewAdd.aspx/SaveImg:ImgCoding", "Admin_NewAdd.aspx/SaveImgs:ImgCodings", "Admin_NewEdit.aspx/SaveImg:ImgCoding" })
            {
                string[] parts = method.Split(':');
                string path = AdminSettingsTests.SaveImage(new Site().Admin(), parts[0], parts[1]);
                Assert.StartsWith("/upfile/NewsPic/" + DateTime.Now.ToString("yyyyMMdd") + "/", path);
                Assert.True(AdminSettingsTests.ServesPng(path));
            }
        }

        [Fact]
        public void CategoriesAreAddedListedEditedAndDeleted()
        {
            var site = new Site().Admin();
            string id = AddCategory(site);
            string name = Unique("edited");
            Assert.Contains("name=\"cateeditid\" value=\"" + id + "\"", site.Get("admin/Admin_CateGoryEdit.aspx?Catesid=" + id));
            Assert.Equal("修改成功", site.PostJson("ajax/Admin_NewAdd.ashx", "type", "4", "cateeditid", id, "cateeditname", name, "cateedinotes", "新备注").GetProperty("Info").GetString());
            // The type 3 category list is matched as raw JSON, so the field order CateId,
            // CateName, CateNotes is part of the check.
            Assert.Contains("\"CateId\":" + id + ",\"CateName\":\"" + name + "\",\"CateNotes\":\"新备注\"", site.Post("ajax/Admin_NewAdd.ashx", "type", "3"));
            // An unused category is deleted through type del, and its edited name must then be
            // gone from the list.
            Assert.True(site.PostJson("ajax/Admin_NewAdd.ashx", "type", "del", "id", id).GetProperty("Success").GetBoolean());
            Assert.DoesNotContain("\"CateName\":\"" + name + "\"", site.Post("ajax/Admin_NewAdd.ashx", "type", "3"));
        }

        [Fact]
        public void DuplicateCategoryAndDeletingACategoryInUseAreRefused()
        {
            var site = new Site().Admin();
            string name = Unique("cate");
            Assert.True(site.PostJson("ajax/Admin_NewAdd.ashx", "type", "2", "NewCateName", name, "NewCateNotes", "").GetProperty("Success").GetBoolean());
            var again = site.PostJson("ajax/Admin_NewAdd.ashx", "type", "2", "NewCateName", name, "NewCateNotes", "");
            Assert.False(again.GetProperty("Success").GetBoolean());
            Assert.Equal("对不起，该分类已存在", again.GetProperty("Info").GetString());
            string id = Site.Sql("SELECT CateId FROM NewCategoryfor WHERE CateName='" + name + "'");
            // Once an article uses the category, deleting it fails, and a count in NewCategoryfor
            // confirms the row stays.
            Assert.True(AddNews(site, Unique("news"), "<p>分类里的新闻</p>", id, "", "0", "0").GetProperty("Success").GetBoolean());
            Assert.False(site.PostJson("ajax/Admin_NewAdd.ashx", "type", "del", "id", id).GetProperty("Success").GetBoolean());
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM NewCategoryfor WHERE CateId=" + id));
        }

        [Fact]
        public void CommentsAreListedAnsweredAndDeleted()
        {
            var site = new Site().Admin();
            string news = AddNews(site, Unique("news"));
            string text = Unique("评论");
            // Comments are posted anonymously to Overall.ashx with hidqid holding the article id,
            // then found in NewsCommentfor by their text.
            Assert.True(new Site().PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", news, "text", text).GetProperty("Success").GetBoolean());
            string id = Site.Sql("SELECT NewsComId FROM NewsCommentfor WHERE NewsComTitle='" + text + "'");
            Assert.Contains(text, site.PostJson("ajax/Admin_Newlist.ashx", "type", "PinLun", "pagesize", "100", "pageindex", "1").GetProperty("pagelist").GetString());
            Assert.Contains("<textarea name=\"con\">" + text + "</textarea>", site.Get("admin/Admin_NewsCommentEdit.aspx?Commentid=" + id));
            // The reply is saved through type Comment with status 1 and shows in the edit page's
            // text box; comdel then deletes the comment once and answers error the second time.
            Assert.True(site.PostJson("ajax/Admin_Newlist.ashx", "type", "Comment", "comsid", id, "con", text, "text", "谢谢支持", "commenteditstatus", "1").GetProperty("Success").GetBoolean());
            Assert.Contains("<textarea name=\"text\">谢谢支持</textarea>", site.Get("admin/Admin_NewsCommentEdit.aspx?Commentid=" + id));
            Assert.Equal("ok", site.Post("ajax/Admin_Newlist.ashx", "type", "comdel", "id", id));
            Assert.Equal("error", site.Post("ajax/Admin_Newlist.ashx", "type", "comdel", "id", id));

            // A comment whose article has been deleted stays in the admin list, and its markup
            // text is shown HTML-encoded in the l2 cell.
            string gone = AddNews(site, Unique("news")), marked = "<b>" + Unique("评论") + "</b>";
            Assert.True(new Site().PostJson("ajax/Overall.ashx", "type", "PinLun", "hidqid", gone, "text", marked).GetProperty("Success").GetBoolean());
            Assert.Equal("ok", site.Post("ajax/Admin_Newlist.ashx", "type", "del", "id", gone));
            Assert.Contains("<li class=\"l2\">" + System.Net.WebUtility.HtmlEncode(marked) + "</li>",
                site.PostJson("ajax/Admin_Newlist.ashx", "type", "PinLun", "pagesize", "100", "pageindex", "1").GetProperty("pagelist").GetString());
        }

        [Fact]
        public void PinnedAndCarouselListsShowTheNewsFlaggedSo()
        {
            var site = new Site().Admin();
            string pinned = Unique("pinned"), carousel = Unique("carousel");
            // One article is only pinned and the other only in the carousel, each in its own
            // category, so each list must show its own article and not the other.
            Assert.True(AddNews(site, pinned, "<p>置顶的新闻正文</p>", AddCategory(site), "", "1", "0").GetProperty("Success").GetBoolean());
            Assert.True(AddNews(site, carousel, "<p>轮播的新闻正文</p>", AddCategory(site), "", "0", "1").GetProperty("Success").GetBoolean());
            string ment = site.Get("admin/Admin_NewsMentList.aspx"), rotation = site.Get("admin/Admin_NewsRotationList.aspx");
            Assert.Contains(pinned, ment);
            Assert.DoesNotContain(carousel, ment);
            Assert.Contains(carousel, rotation);
            Assert.DoesNotContain(pinned, rotation);
        }
    }
}
