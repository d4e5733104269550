using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 005: ApiClient.Initialize() takes host and key from the app config. The test runs it in an
    /// AppDomain whose config points at a local HTTP listener on 127.0.0.1 standing in for the server.
    /// </summary>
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

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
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
        }

        [Fact]
        public void ClientUsesConfiguredLocalServer_AndLicenceCheckIsRefused()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(() => Serve(listener));

            string config = Path.Combine(Path.GetTempPath(), "ModelsTests-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"ApiBaseUrl\" value=\"http://127.0.0.1:" + port + "\" />" +
                "<add key=\"ApiKey\" value=\"test-key\" />" +
                "</appSettings></configuration>");
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config,
            };
            AppDomain domain = AppDomain.CreateDomain("ModelsTests", null, setup);
            try
            {
                var runner = (ApiRunner)domain.CreateInstanceAndUnwrap(typeof(ApiRunner).Assembly.FullName, typeof(ApiRunner).FullName);
                string[] result = runner.Run();

                Assert.Equal("7|2.4.1", result[0]);
                Assert.Equal("1|Wartung|Warning", result[1]);
                Assert.Equal("refused", result[2]);
                Assert.Equal("test-key", lastApiKey);
            }
            finally
            {
                AppDomain.Unload(domain);
                listener.Stop();
            }
        }
    }
}
