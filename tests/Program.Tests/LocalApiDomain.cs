using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Program.Tests
{
    /// <summary>
    /// An HTTP listener on a free port of 127.0.0.1, answering each request through answer, and an
    /// AppDomain whose config file (written to configFile) sets the appSettings "ApiBaseUrl" to that
    /// listener and "ApiKey" to "test-key", so ApiClient.Initialize() run in it talks to the listener.
    /// moreSettings adds further appSettings; "{0}" in a value stands for the listener's address.
    /// </summary>
    internal sealed class LocalApiDomain : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly AppDomain _domain;

        public LocalApiDomain(string name, string configFile, Action<HttpListenerContext> answer, params KeyValuePair<string, string>[] moreSettings)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch (Exception) { return; }
                    answer(ctx);
                }
            });

            File.WriteAllText(configFile,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"ApiBaseUrl\" value=\"http://127.0.0.1:" + port + "\" />" +
                "<add key=\"ApiKey\" value=\"test-key\" />" +
                string.Concat(moreSettings.Select(s => "<add key=\"" + s.Key + "\" value=\"" + string.Format(s.Value, "http://127.0.0.1:" + port) + "\" />")) +
                "</appSettings></configuration>");
            _domain = AppDomain.CreateDomain(name, null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile,
            });
        }

        /// <summary>
        /// An instance of T made inside the AppDomain.
        /// </summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
            _listener.Stop();
        }
    }
}
