/*
 * Runs the site for the tests: the constructor finds the repository root, deletes the database,
 * starts start.sh and waits for the API, and Dispose stops it with kill. Send and Query give
 * blocking HTTP and SQL access. SiteCollection has xUnit share one fixture across the site
 * collection, whose tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using Xunit;

namespace Tugas_APL.Tests
{
    /// <summary>
    /// Starts the site as the README does, on a fresh database, and stops it after the tests.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromMinutes(2) };
        private readonly Process site;
        private readonly string root;

        public SiteFixture()
        {
            root = AppContext.BaseDirectory;
            // Walks up from the test output directory until a folder holds start.sh; that folder
            // becomes the working directory for the site and for sqlite3.
            while (!File.Exists(Path.Combine(root, "start.sh")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            File.Delete(Path.Combine(root, "src/App_Data/tracing.db"));
            site = Process.Start(new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root, UseShellExecute = false });
            // Polls api/values up to 180 times, one second apart, which is about three minutes,
            // and stops early if the script exits.
            for (int i = 0; i < 180 && !site.HasExited; i++)
            {
                try
                {
                    // A refused connection surfaces from Result as an AggregateException and is
                    // ignored until the next try.
                    if (Client.GetAsync("api/values").Result.IsSuccessStatusCode)
                    {
                        return;
                    }
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(1000);
            }
            throw new TimeoutException("the site did not start");
        }

        public (int, string) Send(string method, string path, string json = null)
        {
            var request = new HttpRequestMessage(new HttpMethod(method), path);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            var response = Client.SendAsync(request).Result;
            return ((int)response.StatusCode, response.Content.ReadAsStringAsync().Result);
        }

        public string Query(string sql)
        {
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", "src/App_Data/tracing.db \"" + sql + "\"") { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read before waiting so that a full pipe cannot stall sqlite3.
            string output = sqlite.StandardOutput.ReadToEnd();
            sqlite.WaitForExit();
            return output;
        }

        public void Dispose()
        {
            Process.Start("kill", site.Id.ToString()).WaitForExit();
            site.WaitForExit();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
