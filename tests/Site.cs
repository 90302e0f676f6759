using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace noodles.Tests
{
    /// <summary>
    /// A browser-like client of the running site (NOODLES_URL) with its own cookies, and the
    /// site's test database (NOODLES_DB) for rows that nothing in the program creates.
    /// </summary>
    public class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("NOODLES_URL") ?? "http://127.0.0.1:18080/";
        readonly HttpClient client;

        public Site()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Url) };
            client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) noodles-tests");
        }

        public HttpResponseMessage GetResponse(string path)
        {
            return client.GetAsync(path).Result;
        }

        public string Get(string path)
        {
            return GetResponse(path).Content.ReadAsStringAsync().Result;
        }

        public string Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Post(path, new FormUrlEncodedContent(form));
        }

        public string Post(string path, HttpContent content)
        {
            return client.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result;
        }

        public JsonElement PostJson(string path, params string[] fields)
        {
            return JsonDocument.Parse(Post(path, fields)).RootElement;
        }

        /// <summary>
        /// Logs in as the seeded admin.
        /// </summary>
        public Site Admin()
        {
            Assert.True(PostJson("ajax/Admin_login.ashx", "type", "1", "name", "admin", "pwd", "admin123").GetProperty("Success").GetBoolean());
            return this;
        }

        /// <summary>
        /// A name no other test uses.
        /// </summary>
        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Adds a language through the admin handler and gives its id.
        /// </summary>
        public static string AddLanguage(Site site)
        {
            string name = Unique("lang");
            site.Post("ajax/Admin_Other.ashx", "type", "lang", "lang_name", name);
            return Sql("SELECT LanguageId FROM Languagefor WHERE LanguageName='" + name + "'");
        }

        /// <summary>
        /// Runs SQL on the test database with the sqlite3 client and gives what it prints.
        /// </summary>
        public static string Sql(string sql)
        {
            var start = new ProcessStartInfo("sqlite3", new[] { Environment.GetEnvironmentVariable("NOODLES_DB"), sql }) { RedirectStandardOutput = true };
            using (var p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return output;
            }
        }
    }
}
