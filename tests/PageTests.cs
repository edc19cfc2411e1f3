/*
 * Starts the site from its start script, polls the page until it answers, checks the footer and
 * that every linked script downloads, then stops the site's whole process group. The port is read
 * from nginx.conf, so the test follows whatever address the site listens on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace MixedWebAppSample.Tests
{
    public class PageTests
    {
        [Fact]
        public void SiteServesThePageAndEachOfItsScripts()
        {
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            var port = Regex.Match(File.ReadAllText(Path.Combine(root, "nginx.conf")), @"listen 127\.0\.0\.1:(\d+)").Groups[1].Value;
            var address = new Uri("http://127.0.0.1:" + port + "/_Default.aspx");
            // setsid puts the start command and all that it starts in one process group, stopped whole below.
            var site = Process.Start(new ProcessStartInfo("setsid", "bash start.sh") { WorkingDirectory = root, UseShellExecute = false });
            try
            {
                var client = new WebClient();
                string page = null;
                // The exception filter stops catching once tries reaches 180, so a site that never
                // answers fails the test after 181 attempts, about three minutes.
                for (var tries = 0; page == null; tries++)
                {
                    try { page = client.DownloadString(address); }
                    catch (WebException) when (tries < 180) { Thread.Sleep(1000); }
                }

                Assert.Contains("&copy; " + DateTime.Now.Year + " - My ASP.NET Application", page);
                // The Web Forms and MS Ajax scripts, then jQuery, Bootstrap and Respond.js.
                var scripts = Regex.Matches(page, "<script src=\"([^\"]+)\"");
                Assert.Equal(6, scripts.Count);
                // Each relative src is resolved against the page address, and DownloadData throws
                // on an HTTP error, which fails the test.
                foreach (Match script in scripts)
                    client.DownloadData(new Uri(address, script.Groups[1].Value));
            }
            finally
            {
                // A negative id makes kill target the process group, and "--" keeps it from being
                // read as an option.
                Process.Start("kill", "-- -" + site.Id).WaitForExit();
            }
        }
    }
}
