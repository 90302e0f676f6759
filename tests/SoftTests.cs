/*
 * Checks the public software list and detail pages against items created through the admin
 * handlers. AddCategory and AddItem post to those handlers and read the new ids back with SQL.
 * Section cuts out the inner HTML of an element by its id, and the tests compare that HTML with
 * what they created. Rows that no handler makes here, such as comments and a newer-version link,
 * are written straight into the database. The detail test also checks that each page view raises
 * the stored view count by one.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class SoftTests
    {
        /// <summary>
        /// Asserts the handler's exact Info text, then reads the new category id by its unique
        /// name.
        /// </summary>
        static string AddCategory(Site site)
        {
            string name = Unique("cate");
            Assert.Equal("提交成功", site.PostJson("ajax/Admin_DateBase.ashx", "type", "1", "DataAddName", name).GetProperty("Info").GetString());
            return Site.Sql("SELECT DataCateId FROM DataCategoryfor WHERE DataCateName='" + name + "'");
        }

        /// <summary>
        /// Adds a published item through the admin handler (with a language of its own) and gives its id.
        /// </summary>
        static string AddItem(Site site, string name, string cate)
        {
            // Each item gets a language of its own, so the language lookup by name matches exactly
            // one row.
            string lang = Unique("lang");
            Assert.Equal("添加成功", site.PostJson("ajax/Admin_Other.ashx", "type", "lang", "lang_name", lang).GetProperty("Info").GetString());
            // The detail test expects DataMood 6 after one visit, one above the data_popu of 5
            // sent here. It also expects data_size and the download link to show up on the page.
            Assert.Equal("添加成功", site.PostJson("ajax/Admin_DateBase.ashx", "type", "6", "data_name", name, "data_simple", name + "简介", "data_cate", cate,
                "data_have", "0", "data_size", "12MB", "Url_pic", "/upfile/" + name + ".png", "data_age", Site.Sql("SELECT LanguageId FROM Languagefor WHERE LanguageName='" + lang + "'"),
                "data_grant", "1", "data_grade", "4", "data_port", "Linux", "data_mark", "", "data_popu", "5", "data_jifen", "0", "data_down", "0",
                "data_dianz", "2", "data_negative", "1", "data_top", "0", "data_tone", "0", "data_rotion", "0", "pic", "",
                "data_name1", "本地下载", "data_down1", "http://example.com/" + name + ".zip", "text", "<p>正文" + name + "</p>").GetProperty("Info").GetString());
            return Site.Sql("SELECT DataId FROM Datafor WHERE DataName='" + name + "'");
        }

        /// <summary>
        /// \1 makes the closing tag match the opening tag's name, and Singleline lets the content
        /// span lines. The lazy .*? stops at the first matching close, so a nested element with the
        /// same tag name cuts the result short. A failed match gives "" because Groups[2] is then
        /// empty. For example, &lt;span id="DataBig"&gt;12MB&lt;/span&gt; gives "12MB".
        /// </summary>
        static string Section(string html, string id)
        {
            return Regex.Match(html, "<(\\w+) id=\"" + id + "\">(.*?)</\\1>", RegexOptions.Singleline).Groups[2].Value;
        }

        [Fact]
        public void ListShowsTheItemsOfTheChosenCategoryLinkedToTheirDetailPages()
        {
            var site = new Site().Admin();
            string cate = AddCategory(site), name = Unique("soft"), other = Unique("soft");
            string id = AddItem(site, name, cate);
            // A second item in another category, which must not appear in the first category's
            // list.
            AddItem(site, other, AddCategory(site));
            string html = site.Get("Soft/SoftList.aspx?Classid=" + cate);
            Assert.Equal(Site.Sql("SELECT DataCateName FROM DataCategoryfor WHERE DataCateId=" + cate), Section(html, "ClassName"));
            string list = Section(html, "DataGoryList");
            Assert.Contains("<a href=\"./index.aspx?Dataid=" + id + "\" title=\"" + name + "\"", list);
            Assert.DoesNotContain(other, list);
            Assert.Equal(name, Section(site.Get("Soft/index.aspx?Dataid=" + id), "DataName"));
        }

        [Fact]
        public void DetailPageShowsTheItemCountsTheViewAndShowsCommentsAndHistory()
        {
            var site = new Site().Admin();
            string cate = AddCategory(site), name = Unique("soft"), newer = Unique("soft");
            string id = AddItem(site, name, cate), newerId = AddItem(site, newer, cate);
            // Setting DataPid links the newer item to this one, so it shows in this item's update
            // history. The two comments are inserted directly with status 1.
            Site.Sql("UPDATE Datafor SET DataPid=" + id + " WHERE DataId=" + newerId + ";" +
                "INSERT INTO Commentfor (UserId, DataId, CommentStatus, CommentTitle, CommentText, CommentIP, CommentTime) VALUES " +
                "(0, " + id + ", 1, '好用', '', '127.0.0.1', '2024-01-01 10:00:00'), (0, " + id + ", 1, '不错', '', '127.0.0.1', '2024-01-02 10:00:00')");
            // A fresh client that is not logged in views the page, as a visitor would.
            string html = new Site().Get("Soft/index.aspx?Dataid=" + id);
            Assert.Equal(name, Section(html, "DataName"));
            Assert.Contains("value=\"" + id + "\"", html);
            Assert.Equal("12MB", Section(html, "DataBig"));
            Assert.Equal("免费软件", Section(html, "DataPower"));
            Assert.Contains("<p>正文" + name + "</p>", Section(html, "DataContent"));
            Assert.Contains("<a href=\"http://example.com/" + name + ".zip\"", html);
            // Exactly the two comments inserted above.
            Assert.Equal("2", Section(html, "CommentCount"));
            // The history list must hold only the newer item, linked by its id.
            Assert.Equal("<li class=\"item\"><a href=\"/Soft/index.aspx?Dataid=" + newerId + "\" class=\"historylink\">" + newer + "</a></li>", Section(html, "DataUpdateList"));
            // 6 after the view on the line above, then 7 after one more view, so each view adds
            // one.
            Assert.Equal("6", Site.Sql("SELECT DataMood FROM Datafor WHERE DataId=" + id));
            new Site().Get("Soft/index.aspx?Dataid=" + id);
            Assert.Equal("7", Site.Sql("SELECT DataMood FROM Datafor WHERE DataId=" + id));
            // The newer item has nothing linked to it as its parent, so its history shows the
            // placeholder entry.
            Assert.Contains("<li class=\"item\">没有相关更新数据</li>", new Site().Get("Soft/index.aspx?Dataid=" + newerId));
        }

        [Fact]
        public void CategoryLabelsOfTheCategoryBlocksLeadToTheCategoryList()
        {
            var site = new Site().Admin();
            string cate = AddCategory(site);
            AddItem(site, Unique("soft"), cate);
            string para = Site.Sql("SELECT WebSoftaClassPara FROM Configfor WHERE WebId=1");
            // sqlite3 joins the ten columns with "|", so keep holds them in the order of the
            // SELECT.
            string[] keep = Site.Sql("SELECT WebGameClassPara, WebAppClassPara, WebSensitivePara, WebSoftClassPara, WebSoftwClassPara, WebSofteClassPara, " +
                "WebSoftrClassPara, WebSofttClassPara, WebSoftyClassPara, WebSoftuClassPara FROM Configfor WHERE WebId=1").Split('|');
            // The Para post carries every list. Only the Softa list gets the new category; the
            // other ten are sent back as read.
            Assert.True(site.PostJson("ajax/Admin_Other.ashx", "type", "Para", "pid", "1", "SoftaClassPara", para == "" ? cate : para + "," + cate,
                "GameClassPara", keep[0], "AppClassPara", keep[1], "SensitivePara", keep[2], "SoftClassPara", keep[3], "SoftwClassPara", keep[4],
                "SofteClassPara", keep[5], "SoftrClassPara", keep[6], "SofttClassPara", keep[7], "SoftyClassPara", keep[8], "SoftuClassPara", keep[9]).GetProperty("Success").GetBoolean());
            // The same label is expected under two prefixes: "/Soft/" on the home page and "./" on
            // the Soft index.
            string label = "SoftList.aspx?Classid=" + cate + "\" target=\"_blank\" class=\"item-label\">" + Site.Sql("SELECT DataCateName FROM DataCategoryfor WHERE DataCateId=" + cate) + "</a>";
            Assert.Contains("<a href=\"/Soft/" + label, Section(site.Get(""), "DataClassList"));
            Assert.Contains("<a href=\"./" + label, Section(site.Get("Soft/index.aspx"), "DataClassList"));
        }

        [Fact]
        public void UnknownOrMissingIdsAnswerAsTheCodeDoes()
        {
            var site = new Site();
            // A missing id, a non-numeric id and an unknown id must each still answer 200 with an
            // empty DataName.
            foreach (string path in new[] { "Soft/index.aspx", "Soft/index.aspx?Dataid=abc", "Soft/index.aspx?Dataid=999999" })
            {
                var response = site.GetResponse(path);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("", Section(response.Content.ReadAsStringAsync().Result, "DataName"));
            }
            // A list page without a category, or with an unknown one, must render both sections
            // empty.
            foreach (string path in new[] { "Soft/SoftList.aspx", "Soft/SoftList.aspx?Classid=999999" })
            {
                string html = site.Get(path);
                Assert.Equal("", Section(html, "ClassName"));
                Assert.Equal("", Section(html, "DataGoryList"));
            }
        }

        [Fact]
        public void OnlyPublishedItemsAreListed()
        {
            var site = new Site().Admin();
            string cate = AddCategory(site), name = Unique("soft");
            string id = AddItem(site, name, cate);
            Assert.Contains(name, Section(site.Get("Soft/SoftList.aspx?Classid=" + cate), "DataGoryList"));
            // An edit with data_edit_status 0 unpublishes the item. The list is then expected to
            // be empty because this category holds no other item.
            Assert.Equal("修改成功", site.PostJson("ajax/Admin_DateBase.ashx", "type", "8", "data_edit_id", id, "data_Edit_name", name, "data_edit_cate", cate,
                "data_edit_have", "0", "data_edit_age", "0", "data_edit_grant", "1", "data_edit_grade", "4", "data_edit_popu", "5", "data_edit_jifen", "0",
                "data_edit_down", "0", "data_edit_dianz", "0", "data_edit_negative", "0", "data_edit_status", "0", "data_edit_top", "0", "data_edit_tone", "0",
                "data_edit_rotion", "0", "pic", "", "text", "<p>下架</p>").GetProperty("Info").GetString());
            Assert.Equal("", Section(site.Get("Soft/SoftList.aspx?Classid=" + cate), "DataGoryList"));
        }
    }
}
