using Velletra.Base.Core;
using System;
using System.Net;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace Velletra.Comm.Comm
{
    public static class SslFixery
    {
        static bool done = false;
        public static Uri proxyUrl;
        public static string proxyUsername;
        public static string proxyPassword;
        public static string proxyDomain;
        public static void Fix()
        {
            if (done)
            {
                return;
            }
            done = true;

            Uri proxyUrl_SystemDefault = WebRequest.GetSystemWebProxy()?.GetProxy(new Uri("https://api.vendor.example", UriKind.Absolute));

            if (proxyUrl_SystemDefault != null)
            {
                if (!proxyUrl_SystemDefault.Host.Contains("api.vendor.example"))
                {
                    proxyUrl = proxyUrl_SystemDefault;
                }
            }


            Uri proxyUrl_OlderDefault = System.Net.WebRequest.DefaultWebProxy?.GetProxy(new Uri("https://api.vendor.example", UriKind.Absolute));
            if (proxyUrl_OlderDefault != null) //just defaults to the passed in url for default proxy
            {
                if (!proxyUrl_OlderDefault.Host.Contains("api.vendor.example"))
                {
                    proxyUrl = proxyUrl_OlderDefault;
                }
            }

            try
            {
                string[] relevantPathsForProxyFile = new string[] { "proxy.txt", Path.Combine(CollabPaths.ProgramDataPath, "proxy.txt") };

                foreach (string path in relevantPathsForProxyFile)
                {
                    if (File.Exists(path))
                    {
                        string[] lines = File.ReadAllText(path).Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                        if (lines.Length >= 1)
                        {
                            proxyUrl = new UriBuilder(lines[0].Trim()).Uri;
                            if(lines.Length <= 2)
                            {
                                WebRequest.DefaultWebProxy = new WebProxy(proxyUrl);
                                DebugOutput.Log($"Default proxy overwritten. Using {proxyUrl} with no credentials specified.");
                            }
                            else if (lines.Length == 3)
                            {
                                proxyUsername = lines[1].Trim();
                                proxyPassword = lines[2].Trim();
                                WebRequest.DefaultWebProxy = new WebProxy(proxyUrl, false, null, new NetworkCredential(proxyUsername, proxyPassword));
                                DebugOutput.Log($"Default proxy overwritten. Using {proxyUrl} with username and password set.");
                            }
                            else if (lines.Length >= 4)
                            {
                                proxyUsername = lines[1].Trim();
                                proxyPassword = lines[2].Trim();
                                proxyDomain = lines[3].Trim();
                                WebRequest.DefaultWebProxy = new WebProxy(proxyUrl, false, null, new NetworkCredential(proxyUsername, proxyPassword, proxyDomain));
                                DebugOutput.Log($"Default proxy overwritten. Using {proxyUrl} with username, password, and domain set.");
                            }
                            DebugOutput.Log($"Default proxy overwritten; will use {proxyUrl}");
                            break;
                          
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DebugOutput.Log("Failed while attempting to configure proxy, based on proxy.txt: " + e);
            }
            if (IntegrationInfo.OnPremisesBuild)
            {
                EnableCertBypass();
            }
            ServicePointManager.DefaultConnectionLimit = 16; //more connections means better bandwidth!?
        }


        static bool certBypassEnabled = false;
        public static void EnableCertBypass()
        {
            certBypassEnabled = true;
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(MyRemoteCertificateValidationCallback);
#if NETFRAMEWORK
            ServicePointManager.CertificatePolicy = new NullCertificatePolicy(); //not obsolete on old framework, but obsolete on new one
#endif
        }

        public static void ApplyToSocket(ClientWebSocket socket)
        {
            if (proxyUrl != null)
            {

                DebugOutput.Log("WebsocketNet connecting with proxy: '" + proxyUrl.ToString() + "', username '" + proxyUsername + "'");

                socket.Options.Proxy = new WebProxy(new UriBuilder(proxyUrl).Uri, true, new string[] { }, new NetworkCredential(proxyUsername, proxyPassword)); //proxyDomain not necessary?
            }
        }

        static bool MyRemoteCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return true; // Ignore Cert issues.
        }
    }
#if NETFRAMEWORK
    class NullCertificatePolicy : System.Net.ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint srvPoint, System.Security.Cryptography.X509Certificates.X509Certificate cert, WebRequest req, int certProblem)
        {
            return true;
        }
    }
#endif

}
