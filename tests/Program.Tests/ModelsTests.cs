using System;
using System.IO;
using System.Net;
using System.Text;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 005: ApiClient.Initialize() takes host and key from the app config. The test runs it in an
    /// AppDomain whose config points at a local HTTP listener on 127.0.0.1 standing in for the server.
    /// </summary>
    // Mono's AppDomain.CreateDomain is not safe to run from two test classes at once.
    [Collection("LocalApiDomain")]
    public class ModelsTests
    {
        /// <summary>
        /// Runs inside the AppDomain that has the test's config file.
        /// </summary>
        public class ApiRunner : MarshalByRefObject
        {
            public string[] Run()
            {
                ApiClient.Initialize();
                var release = ApiClient.Instance.GetLatestReleaseAsync().Result;
                var announcements = ApiClient.Instance.GetAnnouncementsAsync().Result;
                var licence = ApiClient.Instance.GetLicenseByIdAsync("LIZ-0001").Result;
                return new[]
                {
                    release.Id + "|" + release.Version,
                    announcements.Count + "|" + announcements[0].Title + "|" + announcements[0].Type,
                    licence == null ? "refused" : "granted",
                };
            }
        }

        private static string lastApiKey;

        private static void Answer(HttpListenerContext ctx)
        {
            lastApiKey = ctx.Request.Headers["X-API-Key"];
            string path = ctx.Request.Url.AbsolutePath;
            string body = null;
            if (path == "/api/releases/latest")
                body = "{\"Id\":7,\"Version\":\"2.4.1\",\"ReleaseDate\":\"2026-11-30T00:00:00\"}";
            else if (path == "/api/announcements")
                body = "[{\"Id\":1,\"Title\":\"Wartung\",\"Message\":\"Server am Freitag aus\",\"Type\":1}]";
            // Everything else, the licence check included, is refused.
            ctx.Response.StatusCode = body == null ? 404 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        [Fact]
        public void ClientUsesConfiguredLocalServer_AndLicenceCheckIsRefused()
        {
            string config = Path.Combine(Path.GetTempPath(), "ModelsTests-" + Guid.NewGuid().ToString("N") + ".config");
            using (var domain = new LocalApiDomain("ModelsTests", config, Answer))
            {
                string[] result = domain.Create<ApiRunner>().Run();

                Assert.Equal("7|2.4.1", result[0]);
                Assert.Equal("1|Wartung|Warning", result[1]);
                Assert.Equal("refused", result[2]);
                Assert.Equal("test-key", lastApiKey);
            }
        }
    }
}
