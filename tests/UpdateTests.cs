/*
 * Exercises the admin online-update page against a local update server. Each test starts serve.sh
 * on a free port over a folder holding server.xml and the files, and points autoUpdate.xml at it.
 * It then posts the page's update button and checks the reply text, the installed version in
 * userVersion.xml and the files written under the site folder. Field initializers snapshot both
 * XML files for each test instance. Dispose writes the snapshots back, stops the server and
 * deletes the files an update may bring, so each test starts from the same installed version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace noodles.Tests
{
    /// <summary>
    /// The online update of admin/Admin_Update.aspx against the update server stand-in
    /// (stubs/update-server), started on a port of its own; the site's update settings and the
    /// files an update brings are put back after each test.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        const string Page = "admin/Admin_Update.aspx";
        /// <summary>
        /// Found by walking up from the test binary's folder to the first folder that holds run.sh.
        /// </summary>
        static readonly string Top = FindTop(AppContext.BaseDirectory);
        static readonly string Web = Path.Combine(Top, "noodles", "src");
        static readonly string AutoUpdate = Path.Combine(Web, "update", "autoUpdate.xml");
        static readonly string UserVersion = Path.Combine(Web, "update", "userVersion.xml");
        /// <summary>
        /// Taken when the instance is built, before Serve rewrites autoUpdate.xml, so Dispose can
        /// restore the original contents.
        /// </summary>
        readonly string autoUpdate = File.ReadAllText(AutoUpdate), userVersion = File.ReadAllText(UserVersion);
        Process server;
        int port;

        static string FindTop(string dir)
        {
            // AppContext.BaseDirectory ends with "/", and GetDirectoryName of "/a/b/" is "/a/b".
            // Without TrimEnd, the first step would not move up. If no folder up to the root has
            // run.sh, GetDirectoryName returns null and Path.Combine throws.
            return File.Exists(Path.Combine(dir, "run.sh")) ? dir : FindTop(Path.GetDirectoryName(dir.TrimEnd('/')));
        }

        public void Dispose()
        {
            // server stays null in a test that never called Serve, and then only the files are
            // restored.
            if (server != null)
            {
                // Kill(true) also ends the processes started under serve.sh, and WaitForExit lets
                // them finish before their working folder is deleted.
                server.Kill(true);
                server.WaitForExit();
                Directory.Delete(Path.Combine(Path.GetTempPath(), "noodles-update-server-" + port), true);
            }
            File.WriteAllText(AutoUpdate, autoUpdate);
            File.WriteAllText(UserVersion, userVersion);
            // File.Delete does nothing when a file is absent, so each path is deleted whether or
            // not the test wrote it.
            foreach (string file in new[] { "update/notes.htm", "update/inside.htm", "../noodles-outside.htm" }) File.Delete(Path.Combine(Web, file));
            if (Directory.Exists(Path.Combine(Web, "update", "patch"))) Directory.Delete(Path.Combine(Web, "update", "patch"), true);
        }

        /// <summary>
        /// Starts the stand-in over the folder and points the site's update setting at it.
        /// </summary>
        void Serve(string folder)
        {
            // Binding to port 0 gets a free port from the operating system. The listener is
            // stopped so that the server can take the port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // stderr is read asynchronously so that the server's output does not fill the pipe and
            // stall it.
            server = Process.Start(new ProcessStartInfo(Path.Combine(Top, "stubs", "update-server", "serve.sh"), new[] { port.ToString(), folder }) { RedirectStandardError = true });
            server.BeginErrorReadLine();
            // Only the url element changes, and it points to server.xml on this port. Everything
            // else in the snapshot is kept.
            File.WriteAllText(AutoUpdate, Regex.Replace(autoUpdate, "<url>.*</url>", "<url>http://127.0.0.1:" + port + "/server.xml</url>"));
            var client = new HttpClient();
            // Polls up to 100 times, 100 ms apart, so about ten seconds pass before the start
            // counts as failed.
            for (int i = 0; i < 100; i++)
            {
                // Wait surfaces connection errors and error statuses as an AggregateException, so
                // either case means "try again".
                try { client.GetStringAsync("http://127.0.0.1:" + port + "/server.xml").Wait(); return; }
                catch (AggregateException) { Thread.Sleep(100); }
            }
            Assert.Fail("the update server stand-in did not start");
        }

        static string Span(string html, string id)
        {
            // Without Singleline, content that spans lines does not match and gives "".
            return Regex.Match(html, "<span id=\"" + id + "\">(.*?)</span>").Groups[1].Value;
        }

        static string Click(Site site)
        {
            var fields = new List<string>();
            // Replays every hidden input of the freshly loaded page, such as the WebForms state
            // fields. The regex expects the attributes in the order name, id, value.
            foreach (Match m in Regex.Matches(site.Get(Page), "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                fields.Add(m.Groups[1].Value);
                // Attribute values arrive HTML-encoded, so they are decoded before being sent back
                // as form values.
                fields.Add(WebUtility.HtmlDecode(m.Groups[2].Value));
            }
            // Naming the button with its caption tells the page which button was posted.
            fields.Add("btnUpdate");
            fields.Add("升级");
            return site.Post(Page, fields.ToArray());
        }

        static void Install(string version)
        {
            // Replaces the installed version outright. Dispose restores the original file
            // afterwards.
            File.WriteAllText(UserVersion, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<update><version value=\"" + version + "\"/></update>\n");
        }

        [Fact]
        public void UpdateFetchesEveryListedFileAndTheInstalledVersionBecomesTheOfferedOne()
        {
            string root = Path.Combine(Top, "stubs", "update-server", "root");
            Serve(root);
            var site = new Site().Admin();
            string html = site.Get(Page);
            Assert.Equal("1.0.0.0", Span(html, "CurrentVersion"));
            Assert.Equal("1.0.0.1", Span(html, "NewVersion"));
            Assert.Contains("name=\"btnUpdate\"", html);
            html = Click(site);
            Assert.Equal("更新完成。", Span(html, "lblDisplay"));
            Assert.Equal("1.0.0.1", Span(html, "CurrentVersion"));
            // Each listed file must land under the site folder with the same contents as on the
            // server.
            Assert.Equal(File.ReadAllText(Path.Combine(root, "files", "update", "notes.htm")), File.ReadAllText(Path.Combine(Web, "update", "notes.htm")));
            Assert.Equal(File.ReadAllText(Path.Combine(root, "files", "update", "patch", "1.0.0.1.htm")), File.ReadAllText(Path.Combine(Web, "update", "patch", "1.0.0.1.htm")));
            Assert.Contains("<version value=\"1.0.0.1\" />", File.ReadAllText(UserVersion));
            // After reloading, the installed version equals the offered one, so no update is
            // offered.
            html = site.Get(Page);
            Assert.Equal("已是最新版本，不需要更新！", Span(html, "lblDisplay"));
            Assert.DoesNotContain("btnUpdate", html);
        }

        [Fact]
        public void VersionsComparePartByPartFromTheLeft()
        {
            Serve(Path.Combine(Top, "stubs", "update-server", "root"));
            var site = new Site().Admin();
            Install("0.9.9.9");
            string html = site.Get(Page);
            Assert.Contains("name=\"btnUpdate\"", html);
            Assert.Equal("", Span(html, "lblDisplay"));
            Install("1.0.1.0");
            html = site.Get(Page);
            Assert.DoesNotContain("btnUpdate", html);
            Assert.Equal("已是最新版本，不需要更新！", Span(html, "lblDisplay"));
            // Parts of more than one digit and versions of fewer parts compare as numbers too.
            foreach (string older in new[] { "0.10.0.0", "1.0" })
            {
                Install(older);
                Assert.Contains("name=\"btnUpdate\"", site.Get(Page));
            }
            Install("1.0.0.10");
            Assert.Equal("已是最新版本，不需要更新！", Span(site.Get(Page), "lblDisplay"));
        }

        [Fact]
        public void TextFileIsFetchedAFailedDownloadIsNoUpdateAndAListWithNothingToFetchIsDone()
        {
            string folder = Directory.CreateTempSubdirectory("noodles-update-").FullName;
            try
            {
                // A listed .txt file is fetched from the server under its name with .aspx; missing.htm is not on the server.
                Directory.CreateDirectory(Path.Combine(folder, "files", "update", "patch"));
                File.WriteAllText(Path.Combine(folder, "files", "update", "patch", "readme.aspx"), "readme");
                File.WriteAllText(Path.Combine(folder, "server.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<update><version>1.0.0.1</version>" +
                    "<filelist sourcepath=\"http://127.0.0.1:@PORT@/files/\"><file filesname=\"update/patch\"><item name=\"readme.txt\"/><item name=\"missing.htm\"/></file></filelist></update>");
                // A list whose only file would leave the site folder, so that nothing is fetched.
                File.WriteAllText(Path.Combine(folder, "nothing.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<update><version>1.0.0.1</version>" +
                    "<filelist sourcepath=\"http://127.0.0.1/files/\"><file filesname=\"..\"><item name=\"noodles-outside.htm\"/></file></filelist></update>");
                Serve(folder);
                var site = new Site().Admin();
                string html = Click(site);
                // missing.htm is not on the server, so the update reports failure and the version
                // stays where it was.
                Assert.Equal("更新失败，请重试。", Span(html, "lblDisplay"));
                Assert.Equal("1.0.0.0", Span(html, "CurrentVersion"));
                Assert.Contains("name=\"btnUpdate\"", html);
                // The installed version file must be byte-for-byte unchanged after the failure.
                Assert.Equal(userVersion, File.ReadAllText(UserVersion));
                // The .txt file fetched before the failure is still written, under its listed
                // name.
                Assert.Equal("readme", File.ReadAllText(Path.Combine(Web, "update", "patch", "readme.txt")));
                // The same server now offers a list whose only entry would leave the site folder.
                File.WriteAllText(AutoUpdate, Regex.Replace(autoUpdate, "<url>.*</url>", "<url>http://127.0.0.1:" + port + "/nothing.xml</url>"));
                html = Click(site);
                // Nothing is fetched, yet the update reports completion and the offered version
                // becomes the installed one.
                Assert.Equal("更新完成。", Span(html, "lblDisplay"));
                Assert.Equal("1.0.0.1", Span(html, "CurrentVersion"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ListedPathThatLeavesTheSiteFolderIsNotWritten()
        {
            string folder = Directory.CreateTempSubdirectory("noodles-update-").FullName;
            try
            {
                Directory.CreateDirectory(Path.Combine(folder, "files", "update"));
                File.WriteAllText(Path.Combine(folder, "noodles-outside.htm"), "outside");
                File.WriteAllText(Path.Combine(folder, "files", "update", "inside.htm"), "inside");
                File.WriteAllText(Path.Combine(folder, "server.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<update><version>1.0.0.1</version>" +
                    "<filelist sourcepath=\"http://127.0.0.1:@PORT@/files/\"><file filesname=\"..\"><item name=\"noodles-outside.htm\"/></file>" +
                    "<file filesname=\"update\"><item name=\"inside.htm\"/></file></filelist></update>");
                Serve(folder);
                var site = new Site().Admin();
                // The inside file is written, and the update still reports completion.
                Assert.Equal("更新完成。", Span(Click(site), "lblDisplay"));
                Assert.Equal("inside", File.ReadAllText(Path.Combine(Web, "update", "inside.htm")));
                // The entry under ".." must not produce a file beside the site folder.
                Assert.False(File.Exists(Path.Combine(Web, "..", "noodles-outside.htm")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
