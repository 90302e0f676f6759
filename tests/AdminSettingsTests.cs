/*
 * Exercises the admin settings pages end to end over HTTP. Each test logs in through Site, reads a
 * page, and scrapes its post form into a field dictionary with Form. It then changes some fields,
 * posts them back to the page's ajax handler through Post or PostJson, and checks the reply, the
 * database or the public pages. SaveImage and ServesPng cover the JSON image page methods and what
 * the site then serves for the stored file. Tests that change shared settings post the scraped
 * original form back in a finally block, so tests that run later start from the same
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    public class AdminSettingsTests
    {
        /// <summary>
        /// Base64 PNG data that SaveImage sends inside a data URL; OtherPng differs from Png, so
        /// the logo test can tell a refused upload from a stored one by comparing the served bytes.
        /// </summary>
        const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";
        const string OtherPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNg+M8AAAICAQB7CYF4AAAAAElFTkSuQmCC";

        /// <summary>
        /// The fields a browser would post from the page's form whose action ends with action (and
        /// whose hidden type is type, if given): named inputs, checked radios, the selected option of
        /// each select, textareas.
        /// </summary>
        internal static Dictionary<string, string> Form(string html, string action, string type = null)
        {
            // The [^"]* before the escaped action lets a relative action such as
            // ../ajax/Handler.ashx match. The lazy group with Singleline stops at the first
            // </form>. The type filter needs name before value in the hidden input, and First
            // throws when no form matches, which fails the calling test.
            string form = Regex.Matches(html, "<form method=\"post\" action=\"[^\"]*" + Regex.Escape(action) + "\">(.*?)</form>", RegexOptions.Singleline)
                .Select(m => m.Groups[1].Value).First(f => type == null || f.Contains("name=\"type\" value=\"" + type + "\""));
            var fields = new Dictionary<string, string>();
            // Nameless inputs are skipped, and radios count only when "checked" appears in their
            // attributes. A missing value attribute gives "" because a failed Match has an empty
            // group. A later input with the same name overwrites an earlier one.
            foreach (Match input in Regex.Matches(form, "<input([^>]*)>"))
            {
                string a = input.Groups[1].Value, name = Regex.Match(a, "name=\"([^\"]*)\"").Groups[1].Value;
                if (name != "" && (!a.Contains("type=\"radio\"") || a.Contains("checked")))
                    fields[name] = WebUtility.HtmlDecode(Regex.Match(a, "value=\"([^\"]*)\"").Groups[1].Value);
            }
            // Only selects whose tag is exactly name="..." are read; the value is that of the
            // first option marked selected after its value, or "" when no option is selected.
            foreach (Match select in Regex.Matches(form, "<select name=\"(\\w+)\">(.*?)</select>", RegexOptions.Singleline))
                fields[select.Groups[1].Value] = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"[^>]*selected").Groups[1].Value;
            foreach (Match area in Regex.Matches(form, "<textarea name=\"(\\w+)\">(.*?)</textarea>", RegexOptions.Singleline))
                fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
            return fields;
        }

        /// <summary>
        /// Posts image (the test image unless given) to an image page method as the upload script does,
        /// with site's cookies; gives the answered path.
        /// </summary>
        internal static string SaveImage(Site site, string method, string param, string image = Png)
        {
            // The param name becomes the single JSON key, and the image travels as a PNG data URL
            // string.
            var body = new StringContent("{\"" + param + "\":\"data:image/png;base64," + image + "\"}", Encoding.UTF8, "application/json");
            // Page methods answer JSON that wraps the return value in a "d" property, so the
            // stored path is read from there.
            return JsonDocument.Parse(site.Post("admin/" + method, body)).RootElement.GetProperty("d").GetString();
        }

        /// <summary>
        /// Whether the site serves a PNG image at path.
        /// </summary>
        internal static bool ServesPng(string path)
        {
            // A fresh Site carries no login cookies, and the leading slash is trimmed so an
            // absolute path from SaveImage works as a relative request.
            var response = new Site().GetResponse(path.TrimStart('/'));
            // A PNG file begins with one byte followed by ASCII "PNG", so bytes 1 to 3 are
            // compared; the body is read only after a 200, thanks to the && short circuit.
            return response.StatusCode == HttpStatusCode.OK && Encoding.ASCII.GetString(response.Content.ReadAsByteArrayAsync().Result, 1, 3) == "PNG";
        }

        internal static string Post(Site site, string handler, Dictionary<string, string> fields)
        {
            // Flattens the dictionary into the alternating name, value array that site.Post takes,
            // in the dictionary's enumeration order.
            return site.Post(handler, fields.SelectMany(f => new[] { f.Key, f.Value }).ToArray());
        }

        internal static JsonElement PostJson(Site site, string handler, Dictionary<string, string> fields)
        {
            return JsonDocument.Parse(Post(site, handler, fields)).RootElement;
        }

        /// <summary>
        /// Each page is asked for without logging in, and the path of the final request must be the
        /// login page; query strings are included so pages that read an id still redirect.
        /// </summary>
        [Fact]
        public void EveryPageRedirectsToTheLoginWithoutIt()
        {
            var site = new Site();
            foreach (string page in new[] { "Admin_ChangePwd.aspx", "Admin_Config.aspx?mg=1", "Admin_Logo.aspx", "Admin_ParaMeter.aspx?mg=1",
                "Admin_Sms.aspx", "Admin_Clause.aspx?Clausesid=1", "Admin_Gateway.aspx?GatessId=1", "Admin_Ftp.aspx",
                "Admin_LanguageAdd.aspx", "Admin_LanguageList.aspx", "Admin_LanguageEdit.aspx?Langid=1", "Admin_RotationAdd.aspx",
                "Admin_RotationList.aspx", "Admin_RotationEdit.aspx?Lunid=1", "Admin_Record.aspx", "Admin_RecordIP.aspx?id=1",
                "Admin_Feed.aspx", "Admin_CommentList.aspx", "Admin_CommentEdit.aspx" })
                Assert.EndsWith("/admin/Admin_Login.aspx", site.GetResponse("admin/" + page).RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public void ChangedPasswordLogsInAndTheOldOneDoesNot()
        {
            var site = new Site().Admin();
            var form = Form(site.Get("admin/Admin_ChangePwd.aspx"), "Admin_login.ashx");
            // The password form must post exactly these two fields, in this order.
            Assert.Equal(new[] { "type", "password" }, form.Keys);
            form["password"] = "changed123";
            Assert.Equal("修改成功", PostJson(site, "ajax/Admin_login.ashx", form).GetProperty("Info").GetString());
            try
            {
                Assert.Equal("登陆失败", new Site().PostJson("ajax/Admin_login.ashx", "type", "1", "name", "admin", "pwd", "admin123").GetProperty("Info").GetString());
                site = new Site();
                Assert.Equal("登陆成功", site.PostJson("ajax/Admin_login.ashx", "type", "1", "name", "admin", "pwd", "changed123").GetProperty("Info").GetString());
                Assert.Contains("<span id=\"admin\">admin</span>", site.Get("admin/Admin_index.aspx"));
            }
            finally
            {
                Assert.Equal("修改成功", site.PostJson("ajax/Admin_login.ashx", "type", "2", "password", "admin123").GetProperty("Info").GetString());
            }
            // Calling Admin() on a fresh Site after the restore makes a failed restore show up in
            // this test.
            new Site().Admin();
        }

        [Fact]
        public void SettingsPageSavesEveryFieldAndTheTitleShowsOnTheHomePage()
        {
            var site = new Site().Admin();
            var before = Form(site.Get("admin/Admin_Config.aspx?mg=1"), "Admin_Config.ashx");
            // Every listed field must be on the scraped form, so a field dropped from the page
            // fails here with its name as the message.
            foreach (string field in "Title Word Descr Realm MRealm Statistics Address QQ Path ModeKG file Tel Icp Upload Copyright Licence Beian Code UserNotice Cookie Zan Cai Feed NewsPager DataPager UploadNotes Have News OpenLink RenQi Link Dows Tort_Kg Tort DataCom_Kg NewsCom_Kg GameCom_Kg Noteskg pid GameNone GameKg GameNotes None Notes Footer Radio RegSmsKG AuthKG".Split(' '))
                Assert.True(before.ContainsKey(field), field);
            Assert.Equal("1", before["pid"]);
            string title = before["Title"], newTitle = Unique("标题");
            var changed = new Dictionary<string, string>(before);
            changed["Title"] = newTitle;
            try
            {
                Assert.Equal("ok", Post(site, "ajax/Admin_Config.ashx", changed));
                Assert.Contains("<title>" + newTitle + "</title>", new Site().Get(""));
                // The reloaded form must equal the posted one, which checks that the page reads
                // back every stored field and not only Title.
                Assert.Equal(changed, Form(site.Get("admin/Admin_Config.aspx?mg=1"), "Admin_Config.ashx"));
            }
            finally
            {
                Assert.Equal("ok", Post(site, "ajax/Admin_Config.ashx", before));
            }
            // After the restore, the home page must show the original title again.
            Assert.Contains("<title>" + title + "</title>", new Site().Get(""));
        }

        [Fact]
        public void SiteSwitchClosesThePublicPagesWithItsTextAndOpensThemAgain()
        {
            var site = new Site().Admin();
            var form = Form(site.Get("admin/Admin_Config.aspx?mg=1"), "Admin_Config.ashx");
            // RadioKG is expected at "2" to start with; setting it to "1" closes the public pages.
            Assert.Equal("2", form["RadioKG"]);
            form["RadioKG"] = "1";
            try
            {
                Assert.Equal("ok", Post(site, "ajax/Admin_Config.ashx", form));
                // While closed, the public page's whole body is exactly the Radio text from the
                // same form.
                Assert.Equal(form["Radio"], new Site().Get("Soft/index.aspx"));
            }
            finally
            {
                // Reopening goes through the same form, so every other field is posted back
                // unchanged.
                form["RadioKG"] = "2";
                Assert.Equal("ok", Post(site, "ajax/Admin_Config.ashx", form));
            }
            // A normal page with its home link shows the site is open again.
            Assert.Contains("<a href=\"/index.aspx\">", new Site().Get("Soft/index.aspx"));
        }

        [Fact]
        public void LogoImagesAreStoredAndTheFormSavesTheirPaths()
        {
            var site = new Site().Admin();
            var paths = new Dictionary<string, string>();
            // Each entry gives the page method, its JSON parameter, the logo form's field for the
            // path, and the stored file name.
            foreach (string[] method in new[] { new[] { "SaveImg", "ImgCoding", "img", "logo.png" }, new[] { "SaveImgico", "ImgCodingico", "imgico", "favicon.ico" }, new[] { "SaveImgm", "ImgCodingm", "imgm", "mlogo.png" } })
            {
                string path = SaveImage(site, "Admin_Logo.aspx/" + method[0], method[1]);
                // The answered path is the configured WebRealm (or "" when it is null) followed by
                // /upfile/BasePic/ and the fixed file name, so a second upload replaces the first.
                Assert.Equal(Site.Sql("SELECT IFNULL(WebRealm, '') FROM Configfor WHERE WebId=1") + "/upfile/BasePic/" + method[3], path);
                // The favicon.ico name is checked with ServesPng too, because the uploaded content
                // is PNG data whatever the file name.
                Assert.True(ServesPng("upfile/BasePic/" + method[3]));
                paths[method[2]] = path;
            }
            // a visitor who is not logged in gets no path and leaves the stored logo as it was
            byte[] logo = new Site().GetResponse("upfile/BasePic/logo.png").Content.ReadAsByteArrayAsync().Result;
            // The anonymous upload sends OtherPng, so the byte comparison on the next line fails
            // if it was written.
            Assert.Equal("", SaveImage(new Site(), "Admin_Logo.aspx/SaveImg", "ImgCoding", OtherPng));
            Assert.Equal(logo, new Site().GetResponse("upfile/BasePic/logo.png").Content.ReadAsByteArrayAsync().Result);
            var form = Form(site.Get("admin/Admin_Logo.aspx"), "Admin_Other.ashx");
            Assert.Equal("mdpic", form["type"]);
            Assert.Equal("1", form["Id"]);
            // The original form is kept for the finally block, while saved carries the three new
            // paths.
            var saved = new Dictionary<string, string>(form);
            foreach (var path in paths) saved[path.Key] = path.Value;
            try
            {
                Assert.Equal("修改成功", PostJson(site, "ajax/Admin_Other.ashx", saved).GetProperty("Info").GetString());
                Assert.Equal(saved, Form(site.Get("admin/Admin_Logo.aspx"), "Admin_Other.ashx"));
                // The home page's icon link must use the saved favicon path.
                Assert.Contains("<link rel=\"icon\" href=\"" + paths["imgico"] + "\" />", new Site().Get(""));
            }
            finally
            {
                // The original form is posted back without checking the reply.
                Post(site, "ajax/Admin_Other.ashx", form);
            }
        }

        /// <summary>
        /// Saves words as the sensitive words through the parameters page's form; gives the form as
        /// it was, to post back.
        /// </summary>
        internal static Dictionary<string, string> SetSensitiveWords(Site admin, string words)
        {
            // The scraped form is returned unchanged so the caller can post it back later, and the
            // reply to the change is not checked.
            var before = Form(admin.Get("admin/Admin_ParaMeter.aspx?mg=1"), "Admin_Other.ashx");
            var changed = new Dictionary<string, string>(before);
            changed["SensitivePara"] = words;
            Post(admin, "ajax/Admin_Other.ashx", changed);
            return before;
        }

        [Fact]
        public void ParametersPageSavesTheCategoryListsAndSensitiveWords()
        {
            var site = new Site().Admin();
            var before = Form(site.Get("admin/Admin_ParaMeter.aspx?mg=1"), "Admin_Other.ashx");
            // The parameters form is picked by its hidden type "Para", and it edits the row with
            // pid 1.
            Assert.Equal("Para", before["type"]);
            Assert.Equal("1", before["pid"]);
            var changed = new Dictionary<string, string>(before);
            changed["GameClassPara"] = "1,2,3";
            changed["SoftuClassPara"] = "7";
            changed["SensitivePara"] = Unique("词");
            try
            {
                Assert.True(PostJson(site, "ajax/Admin_Other.ashx", changed).GetProperty("Success").GetBoolean());
                // The reloaded form must match every posted field, including the two category
                // lists and the sensitive words.
                Assert.Equal(changed, Form(site.Get("admin/Admin_ParaMeter.aspx?mg=1"), "Admin_Other.ashx"));
            }
            finally
            {
                Post(site, "ajax/Admin_Other.ashx", before);
            }
        }

        [Fact]
        public void SmsPageUpdatesTheSeededSettingsRow()
        {
            var site = new Site().Admin();
            // The SMS settings are not restored after this test, so it only checks that saving
            // works.
            var form = Form(site.Get("admin/Admin_Sms.aspx"), "Admin_Other.ashx");
            Assert.Equal("Sms", form["type"]);
            Assert.Equal("1", form["ids"]);
            form["AliId"] = Unique("key");
            form["AliSecret"] = Unique("secret");
            form["AliDuct"] = "签名";
            Assert.True(PostJson(site, "ajax/Admin_Other.ashx", form).GetProperty("Success").GetBoolean());
            Assert.Equal(form, Form(site.Get("admin/Admin_Sms.aspx"), "Admin_Other.ashx"));
            // The row count stays at one, which shows the save updated the existing row and did
            // not insert a new one.
            Assert.Equal("1", Site.Sql("SELECT COUNT(*) FROM Smsfor"));
        }

        [Fact]
        public void EditedSiteTextShowsOnItsHelpPage()
        {
            var site = new Site().Admin();
            string page = site.Get("admin/Admin_Clause.aspx?Clausesid=9");
            // The left menu links clause 9 by its id, with the exact spacing the page renders.
            Assert.Contains("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\" class=\"a1\">网站帮助</a>", page);
            var before = Form(page, "Admin_Clause.ashx");
            Assert.Equal("9", before["clause_id"]);
            Assert.Equal("网站帮助", before["clause_name"]);
            var changed = new Dictionary<string, string>(before);
            changed["text"] = "<p>" + Unique("帮助") + "</p>";
            try
            {
                Assert.Equal("修改成功", PostJson(site, "ajax/Admin_Clause.ashx", changed).GetProperty("Info").GetString());
                // A visitor who is not logged in must see the new text on the public help page.
                Assert.Contains(changed["text"], new Site().Get("Questions.aspx?Clausesid=9"));
                Assert.Equal(changed, Form(site.Get("admin/Admin_Clause.aspx?Clausesid=9"), "Admin_Clause.ashx"));
            }
            finally
            {
                Post(site, "ajax/Admin_Clause.ashx", before);
            }
        }

        [Fact]
        public void EmptySiteTextIsRefused()
        {
            var site = new Site().Admin();
            // The stored text is read first so the test can prove that neither refused post
            // changed it.
            string text = Site.Sql("SELECT ClauseCtt FROM Clausefor WHERE ClauseId=10");
            // Both the empty string and an empty paragraph count as empty content.
            foreach (string empty in new[] { "", "<p></p>" })
            {
                var answer = site.PostJson("ajax/Admin_Clause.ashx", "type", "1", "clause_id", "10", "clause_name", "审核规范", "text", empty);
                Assert.False(answer.GetProperty("Success").GetBoolean());
                Assert.Equal("内容不能为空", answer.GetProperty("Info").GetString());
            }
            Assert.Equal(text, Site.Sql("SELECT ClauseCtt FROM Clausefor WHERE ClauseId=10"));
        }

        [Fact]
        public void GatewayPageShowsTheStoredSettings()
        {
            string app = Unique("app");
            // The insert and last_insert_rowid() run in one Sql call, so the answer is the new
            // row's id.
            string id = Site.Sql("INSERT INTO GateZfbfor (GateAppiD, GatePrivate, GatePublic) VALUES ('" + app + "', '" + app + "priv', '" + app + "pub'); SELECT last_insert_rowid();");
            string page = new Site().Admin().Get("admin/Admin_Gateway.aspx?GatessId=" + id);
            // The gateway page shows each stored value in its own span, and only the row's id is
            // asked for in the query.
            Assert.Contains("<span id=\"gateid\">" + id + "</span>", page);
            Assert.Contains("<span id=\"gateapp\">" + app + "</span>", page);
            Assert.Contains("<span id=\"gatekey\">" + app + "priv</span>", page);
            Assert.Contains("<span id=\"gatepub\">" + app + "pub</span>", page);
        }

        [Fact]
        public void FtpPageOpensBehindTheLogin()
        {
            var response = new Site().Admin().GetResponse("admin/Admin_Ftp.aspx");
            // A logged-in request stays on the FTP page and is not redirected to the login page.
            Assert.EndsWith("/admin/Admin_Ftp.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("<title>FTP</title>", response.Content.ReadAsStringAsync().Result);
        }
    }
}
