/*
 * Tests the admin software pages, which all post to one ajax handler whose "type" field picks the
 * action: adding categories and items, listing, searching, editing, deleting and moderating
 * comments. AddCategory and Add create rows through the handler and read the new id back with
 * Site.Sql by name. List asks for one large page of results. FormFields scrapes the edit form into
 * an alternating name/value list that Set changes in place before it is posted back. Tests check
 * results through handler replies, rendered admin pages and direct SQL, and seed comment and user
 * rows with SQL.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class AdminSoftTests
    {
        const string Handler = "ajax/Admin_DateBase.ashx";

        /// <summary>
        /// With no parent, type 1 adds a top-level category; otherwise type 3 adds one under the
        /// parent's id. The id is read back by name, so the name must match only the new row.
        /// </summary>
        static string AddCategory(Site site, string name, string parent = null)
        {
            JsonElement answer = parent == null ? site.PostJson(Handler, "type", "1", "DataAddName", name)
                : site.PostJson(Handler, "type", "3", "Dataxcateid", parent, "Dataxcate", name);
            Assert.Equal("提交成功", answer.GetProperty("Info").GetString());
            return Site.Sql("SELECT DataCateId FROM DataCategoryfor WHERE DataCateName='" + name + "'");
        }

        /// <summary>
        /// Posts a full add (type 6) with fixed values for every field, using flags for the top,
        /// tone and rotation switches, and returns the raw reply so tests can check refusals.
        /// </summary>
        static JsonElement AddAnswer(Site site, string name, string cate, string text, string have = "0", string flags = "0")
        {
            return site.PostJson(Handler, "type", "6", "data_name", name, "data_simple", "简介" + name, "data_cate", cate, "data_have", have,
                "data_size", "3MB", "Url_pic", "/upfile/DataPic/icon.jpg", "data_age", AddLanguage(site), "data_grant", "2", "data_grade", "4",
                "data_port", "Win10", "data_mark", "备注", "data_popu", "5", "data_jifen", "6", "data_down", "7", "data_dianz", "8",
                "data_negative", "9", "data_top", flags, "data_tone", flags, "data_rotion", flags, "pic", "/upfile/DataPic/rotion.jpg",
                "data_name1", "官方下载", "data_down1", "http://down/a", "data_name2", "电信下载", "data_down2", "http://down/b",
                "data_name3", "联通下载", "data_down3", "http://down/c", "data_name4", "镜像下载", "data_down4", "http://down/d", "text", text);
        }

        /// <summary>
        /// Each item gets a new category, so items never share one, and the new id is again read
        /// back by name.
        /// </summary>
        static string Add(Site site, string name, string have = "0", string flags = "0")
        {
            Assert.Equal("添加成功", AddAnswer(site, name, AddCategory(site, Unique("cate")), "<p>软件介绍</p>", have, flags).GetProperty("Info").GetString());
            return Site.Sql("SELECT DataId FROM Datafor WHERE DataName='" + name + "'");
        }

        static string List(Site site, params string[] fields)
        {
            // A page size of 1000 with page 1 puts every row on the one page; the reply's pagelist
            // holds the rendered HTML.
            var all = new List<string>(fields) { "pagesize", "1000", "pageindex", "1" };
            return site.PostJson(Handler, all.ToArray()).GetProperty("pagelist").GetString();
        }

        /// <summary>
        /// The fields that the page's form to the handler posts as a browser would: inputs, the selected options, textareas.
        /// </summary>
        static List<string> FormFields(string page)
        {
            // The form runs from its action attribute to the next </form>; if the action is not
            // found, IndexOf gives -1 and Substring throws, which fails the test.
            string form = page.Substring(page.IndexOf("action=\"../ajax/Admin_DateBase.ashx\""));
            form = form.Substring(0, form.IndexOf("</form>"));
            var fields = new List<string>();
            // Only text and hidden inputs with type written before name are read. A missing value
            // gives "", and the pairs are added in page order, inputs first.
            foreach (Match m in Regex.Matches(form, "<input type=\"(?:text|hidden)\" name=\"([^\"]*)\"(?: value=\"([^\"]*)\")?"))
                fields.AddRange(new[] { m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value) });
            // Without Singleline, "." stops at a line break, so a select is read only when its
            // selected option is on the same line as its tag; the same holds for textareas below.
            foreach (Match m in Regex.Matches(form, "<select name=\"([^\"]*)\">.*?value=\"([^\"]*)\"\\s*selected"))
                fields.AddRange(new[] { m.Groups[1].Value, m.Groups[2].Value });
            foreach (Match m in Regex.Matches(form, "<textarea name=\"([^\"]*)\">(.*?)</textarea>"))
                fields.AddRange(new[] { m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value) });
            return fields;
        }

        static void Set(List<string> fields, string name, string value)
        {
            // Replaces the value that follows the first occurrence of name, so the name must
            // already be in the list.
            fields[fields.IndexOf(name) + 1] = value;
        }

        [Fact]
        public void AddPageAddsItemThatTheListShows()
        {
            var site = new Site().Admin();
            string catename = Unique("cate"), cate = AddCategory(site, catename), name = Unique("soft");
            // The new category must be offered in the add page's category list.
            Assert.Contains("<option value=\"" + cate + "\">" + catename + "</option>", site.Get("admin/Admin_DataAdd.aspx"));
            Assert.Equal("添加成功", AddAnswer(site, name, cate, "<p>软件介绍</p>").GetProperty("Info").GetString());
            // Site.Sql joins the columns with "|". A new item starts with status 1 and keeps its
            // category, both images, and the first and fourth link names.
            Assert.Equal("1|" + cate + "|/upfile/DataPic/icon.jpg|/upfile/DataPic/rotion.jpg|官方下载|镜像下载",
                Site.Sql("SELECT DataStatus, DataCateId, DataImg, DataRtionPic, DataLinkNameA, DataLinkNameD FROM Datafor WHERE DataName='" + name + "'"));
            string id = Site.Sql("SELECT DataId FROM Datafor WHERE DataName='" + name + "'");
            // The type 7 list must link to the item's edit page.
            Assert.Contains("Admin_DataEdit.aspx?Datasid=" + id + "\">编辑</a>", List(site, "type", "7"));
        }

        [Fact]
        public void EmptyContentIsRefusedOnAddAndEdit()
        {
            var site = new Site().Admin();
            string name = Unique("soft"), id = Add(site, name);
            // Empty content is refused on add, even with a fresh name and category.
            Assert.Equal("内容不能为空", AddAnswer(site, Unique("soft"), AddCategory(site, Unique("cate")), "<p></p>").GetProperty("Info").GetString());
            var fields = FormFields(site.Get("admin/Admin_DataEdit.aspx?Datasid=" + id));
            Set(fields, "text", "<p></p>");
            Set(fields, "data_Edit_name", "changed");
            // The edit is refused too, and the name change posted with it must not be stored.
            Assert.Equal("内容不能为空", site.PostJson(Handler, fields.ToArray()).GetProperty("Info").GetString());
            Assert.Equal(name, Site.Sql("SELECT DataName FROM Datafor WHERE DataId=" + id));
        }

        [Fact]
        public void ImagePageMethodsStoreTheUploadUnderTheDatedDataPicFolder()
        {
            // The folder is named from today's local date.
            string folder = "/upfile/DataPic/" + DateTime.Now.ToString("yyyyMMdd") + "/";
            foreach (string method in new[] { "Admin_DataAdd.aspx/SaveImg", "Admin_DataAdd.aspx/SaveImgs", "Admin_DataAdd.aspx/SaveImgp", "Admin_DataAdd.aspx/SaveImgt", "Admin_DataEdit.aspx/SaveImg" })
            {
                // The parameter name is ImgCoding plus whatever follows "SaveImg" (7 characters):
                // SaveImgs gives ImgCodings, and SaveImg gives ImgCoding.
                string param = "ImgCoding" + method.Substring(method.IndexOf("SaveImg") + 7);
                string path = AdminSettingsTests.SaveImage(new Site().Admin(), method, param);
                // The stored file gets ten digits and a .jpg name even though the upload is PNG
                // data.
                Assert.Matches(folder + @"\d{10}\.jpg$", path);
                // Everything before /upfile/ (the realm part) is cut off so ServesPng asks for a
                // site-relative path.
                Assert.True(AdminSettingsTests.ServesPng(path.Substring(path.IndexOf("/upfile/"))));
            }
        }

        [Fact]
        public void EditPagePostsEveryFieldBackAndTheReviewKeepsEachLinkName()
        {
            var site = new Site().Admin();
            string id = Add(site, Unique("soft"));
            string page = site.Get("admin/Admin_DataEdit.aspx?Datasid=" + id);
            // The item was added with data_grant 2, so the edit page must show that option as
            // selected.
            Assert.Contains("<option  value=\"2\" selected>试用软件</option>", page);
            var fields = FormFields(page);
            // The edit form must post 35 name/value pairs.
            Assert.Equal(35, fields.Count / 2);
            Set(fields, "data_edit_status", "2");
            Set(fields, "data_edit_ju", "缺少截图");
            Set(fields, "data_edit_simple", "新简介");
            Assert.Equal("修改成功", site.PostJson(Handler, fields.ToArray()).GetProperty("Info").GetString());
            // Only status, refusal reason and summary change; every other column, including all
            // four link names, must keep the values Add stored.
            Assert.Equal("2|缺少截图|新简介|3MB|Win10|5|9|/upfile/DataPic/rotion.jpg|官方下载|http://down/a|电信下载|联通下载|镜像下载|http://down/d|<p>软件介绍</p>",
                Site.Sql("SELECT DataStatus, DataJujue, DataSimple, DataBig, DataSus, DataMood, DataNegative, DataRtionPic, DataLinkNameA, DataLinkA, DataLinkNameB, DataLinkNameC, DataLinkNameD, DataLinkD, DataCtt FROM Datafor WHERE DataId=" + id));
            // After the edit, status 2 shows as selected on the edit page.
            Assert.Contains("<option  value=\"2\" selected>不通过</option>", site.Get("admin/Admin_DataEdit.aspx?Datasid=" + id));
        }

        [Fact]
        public void EditPageNamesTheUploaderAndOpensItemsWithoutOne()
        {
            var site = new Site().Admin();
            string id = Add(site, Unique("soft")), user = Unique("user");
            // An item with no uploader shows an empty user name and still opens.
            Assert.Contains("<p>发布用户： 轮播状态：0</p>", site.Get("admin/Admin_DataEdit.aspx?Datasid=" + id));
            // A new user row is linked to the item by last_insert_rowid() in the same call.
            Site.Sql("INSERT INTO Userfor (UserName) VALUES ('" + user + "'); UPDATE Datafor SET UserId=last_insert_rowid() WHERE DataId=" + id);
            Assert.Contains("<p>发布用户：" + user + " ", site.Get("admin/Admin_DataEdit.aspx?Datasid=" + id));
        }

        [Fact]
        public void ListDeletesItemOnce()
        {
            var site = new Site().Admin();
            string id = Add(site, Unique("soft"));
            Assert.Contains("name=\"datadelid\" value=\"" + id + "\"", site.Get("admin/Admin_DataList.aspx?Datasid=" + id));
            // The first delete answers "ok"; a second delete of the same id answers "error".
            Assert.Equal("ok", site.Post(Handler, "type", "del", "datadelid", id));
            Assert.Equal("error", site.Post(Handler, "type", "del", "datadelid", id));
            Assert.DoesNotContain("Datasid=" + id + "\"", List(site, "type", "7"));
        }

        [Fact]
        public void SearchFindsItemByIdAndNameAndHidesItemsNotApproved()
        {
            var site = new Site().Admin();
            string name = Unique("soft"), id = Add(site, name);
            Assert.Contains("name=\"dataid\" value=\"" + id + "\"", site.Get("admin/Admin_DataQuery.aspx?Datasid=" + id));
            // Type 10 searches by id, and type 11 by name; the name search is given the name
            // without its first two characters.
            Assert.Contains("<li class=\"l2\">" + name + "</li>", List(site, "type", "10", "dataid", id));
            Assert.Contains("<li class=\"l2\">" + name + "</li>", List(site, "type", "11", "dataname", name.Substring(2)));
            Site.Sql("UPDATE Datafor SET DataStatus=0 WHERE DataId=" + id);
            // Once the status is 0, the matching entry is rendered with its list hidden.
            Assert.Contains("<ul class=\"renwulist\" style=\"display:none;\">", List(site, "type", "11", "dataname", name));
        }

        [Fact]
        public void FlagListsShowTheFlaggedItems()
        {
            var site = new Site().Admin();
            // The flagged name is wrapped in <b> tags to check that the flag pages escape it; the
            // item is added with have and every flag set to "1".
            string flagged = Unique("soft"), plain = Unique("soft"), id = Add(site, "<b>" + flagged + "</b>", "1", "1");
            Add(site, plain);
            var answer = site.PostJson(Handler, "type", "havelists", "pagesize", "1000", "pageindex", "1");
            Assert.Contains(flagged, answer.GetProperty("pagelist").GetString());
            Assert.DoesNotContain(plain, answer.GetProperty("pagelist").GetString());
            // With every row on one page, pagecount must equal the number of entries in the list.
            Assert.Equal(Regex.Matches(answer.GetProperty("pagelist").GetString(), "renwulist").Count, answer.GetProperty("pagecount").GetInt32());
            // Each flag page (top, tone, rotation) must show the flagged item, with its name
            // HTML-escaped, and leave out the plain one.
            foreach (string page in new[] { "Top", "Tone", "Rotion" })
            {
                string html = site.Get("admin/Admin_Data" + page + "List.aspx?Datasid=" + id);
                Assert.Contains("<p>编号：" + id + "</p>", html);
                Assert.Contains("<li class=\"l2\">&lt;b&gt;" + flagged + "&lt;/b&gt;</li>", html);
                Assert.DoesNotContain(plain, html);
            }
        }

        [Fact]
        public void CategoryTreeAddsSubCategoriesAndRenamesThem()
        {
            var site = new Site().Admin();
            string parentname = Unique("cate"), parent = AddCategory(site, parentname), childname = Unique("sub");
            // The sub-category page names the parent it adds under.
            Assert.Contains("<p>上级分类：" + parentname + "</p>", site.Get("admin/Admin_DataCateGorytype.aspx?Catesid=" + parent));
            string child = AddCategory(site, childname, parent);
            Assert.Contains("<li class='l2' id='item'>" + childname + "</li>", site.Get("admin/Admin_DataCateGoryList.aspx"));
            string edit = site.Get("admin/Admin_DataCateGorytypeEdit.aspx?Catesid=" + child);
            Assert.Contains("<p>上级分类：" + parentname + "</p>", edit);
            Assert.Contains("name=\"dataxcateedit\" value=\"" + childname + "\"", edit);
            // Type 12 renames the sub-category.
            Assert.Equal("修改成功", site.PostJson(Handler, "type", "12", "dataxcateid", child, "dataxcateedit", childname + "新").GetProperty("Info").GetString());
            // DataCateEid keeps the parent's id after the rename.
            Assert.Equal(parent + "|" + childname + "新", Site.Sql("SELECT DataCateEid, DataCateName FROM DataCategoryfor WHERE DataCateId=" + child));
        }

        [Fact]
        public void DuplicateCategoryNameIsRefused()
        {
            var site = new Site().Admin();
            string name = Unique("cate"), parent = AddCategory(site, name);
            // A name already used is refused both as a top-level category and as a sub-category.
            Assert.Equal("对不起，该分类已存在", site.PostJson(Handler, "type", "1", "DataAddName", name).GetProperty("Info").GetString());
            Assert.Equal("对不起，该分类已存在", site.PostJson(Handler, "type", "3", "Dataxcateid", parent, "Dataxcate", name).GetProperty("Info").GetString());
            // Only the first category with that name exists after both refusals.
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM DataCategoryfor WHERE DataCateName='" + name + "'"));
        }

        [Fact]
        public void CategoryInUseIsKeptAndAnUnusedOneDeleted()
        {
            var site = new Site().Admin();
            string id = Add(site, Unique("soft")), used = Site.Sql("SELECT DataCateId FROM Datafor WHERE DataId=" + id), unused = AddCategory(site, Unique("cate"));
            // A category that holds an item is not deleted; an empty one is.
            Assert.False(site.PostJson(Handler, "type", "dels", "id", used).GetProperty("Success").GetBoolean());
            Assert.True(site.PostJson(Handler, "type", "dels", "id", unused).GetProperty("Success").GetBoolean());
            Assert.Equal("1|0", Site.Sql("SELECT (SELECT COUNT(*) FROM DataCategoryfor WHERE DataCateId=" + used + "), (SELECT COUNT(*) FROM DataCategoryfor WHERE DataCateId=" + unused + ")"));
        }

        [Fact]
        public void CommentsAreListedAnsweredAndDeleted()
        {
            var site = new Site().Admin();
            string id = Add(site, Unique("soft")), title = Unique("评论");
            // A pending comment (status 0) is seeded with SQL, since no page here creates one.
            Site.Sql("INSERT INTO Commentfor (UserId, DataId, CommentStatus, CommentTitle, CommentText, CommentIP, CommentTime) VALUES (0, " + id + ", 0, '" + title + "', '', '10.0.0.1', datetime('now', 'localtime'))");
            string com = Site.Sql("SELECT CommentId FROM Commentfor WHERE CommentTitle='" + title + "'");
            Assert.Contains("<li class=\"l2\">" + title + "</li>", List(site, "type", "PinLun"));
            string page = site.Get("admin/Admin_DataCommentEdit.aspx?Commentid=" + com);
            Assert.Contains("<textarea name=\"con\">" + title + "</textarea>", page);
            Assert.Contains("<option  value=\"0\" selected>待审核</option>", page);
            // The reply text and status 1 are posted together with the comment's own title as its
            // content.
            Assert.True(site.PostJson(Handler, "type", "Comment", "comsid", com, "con", title, "text", "谢谢", "commenteditstatus", "1").GetProperty("Success").GetBoolean());
            // The status is taken only while software comments are moderated (WebDataComStatus=1).
            string status = Site.Sql("SELECT WebDataComStatus FROM Configfor WHERE WebId=1") == "1" ? "1" : "0";
            // The reply text is always stored, but the status only changes when moderation is on,
            // so the expected status follows the config row.
            Assert.Equal("谢谢|" + status, Site.Sql("SELECT CommentText, CommentStatus FROM Commentfor WHERE CommentId=" + com));
            Assert.Equal("ok", site.Post(Handler, "type", "CommDel", "id", com));
            Assert.Equal("error", site.Post(Handler, "type", "CommDel", "id", com));
            // A comment whose item was deleted is still listed, with no item name.
            string gone = Add(site, Unique("soft")), orphan = Unique("评论");
            Site.Sql("INSERT INTO Commentfor (UserId, DataId, CommentStatus, CommentTitle, CommentText, CommentIP, CommentTime) VALUES (0, " + gone + ", 0, '" + orphan + "', '', '10.0.0.1', datetime('now', 'localtime'))");
            Assert.Equal("ok", site.Post(Handler, "type", "del", "datadelid", gone));
            // The item-name cell is empty, and the spacing between the cells must match the
            // rendered list exactly.
            Assert.Contains("<li class=\"l4\"></li>\n                   <li class=\"l2\">" + orphan + "</li>", List(site, "type", "PinLun"));
        }

        [Fact]
        public void SoftwarePagesAreClosedWithoutLogin()
        {
            var site = new Site();
            foreach (string page in new[] { "DataAdd", "DataEdit", "DataList", "DataQuery", "DataHave", "DataTopList", "DataToneList", "DataRotionList",
                "DataCateGoryAdd", "DataCateGorytype", "DataCateGorytypeEdit", "DataCateGoryList", "DataCommentList", "DataCommentEdit" })
            {
                // Each page gets Datasid=1 so that pages reading an id are asked for the same way;
                // every one must end at the login page.
                Assert.EndsWith("/admin/Admin_Login.aspx", site.GetResponse("admin/Admin_" + page + ".aspx?Datasid=1").RequestMessage.RequestUri.AbsolutePath);
            }
        }
    }
}
