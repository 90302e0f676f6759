/*
 * Exercises the shared admin handler at ajax/Admin_Other.ashx and the pages around it over HTTP:
 * languages, home-page slides, the login and per-user IP logs, visitor feedback and the comment
 * pages. Each test signs in with new Site().Admin() and drives the handlers with form posts. It
 * then checks the result in the returned JSON or HTML and, where a row count or id matters,
 * directly in the database through Site.Sql. Helpers add a language or slide and read its id back
 * by its Unique name, so later steps can address that row in URLs, posts and SQL. Edit and delete
 * steps read the form fields prefilled by the rendered page through AdminSettingsTests.Form and
 * post them back, changing only the field under test.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class AdminMiscTests
    {
        /// <summary>
        /// Relative path of the shared handler; the posted type field picks the operation, such as
        /// lang, langlist, langdel, LunBo, bodel, Recordlist and feed here, plus langedit and
        /// feeddel carried by the rendered forms.
        /// </summary>
        const string Other = "ajax/Admin_Other.ashx";

        /// <summary>
        /// Posts type=lang, asserts the success message, then reads the new LanguageId from
        /// Languagefor by name and returns it as a string ready to splice into URLs, JSON and SQL.
        /// </summary>
        static string AddLanguage(Site site, string name)
        {
            Assert.Equal("添加成功", site.PostJson(Other, "type", "lang", "lang_name", name).GetProperty("Info").GetString());
            return Site.Sql("SELECT LanguageId FROM Languagefor WHERE LanguageName='" + name + "'");
        }

        /// <summary>
        /// The slide link is built from the name, so the home-page check can predict the href; only
        /// the Success flag is asserted before the RotationId is read back by name.
        /// </summary>
        static string AddSlide(Site site, string name, string img)
        {
            Assert.True(site.PostJson(Other, "type", "LunBo", "LunName", name, "img", img, "LunLink", "http://example.com/" + name).GetProperty("Success").GetBoolean());
            return Site.Sql("SELECT RotationId FROM Rotationfor WHERE RotationName='" + name + "'");
        }

        /// <summary>
        /// Uses a fresh Site that never calls Admin, so the page is the one an anonymous visitor
        /// gets.
        /// </summary>
        static string Home()
        {
            return new Site().Get("");
        }

        [Fact]
        public void LanguagesAreAddedListedEditedAndDeletedAndShowInTheAddForms()
        {
            var site = new Site().Admin();
            Assert.Contains("name=\"lang_name\"", site.Get("admin/Admin_LanguageAdd.aspx"));
            string name = Unique("lang"), id = AddLanguage(site, name);
            // The langlist reply is matched as raw JSON text, so this relies on LanguageId being
            // written as a bare number directly followed by LanguageName.
            Assert.Contains("{\"LanguageId\":" + id + ",\"LanguageName\":\"" + name + "\"", site.Post(Other, "type", "langlist"));
            Assert.Contains("<option value=\"" + id + "\">" + name, site.Get("admin/Admin_GameAdd.aspx"));
            Assert.Contains("<option value=\"" + id + "\">" + name, site.Get("admin/Admin_DataAdd.aspx"));
            // The assertions below show that the edit page prefills type=langedit, the id and the
            // current name, so only the name needs changing before the post.
            var form = AdminSettingsTests.Form(site.Get("admin/Admin_LanguageEdit.aspx?Langid=" + id), "Admin_Other.ashx");
            Assert.Equal("langedit", form["type"]);
            Assert.Equal(id, form["lang_edit_id"]);
            Assert.Equal(name, form["lang_edit_name"]);
            form["lang_edit_name"] = name + "改";
            Assert.Equal("修改成功", AdminSettingsTests.PostJson(site, Other, form).GetProperty("Info").GetString());
            Assert.Contains("\"LanguageName\":\"" + name + "改\"", site.Post(Other, "type", "langlist"));
            // langdel answers plain text: ok when the row was removed, and error when the same id
            // is deleted a second time.
            Assert.Equal("ok", site.Post(Other, "type", "langdel", "id", id));
            Assert.DoesNotContain(name, site.Post(Other, "type", "langlist"));
            Assert.Equal("error", site.Post(Other, "type", "langdel", "id", id));
        }

        [Fact]
        public void DuplicateLanguageNameIsRefused()
        {
            var site = new Site().Admin();
            string name = Unique("lang");
            AddLanguage(site, name);
            // The repeat add must fail with the duplicate message, and the table itself must still
            // hold exactly one row of that name.
            var answer = site.PostJson(Other, "type", "lang", "lang_name", name);
            Assert.False(answer.GetProperty("Success").GetBoolean());
            Assert.Equal("对不起，该语言名称已存在", answer.GetProperty("Info").GetString());
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM Languagefor WHERE LanguageName='" + name + "'"));
        }

        [Fact]
        public void AddedSlideShowsOnTheHomePageAndIsEdited()
        {
            var site = new Site().Admin();
            // The image goes through the page method SaveImg in the ImgCoding parameter; the
            // returned path lies in a folder named after the local date as yyyyMMdd, which is why
            // today's date is used in the check.
            string img = AdminSettingsTests.SaveImage(site, "Admin_RotationAdd.aspx/SaveImg", "ImgCoding");
            Assert.StartsWith("/upfile/LunboPic/" + DateTime.Now.ToString("yyyyMMdd") + "/", img);
            Assert.True(AdminSettingsTests.ServesPng(img));
            Assert.Contains("name=\"LunName\"", site.Get("admin/Admin_RotationAdd.aspx"));
            string name = Unique("slide"), id = AddSlide(site, name, img);
            // Carriage returns are stripped from the home page so the expected anchor, newline,
            // img sequence matches whatever line endings the server writes.
            Assert.Contains("<a href=\"http://example.com/" + name + "\" title=\"" + name + "\" target=\"_blank\">\n<img src=\"" + img + "\"", Home().Replace("\r", ""));
            Assert.Contains("<a href=\"Admin_RotationEdit.aspx?Lunid=" + id + "\">编辑</a>", site.Get("admin/Admin_RotationList.aspx"));
            // The edit form carries the slide id in lunboid and keeps the current image in img, so
            // the post changes only LunEditName.
            var form = AdminSettingsTests.Form(site.Get("admin/Admin_RotationEdit.aspx?Lunid=" + id), "Admin_Other.ashx");
            Assert.Equal(id, form["lunboid"]);
            Assert.Equal(img, form["img"]);
            form["LunEditName"] = name + "改";
            Assert.True(AdminSettingsTests.PostJson(site, Other, form).GetProperty("Success").GetBoolean());
            Assert.Contains("title=\"" + name + "改\"", Home());
        }

        [Fact]
        public void DeletedSlideLeavesTheHomePage()
        {
            var site = new Site().Admin();
            // The image path is never fetched here. Deletion is shown only by the name leaving the
            // home page and the admin list, and by a second bodel answering error.
            string name = Unique("slide"), id = AddSlide(site, name, "/upfile/LunboPic/none.jpg");
            Assert.Contains(name, Home());
            Assert.Equal("ok", site.Post(Other, "type", "bodel", "id", id));
            Assert.DoesNotContain(name, Home());
            Assert.DoesNotContain(name, site.Get("admin/Admin_RotationList.aspx"));
            Assert.Equal("error", site.Post(Other, "type", "bodel", "id", id));
        }

        [Fact]
        public void LoginLogListsFailedAndSuccessfulLogins()
        {
            // A failed login with a random password comes first, so the log gains a failure and
            // then, through Admin, a success.
            Assert.Equal("登陆失败", new Site().PostJson("ajax/Admin_login.ashx", "type", "1", "name", "admin", "pwd", Unique("wrong")).GetProperty("Info").GetString());
            var site = new Site().Admin();
            Assert.Contains("value=\"Recordlist\"", site.Get("admin/Admin_Record.aspx"));
            // With pagesize 2 the reply's pagecount still equals the whole AdminRecordfor row
            // count, so it counts records, not pages. pagelist holds two rendered rows, counted by
            // their qjlist2 class.
            var list = site.PostJson(Other, "type", "Recordlist", "pagesize", "2", "pageindex", "1");
            Assert.Equal(int.Parse(Site.Sql("SELECT COUNT(*) FROM AdminRecordfor")), list.GetProperty("pagecount").GetInt32());
            string rows = list.GetProperty("pagelist").GetString();
            Assert.Equal(2, Regex.Matches(rows, "class=\"qjlist2\"").Count);
            // The success, logged last, must appear before the failure, which shows the list runs
            // newest first.
            Assert.True(rows.IndexOf("发生在该地区登陆，请确认是否管理员本人登陆") < rows.IndexOf("发现有人登陆失败，请检查后台目录是否暴露"));
        }

        [Fact]
        public void UserIpLogListsTheRecordsOfThatUser()
        {
            // The user and three IP records are inserted directly. last_insert_rowid gives the new
            // UserId for two of the records, while the third belongs to UserId 0 and must stay out
            // of the list.
            string user = Site.Sql("INSERT INTO Userfor (UserName) VALUES ('" + Unique("user") + "'); SELECT last_insert_rowid();");
            Site.Sql("INSERT INTO IPRecordfor (IP, UserId, RecordText, DateTime) VALUES ('10.7.0.1', " + user + ", '用户登录', datetime('now', 'localtime')), "
                + "('10.7.0.2', " + user + ", '用户登录', datetime('now', 'localtime')), ('10.7.0.3', 0, '用户登录', datetime('now', 'localtime'))");
            var site = new Site().Admin();
            // The record page's form targets Admin_UserList.ashx with type Record and the user id.
            // Posted unchanged, it returns this user's rows, and pagecount again equals the number
            // of matching rows, 2.
            var form = AdminSettingsTests.Form(site.Get("admin/Admin_RecordIP.aspx?id=" + user), "Admin_UserList.ashx");
            Assert.Equal("Record", form["type"]);
            Assert.Equal(user, form["id"]);
            var list = AdminSettingsTests.PostJson(site, "ajax/Admin_UserList.ashx", form);
            Assert.Equal(2, list.GetProperty("pagecount").GetInt32());
            string rows = list.GetProperty("pagelist").GetString();
            Assert.Contains(">10.7.0.1</a>", rows);
            Assert.Contains(">10.7.0.2</a>", rows);
            Assert.DoesNotContain("10.7.0.3", rows);
        }

        [Fact]
        public void VisitorFeedbackIsListedAndDeleted()
        {
            var site = new Site().Admin();
            string name = Unique("soft"), cate = Unique("cate");
            // Feedback is attached to an item through pid, so a data category, a language and an
            // item are created first through Admin_DateBase.ashx types 1 and 6, with most item
            // fields zero or empty.
            Assert.True(site.PostJson("ajax/Admin_DateBase.ashx", "type", "1", "DataAddName", cate).GetProperty("Success").GetBoolean());
            Assert.Equal("添加成功", site.PostJson("ajax/Admin_DateBase.ashx", "type", "6", "data_name", name, "data_simple", name + "简介",
                "data_cate", Site.Sql("SELECT DataCateId FROM DataCategoryfor WHERE DataCateName='" + cate + "'"),
                "data_have", "0", "data_size", "1MB", "Url_pic", "", "data_age", AddLanguage(site, Unique("lang")), "data_grant", "0", "data_grade", "0", "data_port", "", "data_mark", "",
                "data_popu", "0", "data_jifen", "0", "data_down", "0", "data_dianz", "0", "data_negative", "0", "data_top", "0", "data_tone", "0",
                "data_rotion", "0", "pic", "", "text", "<p>正文</p>").GetProperty("Info").GetString());
            string data = Site.Sql("SELECT DataId FROM Datafor WHERE DataName='" + name + "'"), text = Unique("下载地址失效");
            // Feedback is posted anonymously by a fresh Site; pcontent carries the text later used
            // to find the FeedId in Feedfor.
            Assert.True(new Site().PostJson("ajax/Overall.ashx", "type", "feed", "pid", data, "ids", "1", "pcontent", text).GetProperty("Success").GetBoolean());
            string feed = Site.Sql("SELECT FeedId FROM Feedfor WHERE FeedCtt='" + text + "'");
            // The admin feed list shows the item's summary (name plus 简介), the feedback text, and
            // a link to the item's edit page.
            string rows = site.PostJson(Other, "type", "feed", "pagesize", "5", "pageindex", "1").GetProperty("pagelist").GetString();
            Assert.Contains(">" + name + "简介</li>", rows);
            Assert.Contains(">" + text + "</li>", rows);
            Assert.Contains("<a href=\"Admin_DataEdit.aspx?Datasid=" + data + "\">", rows);
            // The delete form on the feed page carries feed_del_id. Posting it once answers ok and
            // posting it again answers error.
            var form = AdminSettingsTests.Form(site.Get("admin/Admin_Feed.aspx?feedid=" + feed), "Admin_Other.ashx", "feeddel");
            Assert.Equal(feed, form["feed_del_id"]);
            Assert.Equal("ok", AdminSettingsTests.Post(site, Other, form));
            Assert.DoesNotContain(text, site.PostJson(Other, "type", "feed", "pagesize", "5", "pageindex", "1").GetProperty("pagelist").GetString());
            Assert.Equal("error", AdminSettingsTests.Post(site, Other, form));
            // Feedback on an item that was deleted since is still listed, with no item name.
            string later = Unique("资源已删除");
            Assert.True(new Site().PostJson("ajax/Overall.ashx", "type", "feed", "pid", data, "ids", "1", "pcontent", later).GetProperty("Success").GetBoolean());
            Assert.Equal("ok", site.Post("ajax/Admin_DateBase.ashx", "type", "del", "datadelid", data));
            rows = site.PostJson(Other, "type", "feed", "pagesize", "5", "pageindex", "1").GetProperty("pagelist").GetString();
            // The expected text includes the exact newline and indentation the server writes
            // between the empty l5 cell and the l2 cell holding the feedback.
            Assert.Contains("<li class=\"l5\"></li>\n             <li class=\"l2\">" + later + "</li>", rows);
        }

        [Fact]
        public void CommentPagesOpenBehindTheLogin()
        {
            var site = new Site().Admin();
            foreach (string page in new[] { "Admin_CommentList.aspx", "Admin_CommentEdit.aspx" })
            {
                // GetResponse exposes the final request URI: the path must still end with the
                // requested page rather than some other location, and the body must carry the
                // admin link to Admin_index.aspx.
                var response = site.GetResponse("admin/" + page);
                Assert.EndsWith("/admin/" + page, response.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("<a href=\"Admin_index.aspx\">", response.Content.ReadAsStringAsync().Result);
            }
        }
    }
}
