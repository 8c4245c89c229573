/*
 * Tests SslFixery, which reads proxy.txt from the ProgramData path, installs the process default
 * web proxy with optional credentials, copies that proxy onto WebSockets, and can switch off
 * server certificate checks. The constructor points ProgramDataPath at a fresh temporary folder
 * and resets SslFixery's private done flag and proxy fields, so that Fix runs again for every
 * test. Dispose restores the earlier path, default proxy and validation callback, then deletes the
 * folder. Because all of this is process-wide, the collection below runs these tests without
 * parallelism.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using Velletra.Base.Core;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.RestApi;
using Xunit;

namespace Velletra.Tests
{
    /// <summary>
    /// Turning off parallel runs keeps these tests from overlapping while they change the
    /// process-wide proxy, the validation callback and the data path.
    /// </summary>
    [CollectionDefinition(nameof(SslFixeryTests), DisableParallelization = true)]
    public class SslFixeryCollection
    {
    }

    /// <summary>Fix sets process-wide state, so these run alone, with proxy.txt in a temporary ProgramData folder.</summary>
    [Collection(nameof(SslFixeryTests))]
    public class SslFixeryTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this field and the next two
        /// capture the values in force before the test changes them; Dispose puts them back.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        private readonly string programDataPath = CollabPaths.ProgramDataPath;
        private readonly IWebProxy defaultProxy = WebRequest.DefaultWebProxy;

        public SslFixeryTests()
        {
            CollabPaths.ProgramDataPath = folder;
            // Fix keeps a private static flag once it has run. Clearing it by reflection lets each
            // test's Fix read its own proxy file instead of keeping the previous test's proxy.
            typeof(SslFixery).GetField("done", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            SslFixery.proxyUrl = null;
            SslFixery.proxyUsername = SslFixery.proxyPassword = SslFixery.proxyDomain = null;
        }

        public void Dispose()
        {
            CollabPaths.ProgramDataPath = programDataPath;
            WebRequest.DefaultWebProxy = defaultProxy;
            ServicePointManager.ServerCertificateValidationCallback = null;
            SslFixery.proxyUrl = null;
            // Deleting recursively removes the proxy file the test wrote, together with the
            // folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ProgramStartRunsFixOnceWithTheProxyFileUrl()
        {
            File.WriteAllText(Path.Combine(folder, "proxy.txt"), "http://127.0.0.1:3128\n");
            var go = new GameObject("start");
            go.AddComponent<VelletraStart>();

            // Awake runs Fix with the first proxy file. The file is then rewritten and Fix is
            // called again, and the proxy still holding the first port shows the second call did
            // nothing.
            go.SendMessage("Awake");
            File.WriteAllText(Path.Combine(folder, "proxy.txt"), "http://127.0.0.1:9999\n");
            SslFixery.Fix();

            Assert.Equal(new Uri("http://127.0.0.1:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
            // A file with only a URL line leaves the proxy without credentials and the user name
            // unset.
            Assert.Null(WebRequest.DefaultWebProxy.Credentials);
            Assert.Null(SslFixery.proxyUsername);
            UnityEngine.Object.Destroy(go);
        }

        [Theory]
        [InlineData("127.0.0.1:8080\r\n\r\nalice\r\nsecret\r\n", "alice", "secret", "")]
        [InlineData(" http://127.0.0.1:8080 \nalice\nsecret\ncorp\nextra", "alice", "secret", "corp")]
        public void FixReadsCredentialsFromProxyFileAndApplyToSocketUsesThem(string file, string user, string password, string domain)
        {
            // The two files show the layout Fix accepts: the proxy URL, trimmed and given an http
            // scheme when it lacks one, then the user name, password and an optional domain that
            // defaults to empty. The first case reaches the user name past a blank line, and the
            // second ignores everything after the domain.
            File.WriteAllText(Path.Combine(folder, "proxy.txt"), file);

            SslFixery.Fix();
            var socket = new ClientWebSocket();
            SslFixery.ApplyToSocket(socket);

            var proxy = (WebProxy)WebRequest.DefaultWebProxy;
            Assert.Equal(new Uri("http://127.0.0.1:8080/"), proxy.Address);
            // The credentials are queried for the proxy's own address with Basic authentication.
            NetworkCredential credential = proxy.Credentials.GetCredential(proxy.Address, "Basic");
            Assert.Equal((user, password, domain), (credential.UserName, credential.Password, credential.Domain));
            // ApplyToSocket gives the socket a proxy with the same address, user name and
            // password.
            var socketProxy = (WebProxy)socket.Options.Proxy;
            NetworkCredential socketCredential = socketProxy.Credentials.GetCredential(proxy.Address, "Basic");
            Assert.Equal(proxy.Address, socketProxy.Address);
            Assert.Equal((user, password), (socketCredential.UserName, socketCredential.Password));
        }

        [Fact]
        public async Task RestTransportSendsThroughTheProxyFixSets()
        {
            // Port 0 lets the OS pick a free port. The listener acts as the proxy, and the proxy
            // file points Fix at whichever port it got.
            using var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            File.WriteAllText(Path.Combine(folder, "proxy.txt"), $"http://127.0.0.1:{((IPEndPoint)proxy.LocalEndpoint).Port}\n");
            SslFixery.Fix();

            var accepting = proxy.AcceptTcpClientAsync();
            // The target host cannot resolve, so the request can only reach anything by going
            // through the proxy Fix installed.
            var call = new FrameworkNetworkRequestImplementation().Get(new Uri("http://backend.invalid/api/roles")).RunAsyncString(null);
            // The accept must finish first. If the call completed before any connection reached
            // the listener, the request did not go through the proxy.
            Assert.Same(accepting, await Task.WhenAny(accepting, call));
            using var seen = await accepting;
            // A request sent to a proxy carries the absolute URL in its request line, which is how
            // the test tells that it was proxied.
            Assert.Equal("GET http://backend.invalid/api/roles HTTP/1.1", new StreamReader(seen.GetStream()).ReadLine());
            // A bare 204 reply with no body lets the call complete, and its status code must pass
            // through unchanged.
            seen.GetStream().Write("HTTP/1.1 204 No Content\r\n\r\n"u8);
            Assert.Equal(204, (await call).code);
        }

        [Fact]
        public void ApplyToSocketLeavesTheSocketAloneWithoutProxy()
        {
            var socket = new ClientWebSocket();
            IWebProxy before = socket.Options.Proxy;

            SslFixery.ApplyToSocket(socket);

            // With no proxy set up by Fix, the socket keeps the very same proxy object it had
            // before.
            Assert.Same(before, socket.Options.Proxy);
        }

        [Fact]
        public void EnableCertBypassAcceptsAnyCertificate()
        {
            SslFixery.EnableCertBypass();

            // The installed callback returns true even with chain and name errors and null sender,
            // certificate and chain arguments.
            Assert.True(ServicePointManager.ServerCertificateValidationCallback(null, null, null, SslPolicyErrors.RemoteCertificateChainErrors | SslPolicyErrors.RemoteCertificateNameMismatch));
        }
    }
}
