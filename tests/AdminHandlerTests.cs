/*
 * End-to-end checks of the admin handlers that answer forms posted from JavaScript. They cover the
 * user list and edit handlers, tickets, friend links and infringement reports. Each test builds
 * its rows with the AddUser and AddTicket helpers or a direct Site.Sql insert, and logs in with
 * new Site().Admin(). It then asserts on either the JSON answer or the plain ok/error text. The
 * stored effect is read back with Site.Sql, which these asserts expect to give a row's columns
 * joined by |. List requests page 1 with a page size of 1000, so the test's own rows appear in the
 * answer next to rows left by other tests.
 */
using System;
using System.Text.Json;
using Xunit;
using static noodles.Tests.Site;

namespace noodles.Tests
{
    /// <summary>
    /// The admin handlers that have no page: users, tickets, friend links, infringement reports.
    /// Users, tickets, IP records and reports are written with Site.Sql: nothing in the program
    /// creates users, tickets or IP records, and the public report form allows only a few reports
    /// a day from one address, which all tests share.
    /// </summary>
    public class AdminHandlerTests
    {
        static int AddUser(string name, int status, int group)
        {
            return int.Parse(Site.Sql("INSERT INTO Userfor (UserName, UserPwd, UserQQ, Useremail, UserPhone, UserCard, UserStatus, UserState, Usergrous, CreatedTime) VALUES ('"
                + name + "', 'OLDHASH', '10001', '" + name + "@example.com', '13800000000', 'C" + name + "', " + status + ", 0, " + group
                + ", datetime('now', 'localtime')); SELECT last_insert_rowid();"));
        }

        /// <summary>
        /// Inserts a ticket whose order number is O followed by the name and returns its id. The
        /// state is 0 for waiting, 1 for accepted and 2 for solved. WorkReplied starts at 1 and
        /// AdminId at 0, so the tests can see a reply reset the first and acceptance set the
        /// second.
        /// </summary>
        static int AddTicket(string name, int state, int userId)
        {
            return int.Parse(Site.Sql("INSERT INTO Workfor (WorkOrder, WorkName, WorkState, WorkReplied, UserId, AdminId, WorkTime) VALUES ('O"
                + name + "', '" + name + "', " + state + ", 1, " + userId + ", 0, datetime('now', 'localtime')); SELECT last_insert_rowid();"));
        }

        /// <summary>
        /// Appends the paging fields to the given pairs. For example, fields type and 4 become
        /// type, 4, pagesize, 1000, pageindex, 1. The helper posts them and returns only the
        /// pagelist HTML.
        /// </summary>
        static string List(Site site, string handler, params string[] fields)
        {
            string[] all = new string[fields.Length + 4];
            fields.CopyTo(all, 0);
            new[] { "pagesize", "1000", "pageindex", "1" }.CopyTo(all, fields.Length);
            return site.PostJson(handler, all).GetProperty("pagelist").GetString();
        }

        /// <summary>
        /// Builds the user edit form as name and value pairs. Everything except the password,
        /// group, status and notes is fixed, and the fixed email and money are checked after the
        /// edit.
        /// </summary>
        static string[] EditFields(int id, string name, string pwd, int group, int status, string notes)
        {
            return new[] { "Usersid", id.ToString(), "Usersname", name, "Userspwd", pwd, "Userduce", "简介", "UserImg", "/upfile/u.png",
                "Usersqq", "20002", "Usersmail", "new@example.com", "Usersmoney", "5", "Usersjifen", "6", "Userstel", "13900000000",
                "Usersex", "1", "Usertate", "0", "UserGrous", group.ToString(), "UserStatus", status.ToString(), "UserNotes", notes, "UserAuth", "1" };
        }

        [Fact]
        public void UserListsFindUsersByEmailIdAndName()
        {
            var site = new Site().Admin();
            string name = Unique("u");
            int id = AddUser(name, 1, 0);
            const string h = "ajax/Admin_UserList.ashx";

            // Type 4 lists all users, with the name in the l3 cell.
            Assert.Contains("<li class=\"l3\">" + name + "</li>", List(site, h, "type", "4"));
            // Type 1 searches by email; the name followed by @ is only the start of the stored
            // address, yet it matches this one user.
            var byMail = site.PostJson(h, "type", "1", "QueryMail", name + "@", "pagesize", "10", "pageindex", "1");
            Assert.Equal(1, byMail.GetProperty("pagecount").GetInt32());
            Assert.Contains("<a href=\"Admin_UserEdit.aspx?id=" + id + "\">", byMail.GetProperty("pagelist").GetString());
            // Type 2 searches by id, type 3 by name. The name search shows the email too.
            Assert.Contains("<li class=\"l2\">" + id + "</li>", List(site, h, "type", "2", "QueryID", id.ToString()));
            Assert.Contains(name + "@example.com", List(site, h, "type", "3", "QueryName", name));

            string marked = "<b>" + Unique("u") + "</b>";
            AddUser(marked, 1, 0);
            string rows = List(site, h, "type", "3", "QueryName", marked);
            // A name with HTML tags is shown encoded, both in the name cell and in the email cell
            // built from it.
            Assert.Contains("<li class=\"l3\">" + System.Net.WebUtility.HtmlEncode(marked) + "</li>", rows);
            Assert.Contains("<li class=\"l9\">" + System.Net.WebUtility.HtmlEncode(marked) + "@example.com</li>", rows);
        }

        [Fact]
        public void VerifyListShowsWaitingUsersWithTheirGroup()
        {
            var site = new Site().Admin();
            string customer = Unique("c"), personal = Unique("p"), enterprise = Unique("e"), verified = Unique("v");
            AddUser(customer, 0, 0);
            AddUser(personal, 0, 1);
            AddUser(enterprise, 0, 2);
            AddUser(verified, 1, 1);

            string html = List(site, "ajax/Admin_UserList.ashx", "type", "Verify");
            // Three more cells follow the user's name, and then the l9 cell shows the group label
            // matching the group number given to AddUser.
            Assert.Matches(customer + "</li>\\s*(<li class=\"l\\d\">[^<]*</li>){3}<li class=\"l9\">普通用户</li>", html);
            Assert.Matches(personal + "</li>\\s*(<li class=\"l\\d\">[^<]*</li>){3}<li class=\"l9\">个人开发者</li>", html);
            Assert.Matches(enterprise + "</li>\\s*(<li class=\"l\\d\">[^<]*</li>){3}<li class=\"l9\">企业开发者</li>", html);
            // A user with status 1 is already verified and does not appear in the waiting list.
            Assert.DoesNotContain(verified, html);
        }

        [Fact]
        public void UserIsDeletedOnce()
        {
            var site = new Site().Admin();
            int id = AddUser(Unique("d"), 1, 0);
            // The del action answers ok after it removes the row, and error on the second call
            // when no such user remains.
            Assert.Equal("ok", site.Post("ajax/Admin_UserList.ashx", "type", "del", "userdelid", id.ToString()));
            Assert.Equal("0", Site.Sql("SELECT COUNT(*) FROM Userfor WHERE UserId=" + id));
            Assert.Equal("error", site.Post("ajax/Admin_UserList.ashx", "type", "del", "userdelid", id.ToString()));
        }

        [Fact]
        public void VerificationDataIsStored()
        {
            var site = new Site().Admin();
            int person = AddUser(Unique("p"), 0, 1), prise = AddUser(Unique("e"), 0, 2);
            const string h = "ajax/Admin_UserList.ashx";

            // Person stores a personal developer's data. imgSelfs becomes the front image, imgSelf
            // the back image and imgSelfz the holding photo, which is why the expected columns
            // appear in a different order from the posted fields.
            Assert.True(site.PostJson(h, "type", "Person", "id", person.ToString(), "UserNames", "张三", "UserAddress", "北京", "UserCard", "110101",
                "UserWebSite", "http://p.example", "imgSelf", "/b.png", "imgSelfs", "/f.png", "imgSelfz", "/h.png").GetProperty("Success").GetBoolean());
            Assert.Equal("张三|北京|110101|http://p.example|/f.png|/b.png|/h.png",
                Site.Sql("SELECT UserNames, UserAddress, UserCard, UserWebSite, UserImgFront, UserImgBack, UserHolding FROM Userfor WHERE UserId=" + person));

            // Prise stores an enterprise's data. UserPrise goes to UserPriseName and imgSelf to
            // the licence image.
            Assert.True(site.PostJson(h, "type", "Prise", "id", prise.ToString(), "UserPrise", "某某公司", "UserCredit", "AAA", "UserAddress", "上海",
                "UserWebSite", "http://e.example", "UserNames", "李四", "UserCard", "310101", "imgSelf", "/l.png").GetProperty("Success").GetBoolean());
            Assert.Equal("某某公司|AAA|上海|http://e.example|李四|310101|/l.png",
                Site.Sql("SELECT UserPriseName, UserCredit, UserAddress, UserWebSite, UserNames, UserCard, UserImgLicense FROM Userfor WHERE UserId=" + prise));
        }

        [Fact]
        public void MessageGoesToTheUsersInbox()
        {
            var site = new Site().Admin();
            int id = AddUser(Unique("m"), 1, 0);
            // Mess writes a message into the user's inbox table, not an email.
            Assert.True(site.PostJson("ajax/Admin_UserList.ashx", "type", "Mess", "id", id.ToString(), "Title", "通知", "Notes", "你好").GetProperty("Success").GetBoolean());
            // The content is the notes followed by two line breaks and a sent-time label. The
            // content ends with the time, so only the start is compared exactly, and the type, 2,
            // is checked at the end.
            Assert.StartsWith("通知|你好</br></br>发送时间：", Site.Sql("SELECT OpenMessageName, OpenMessageCtt, OpenMessageType FROM OpenMessagefor WHERE UserId=" + id));
            Assert.EndsWith("|2", Site.Sql("SELECT OpenMessageName, OpenMessageCtt, OpenMessageType FROM OpenMessagefor WHERE UserId=" + id));
        }

        [Fact]
        public void IpLogListsOnlyThatUsersRecords()
        {
            var site = new Site().Admin();
            int id = AddUser(Unique("r"), 1, 0), other = AddUser(Unique("r"), 1, 0);
            Site.Sql("INSERT INTO IPRecordfor (IP, UserId, RecordText, DateTime) VALUES ('10.1.2.3', " + id + ", '登录', datetime('now', 'localtime')), ('10.9.9.9', " + other + ", '登录', datetime('now', 'localtime'))");

            // Record lists the IP rows of the given user id only, so the other user's row must not
            // appear.
            var log = site.PostJson("ajax/Admin_UserList.ashx", "type", "Record", "id", id.ToString(), "pagesize", "10", "pageindex", "1");
            Assert.Equal(1, log.GetProperty("pagecount").GetInt32());
            // Each IP is shown as a link that opens a web search for that address in a new tab.
            Assert.Contains("<a href=\"https://www.baidu.com/s?wd=10.1.2.3\" target=\"_blank\">10.1.2.3</a>", log.GetProperty("pagelist").GetString());
            Assert.DoesNotContain("10.9.9.9", log.GetProperty("pagelist").GetString());
        }

        [Fact]
        public void EditWithAnEmptyPasswordKeepsTheOldHashAndTellsTheUserTheVerification()
        {
            var site = new Site().Admin();
            string name = Unique("e");
            int id = AddUser(name, 0, 1);

            // An empty password leaves UserPwd at OLDHASH while the other posted fields, such as
            // the email and money, are written.
            Assert.Equal("ok", site.Post("ajax/Admin_UserEdit.ashx", EditFields(id, name, "", 1, 1, "")));
            Assert.Equal("OLDHASH|new@example.com|5|1", Site.Sql("SELECT UserPwd, Useremail, UserMoney, UserStatus FROM Userfor WHERE UserId=" + id));
            // Setting status 1 for a group 1 user sends a message titled as a successful
            // personal-developer verification, with a greeting that names the user in brackets.
            Assert.StartsWith("[个人开发者]认证成功|尊敬的[" + name + "]", Site.Sql("SELECT OpenMessageName, OpenMessageCtt FROM OpenMessagefor WHERE UserId=" + id));

            // A non-empty password replaces OLDHASH with this 32-digit hex value, so the posted
            // plain text is not what gets stored.
            Assert.Equal("ok", site.Post("ajax/Admin_UserEdit.ashx", EditFields(id, name, "secret", 2, 2, "资料不全")));
            Assert.Equal("5EBE2294ECD0E0F08EAB7690D2A6EE69", Site.Sql("SELECT UserPwd FROM Userfor WHERE UserId=" + id));
            // Status 2 sends a failure message for the group now posted, enterprise developer. The
            // notes are quoted as the reason inside 【】 brackets. The newest message is picked by
            // the highest OpenMessageId.
            Assert.Contains("[企业开发者]认证失败|", Site.Sql("SELECT OpenMessageName, OpenMessageCtt FROM OpenMessagefor WHERE UserId=" + id + " ORDER BY OpenMessageId DESC LIMIT 1"));
            Assert.Contains("不通过原因：【资料不全】", Site.Sql("SELECT OpenMessageCtt FROM OpenMessagefor WHERE UserId=" + id + " ORDER BY OpenMessageId DESC LIMIT 1"));

            // The name and notes here carry HTML tags; the message must hold them encoded.
            Assert.Equal("ok", site.Post("ajax/Admin_UserEdit.ashx", EditFields(id, "<b>" + name + "</b>", "", 2, 2, "<i>资料不全</i>")));
            string message = Site.Sql("SELECT OpenMessageCtt FROM OpenMessagefor WHERE UserId=" + id + " ORDER BY OpenMessageId DESC LIMIT 1");
            Assert.StartsWith("尊敬的[&lt;b&gt;" + name + "&lt;/b&gt;]", message);
            Assert.Contains("不通过原因：【&lt;i&gt;资料不全&lt;/i&gt;】", message);
        }

        [Fact]
        public void TicketListsFilterByState()
        {
            var site = new Site().Admin();
            int user = AddUser(Unique("t"), 1, 0);
            string waiting = Unique("w"), accepted = Unique("a"), solved = Unique("s");
            int waitingId = AddTicket(waiting, 0, user), acceptedId = AddTicket(accepted, 1, user);
            AddTicket(solved, 2, user);
            const string h = "ajax/Admin_WorkBase.ashx";

            string all = List(site, h, "type", "WorkList");
            // The full list gives a waiting ticket an accept button and an accepted ticket a close
            // button, each calling its script with the ticket id.
            Assert.Contains("onclick=\"Accep_btn(" + waitingId + ")\">待受理</a>", all);
            Assert.Contains("onclick=\"State_btn(" + acceptedId + ")\">待结单</a>", all);
            Assert.Contains(solved, all);
            // WorkLists, WorkListss and WorkListsz list only the tickets in state 0, 1 and 2.
            string zero = List(site, h, "type", "WorkLists"), one = List(site, h, "type", "WorkListss"), two = List(site, h, "type", "WorkListsz");
            Assert.Contains(waiting, zero);
            Assert.DoesNotContain(accepted, zero);
            // Rows link to the reply page by order number, which is O followed by the ticket name.
            Assert.Contains("<a href=\"Admin_WorkType.aspx?type=O" + accepted + "\"", one);
            Assert.DoesNotContain(solved, one);
            // The state-2 list labels its tickets as solved.
            Assert.Contains("已解决", two);
            Assert.Contains(solved, two);
            Assert.DoesNotContain(waiting, two);
        }

        [Fact]
        public void AcceptAndCloseRecordTheLoggedInAdmin()
        {
            int id = AddTicket(Unique("t"), 0, AddUser(Unique("t"), 1, 0));
            const string h = "ajax/Admin_WorkBase.ashx";
            // The handler reads the current admin, so without a login it fails and the ticket stays as it was.
            new Site().Post(h, "type", "Accep", "id", id.ToString());
            // Both the state and the admin id are still 0 after the failed post.
            Assert.Equal("0|0", Site.Sql("SELECT WorkState, AdminId FROM Workfor WHERE WorkId=" + id));

            var site = new Site().Admin();
            // Accep sets state 1 and records the admin id, which is 1 for the admin these tests
            // log in as.
            Assert.True(site.PostJson(h, "type", "Accep", "id", id.ToString()).GetProperty("Success").GetBoolean());
            Assert.Equal("1|1", Site.Sql("SELECT WorkState, AdminId FROM Workfor WHERE WorkId=" + id));
            // State closes the ticket with state 2 and keeps the same admin id.
            Assert.True(site.PostJson(h, "type", "State", "id", id.ToString()).GetProperty("Success").GetBoolean());
            Assert.Equal("2|1", Site.Sql("SELECT WorkState, AdminId FROM Workfor WHERE WorkId=" + id));
        }

        [Fact]
        public void ReplyIsStoredAndTheUserIsTold()
        {
            var site = new Site().Admin();
            string userName = Unique("t"), ticket = Unique("t");
            int user = AddUser(userName, 1, 0);
            int id = AddTicket(ticket, 1, user);

            // WorkType takes the ticket's order number, not its id, and stores the reply text.
            Assert.True(site.PostJson("ajax/Admin_WorkBase.ashx", "type", "WorkType", "order", "O" + ticket, "text", "已处理，请重试").GetProperty("Success").GetBoolean());
            // The reply row carries the order number and the replying admin's id.
            Assert.Equal("已处理，请重试|1", Site.Sql("SELECT WorkContentText, AdminId FROM WorkContentfor WHERE WorkContentOrder='O" + ticket + "'"));
            // After a reply, WorkReplied goes from the 1 set by AddTicket to 0.
            Assert.Equal("0", Site.Sql("SELECT WorkReplied FROM Workfor WHERE WorkId=" + id));
            string message = Site.Sql("SELECT OpenMessageName, OpenMessageType, OpenMessageCtt FROM OpenMessagefor WHERE UserId=" + user);
            // The user gets a message of type 1. Its title puts the ticket name in brackets before
            // a text saying the ticket was replied to, and its body greets the user by name.
            Assert.StartsWith("[" + ticket + "]工单已被回复|1|尊敬的[" + userName + "]", message);
            // The body links to the user's own ticket page by order number.
            Assert.Contains("MyWorkType.aspx?type=O" + ticket, message);
        }

        [Fact]
        public void TicketIsDeletedOnce()
        {
            var site = new Site().Admin();
            int id = AddTicket(Unique("t"), 2, AddUser(Unique("t"), 1, 0));
            // Del answers ok once and error when the ticket is already gone.
            Assert.Equal("ok", site.Post("ajax/Admin_WorkBase.ashx", "type", "Del", "id", id.ToString()));
            Assert.Equal("error", site.Post("ajax/Admin_WorkBase.ashx", "type", "Del", "id", id.ToString()));
        }

        [Fact]
        public void AddedLinkIsListedAndShownOnThePublicPages()
        {
            var site = new Site().Admin();
            string name = Unique("链");
            // Type 3 adds a friend link from a name and an address. Its Info is a text saying the
            // submission succeeded.
            var added = site.PostJson("ajax/Admin_Other.ashx", "type", "3", "link_add_name", name, "link_add_link", "http://" + name + ".example");
            Assert.True(added.GetProperty("Success").GetBoolean());
            Assert.Equal("提交成功", added.GetProperty("Info").GetString());
            int id = int.Parse(Site.Sql("SELECT LinkId FROM Linkfor WHERE LinkName='" + name + "'"));

            string list = List(site, "ajax/Admin_Other.ashx", "type", "1");
            // Type 1 lists links with their address and a shown label for a new link.
            Assert.Matches(name + "</li>\\s*<li class=\"l2\">http://" + name + ".example</li><li class=\"l5\">已显示</li>", list);
            Assert.Contains("<a href=\"Admin_LinkEdit.aspx?linkid=" + id + "\">", list);
            Assert.Contains(">" + name + "</a>", site.Get(""));
            // The cmd 2 request on the link handler answers JSON holding the link for an admin
            // session. A fresh Site, not logged in, gets an empty answer.
            Assert.Contains("\"LinkId\":" + id + ",", site.Post("ajax/link.ashx", "cmd", "2"));
            Assert.Equal("", new Site().Post("ajax/link.ashx", "cmd", "2"));
        }

        [Fact]
        public void HiddenLinkLeavesThePublicPages()
        {
            var site = new Site().Admin();
            string name = Unique("链");
            site.PostJson("ajax/Admin_Other.ashx", "type", "3", "link_add_name", name, "link_add_link", "http://" + name + ".example");
            int id = int.Parse(Site.Sql("SELECT LinkId FROM Linkfor WHERE LinkName='" + name + "'"));

            // Type 2 with link_sh_cate 2 hides the link. The list marks it in red as not shown,
            // and the home page drops it.
            Assert.True(site.PostJson("ajax/Admin_Other.ashx", "type", "2", "link_sh_id", id.ToString(), "link_sh_cate", "2").GetProperty("Success").GetBoolean());
            Assert.Matches(name + "</li>\\s*<li class=\"l2\">[^<]*</li><li class=\"l5\"><font color=\"red\">未显示</font>", List(site, "ajax/Admin_Other.ashx", "type", "1"));
            Assert.DoesNotContain(name, site.Get(""));

            // link_sh_cate 1 shows the link again on the home page.
            site.PostJson("ajax/Admin_Other.ashx", "type", "2", "link_sh_id", id.ToString(), "link_sh_cate", "1");
            Assert.Contains(">" + name + "</a>", site.Get(""));
        }

        [Fact]
        public void LinkIsDeletedOnce()
        {
            var site = new Site().Admin();
            string name = Unique("链");
            site.PostJson("ajax/Admin_Other.ashx", "type", "3", "link_add_name", name, "link_add_link", "http://" + name + ".example");
            string id = Site.Sql("SELECT LinkId FROM Linkfor WHERE LinkName='" + name + "'");

            // linkdel answers ok and removes the link from the list; a second call answers error.
            Assert.Equal("ok", site.Post("ajax/Admin_Other.ashx", "type", "linkdel", "linkdelid", id));
            Assert.DoesNotContain(name, List(site, "ajax/Admin_Other.ashx", "type", "1"));
            Assert.Equal("error", site.Post("ajax/Admin_Other.ashx", "type", "linkdel", "linkdelid", id));
        }

        [Fact]
        public void ReportsAreListedAndDeletedOnce()
        {
            var site = new Site().Admin();
            string name = Unique("侵");
            string id = Site.Sql("INSERT INTO Tortfor (TortName, TortLink, TortCtt, TortIP, TortTime) VALUES ('" + name + "', 'http://" + name
                + ".example', '盗版', '10.0.0.1', datetime('now', 'localtime')); SELECT last_insert_rowid();");

            // getlist lists the reports, with the name in the l5 cell and a view link to the
            // report's page by id.
            string list = List(site, "ajax/Admin_Other.ashx", "type", "getlist");
            Assert.Contains("<li class=\"l5\">" + name + "</li>", list);
            Assert.Contains("<a href=\"Admin_TortEdit.aspx?Tortsid=" + id + "\">查看</a>", list);

            // The del action on this handler removes a report here, not a user: the same action
            // name acts on a different table in each handler.
            Assert.Equal("ok", site.Post("ajax/Admin_Other.ashx", "type", "del", "id", id));
            Assert.DoesNotContain(name, List(site, "ajax/Admin_Other.ashx", "type", "getlist"));
            Assert.Equal("error", site.Post("ajax/Admin_Other.ashx", "type", "del", "id", id));
        }
    }
}
