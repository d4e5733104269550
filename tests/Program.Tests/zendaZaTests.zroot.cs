using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Xunit;
using zendaZa.RestAPIs.OAuth2.UserNamePassword;

namespace Program.Tests
{
    public partial class zendaZaTests
    {
        /// <summary>
        /// Job 6: the LocalExpert24 REST client signs in with the password grant and reads its data
        /// from the server named in the app config, here a local listener on 127.0.0.1.
        /// </summary>
        // Mono's AppDomain.CreateDomain is not safe to run from two test classes at once.
        [Collection("LocalApiDomain")]
        public class LocalExpert24Client
        {
            /// <summary>
            /// Runs inside the AppDomain that has the test's config file. Both sign-ins share this one
            /// AppDomain: a second AppDomain loading the REST client crashed Mono here.
            /// </summary>
            public class Runner : MarshalByRefObject
            {
                public string[] Run()
                {
                    // A token kept from an earlier sign-in would skip the password grant.
                    string cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARVOTOR-OAuth2",
                        System.Security.Principal.WindowsIdentity.GetCurrent().Name.Replace('\\', '-') + ".sub.json");
                    File.Delete(cache);
                    try
                    {
                        var api = new LocalExpert24Api(new StaticLoginCredentialProvider("anna", "geheim"));
                        var me = api.GetAboutMeAsync().Result;
                        var missing = api.GetInformationGeometryDetailAsync(5).Result;
                        File.Delete(cache);
                        string refused;
                        try
                        {
                            refused = new LocalExpert24Api(new StaticLoginCredentialProvider("anna", "falsch")).GetAboutMeAsync().Result.ErrorType.ToString();
                        }
                        catch (AggregateException e)
                        {
                            refused = e.GetBaseException().GetType().Name + "|" + e.GetBaseException().Message;
                        }
                        return new[]
                        {
                            me.Successful + "|" + me.Value.FirstName + " " + me.Value.LastName + "|" + me.Value.EMail,
                            missing.Successful + "|" + (int)missing.StatusCode + "|" + missing.ErrorType,
                            refused,
                        };
                    }
                    finally
                    {
                        File.Delete(cache);
                    }
                }
            }

            private static string tokenForm;
            private static string aboutMeAuthorization;
            private static int aboutMeCalls;

            private static void Answer(HttpListenerContext ctx)
            {
                string path = ctx.Request.Url.AbsolutePath;
                string body = null;
                if (path == "/connect/token")
                {
                    tokenForm = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    if (tokenForm.Contains("geheim"))
                        body = "{\"access_token\":\"tok123\",\"expires_in\":3600,\"token_type\":\"Bearer\",\"refresh_token\":\"r1\"}";
                }
                else if (path == "/api/v1/le24/about_me")
                {
                    aboutMeCalls++;
                    aboutMeAuthorization = ctx.Request.Headers["Authorization"];
                    body = "{\"email\":\"anna@bau.example\",\"first_name\":\"Anna\",\"last_name\":\"Bau\"}";
                }
                // A wrong password and every unknown path are refused.
                ctx.Response.StatusCode = body == null ? (path == "/connect/token" ? 401 : 404) : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }

            [Fact]
            public void SignsInAtConfiguredServer_ReadsProfile_AndReportsRefusals()
            {
                string config = Path.Combine(Path.GetTempPath(), "zendaZaTests-" + Guid.NewGuid().ToString("N") + ".config");
                string[] result;
                using (var domain = new LocalApiDomain("zendaZaTests.LocalExpert24", config, Answer,
                    new KeyValuePair<string, string>("LocalExpert24ApiBase", "{0}"),
                    new KeyValuePair<string, string>("LocalExpert24ClientId", "le24-test-client")))
                {
                    result = domain.Create<Runner>().Run();
                }

                Assert.Equal("True|Anna Bau|anna@bau.example", result[0]);
                Assert.Equal("Bearer tok123", aboutMeAuthorization);
                Assert.Contains("le24-test-client", tokenForm);
                // A missing entry comes back as an HTTP status error, not an exception.
                Assert.Equal("False|404|HttpStatus", result[1]);
                // A refused password ends the call before any data request.
                Assert.Equal("AuthenticationException|Authentication is canceled", result[2]);
                Assert.Equal(1, aboutMeCalls);
            }
        }
    }
}
