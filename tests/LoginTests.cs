/*
 * Tests the seeded site settings on the home page, the seeded admin login, and refusal of a wrong
 * password, a password change without a session and a hand-made login cookie. Most tests go
 * through Site, while the last one builds its own HttpClient so that no cookie from a login is
 * sent.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace noodles.Tests
{
    public class LoginTests
    {
        [Fact]
        public void HomePageShowsTheSeededSettings()
        {
            string html = new Site().Get("");
            Assert.Contains("<title>noodles 下载站</title>", html);
            Assert.Contains("软件,游戏,应用", html);
            Assert.Contains("Copyright noodles", html);
        }

        [Fact]
        public void SeededAdminLogsInAndSeesTheAdminHome()
        {
            var site = new Site().Admin();
            // HttpClient follows redirects by default, so RequestMessage.RequestUri holds the
            // final address: a logged-in admin opening the login page ends on the admin index.
            var response = site.GetResponse("admin/Admin_Login.aspx");
            Assert.EndsWith("/admin/Admin_index.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("<span id=\"admin\">admin</span>", response.Content.ReadAsStringAsync().Result);
            Assert.True(site.PostJson("ajax/BaseLoginAjax.ashx", "cmd", "checkislogin").GetProperty("Success").GetBoolean());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndAdminPagesStayClosed()
        {
            var site = new Site();
            var answer = site.PostJson("ajax/Admin_login.ashx", "type", "1", "name", "admin", "pwd", "wrong");
            Assert.False(answer.GetProperty("Success").GetBoolean());
            Assert.Equal("登陆失败", answer.GetProperty("Info").GetString());
            // Without a login, the admin index redirects back to the login page.
            Assert.EndsWith("/admin/Admin_Login.aspx", site.GetResponse("admin/Admin_index.aspx").RequestMessage.RequestUri.AbsolutePath);
            Assert.False(site.PostJson("ajax/BaseLoginAjax.ashx", "cmd", "checkislogin").GetProperty("Success").GetBoolean());
            // A password change without a logged-in session is refused with its own message.
            var change = site.PostJson("ajax/Admin_login.ashx", "type", "2", "password", "wrong");
            Assert.False(change.GetProperty("Success").GetBoolean());
            Assert.Equal("修改失败", change.GetProperty("Info").GetString());
        }

        [Fact]
        public void ForgedLoginCookieOpensNothing()
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "ajax/BaseLoginAjax.ashx");
            // The cookie value is set by hand instead of being issued by a login, and the handler
            // must still report that no one is logged in.
            request.Headers.Add("Cookie", "LoginUser=bm9vZGxlcw2");
            request.Content = new FormUrlEncodedContent(new Dictionary<string, string> { { "cmd", "checkislogin" } });
            // A fresh client carries no cookies except the one added to this request.
            var client = new HttpClient { BaseAddress = new Uri(Site.Url) };
            Assert.Contains("\"Success\":false", client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
        }
    }
}
