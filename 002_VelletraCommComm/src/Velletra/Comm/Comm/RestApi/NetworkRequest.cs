/*
 * Defines the HTTP layer the REST calls run on and an implementation of it over the framework's
 * HttpClient. The factory picks the verb and wraps the body: JSON goes as UTF-8 application/json,
 * and a stream goes with its own or a default content type. It hands back a
 * FrameworkNetworkRequest, which the caller configures (timeout, redirects, user agent, Accept,
 * extra headers) and then runs to get a string or a binary body. Send builds a new
 * HttpRequestMessage from that state and sends it on one of two shared static clients, chosen by
 * whether redirects are followed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Velletra.Base.ProcessSys;

namespace Velletra.Comm.Comm.RestApi
{
    public interface IToQueryString
    {
        string ToQueryString();
    }

    /// <summary>
    /// Makes requests; the body is none, JSON text or a raw stream.
    /// </summary>
    public interface INetworkRequestImplementation
    {
        INetworkRequest Get(Uri uri);
        INetworkRequest Post(Uri uri);
        INetworkRequest Post(Uri uri, string json);
        INetworkRequest Post(Uri uri, Stream body);
        INetworkRequest Put(Uri uri);
        INetworkRequest Put(Uri uri, string json);
        INetworkRequest Put(Uri uri, Stream body);
        INetworkRequest Patch(Uri uri);
        INetworkRequest Patch(Uri uri, string json);
        INetworkRequest Patch(Uri uri, Stream body);
        INetworkRequest Delete(Uri uri);
        INetworkRequest Delete(Uri uri, string json);
        INetworkRequest Delete(Uri uri, Stream body);
    }

    /// <summary>
    /// One request, set up then run once. Running returns the status code and the body; a non-2xx status is
    /// returned, not thrown, and a failed connection or timeout is returned as status 0 with the exception's message.
    /// </summary>
    public interface INetworkRequest
    {
        /// <summary>
        /// Milliseconds in FrameworkNetworkRequest, where it defaults to 100000 (100 seconds).
        /// </summary>
        int Timeout { get; set; }
        bool AllowAutoRedirect { get; set; }
        string UserAgent { get; set; }
        string Accept { get; set; }
        void AddHeader(string name, string value);
        /// <summary>
        /// A code of 0 means no response arrived, and the yield then holds the exception's message
        /// instead of a body.
        /// </summary>
        Task<(int code, string @yield)> RunAsyncString(IProcessFeedback pf);
        Task<(int code, MemoryStream @yield)> RunAsyncBinary(IProcessFeedback pf);
    }

    /// <summary>
    /// The requests over the framework's HttpClient.
    /// </summary>
    public class FrameworkNetworkRequestImplementation : INetworkRequestImplementation
    {
        public INetworkRequest Get(Uri uri) => new FrameworkNetworkRequest(HttpMethod.Get, uri, null);
        public INetworkRequest Post(Uri uri) => new FrameworkNetworkRequest(HttpMethod.Post, uri, null);
        public INetworkRequest Post(Uri uri, string json) => new FrameworkNetworkRequest(HttpMethod.Post, uri, Json(json));
        public INetworkRequest Post(Uri uri, Stream body) => new FrameworkNetworkRequest(HttpMethod.Post, uri, Raw(body));
        public INetworkRequest Put(Uri uri) => new FrameworkNetworkRequest(HttpMethod.Put, uri, null);
        public INetworkRequest Put(Uri uri, string json) => new FrameworkNetworkRequest(HttpMethod.Put, uri, Json(json));
        public INetworkRequest Put(Uri uri, Stream body) => new FrameworkNetworkRequest(HttpMethod.Put, uri, Raw(body));
        public INetworkRequest Patch(Uri uri) => new FrameworkNetworkRequest(HttpMethod.Patch, uri, null);
        public INetworkRequest Patch(Uri uri, string json) => new FrameworkNetworkRequest(HttpMethod.Patch, uri, Json(json));
        public INetworkRequest Patch(Uri uri, Stream body) => new FrameworkNetworkRequest(HttpMethod.Patch, uri, Raw(body));
        public INetworkRequest Delete(Uri uri) => new FrameworkNetworkRequest(HttpMethod.Delete, uri, null);
        public INetworkRequest Delete(Uri uri, string json) => new FrameworkNetworkRequest(HttpMethod.Delete, uri, Json(json));
        public INetworkRequest Delete(Uri uri, Stream body) => new FrameworkNetworkRequest(HttpMethod.Delete, uri, Raw(body));

        /// <summary>
        /// Wraps the JSON text as a UTF-8 body with the content type "application/json".
        /// </summary>
        static HttpContent Json(string json) => new StringContent(json, Encoding.UTF8, "application/json");

        static HttpContent Raw(Stream body)
        {
            var content = new StreamContent(body);
            // A TypedMemoryStream whose ContentType is null, or any other stream, falls back to
            // "application/octet-stream". A malformed ContentType makes MediaTypeHeaderValue.Parse
            // throw a FormatException.
            content.Headers.ContentType = MediaTypeHeaderValue.Parse((body as TypedMemoryStream)?.ContentType ?? "application/octet-stream");
            return content;
        }
    }

    /// <summary>
    /// A raw body that names its own content type (e.g. a multipart form with its boundary).
    /// </summary>
    public class TypedMemoryStream : MemoryStream
    {
        public string ContentType;
    }

    class FrameworkNetworkRequest : INetworkRequest
    {
        /// <summary>
        /// Redirect following is a handler-level setting, so each choice needs its own client.
        /// Their timeouts are infinite because each request sets its own limit in Send.
        /// </summary>
        static readonly HttpClient Following = new HttpClient(Handler(true)) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        static readonly HttpClient NotFollowing = new HttpClient(Handler(false)) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        // The proxy and the certificate check are read from WebRequest and ServicePointManager (as SslFixery.Fix sets them) at each request.
        static SocketsHttpHandler Handler(bool follow) => new SocketsHttpHandler
        {
            AllowAutoRedirect = follow,
            Proxy = new DefaultWebProxy(),
            SslOptions = { RemoteCertificateValidationCallback = (sender, certificate, chain, errors) =>
                ServicePointManager.ServerCertificateValidationCallback?.Invoke(sender, certificate, chain, errors) ?? errors == SslPolicyErrors.None }
        };

        /// <summary>
        /// Forwards each proxy question to whatever WebRequest.DefaultWebProxy is when the request
        /// is made. With no default proxy, IsBypassed returns true and the request goes direct.
        /// </summary>
        sealed class DefaultWebProxy : IWebProxy, ICredentials
        {
            /// <summary>
            /// Returns itself, so credential lookups also go through GetCredential to the current
            /// default proxy.
            /// </summary>
            public ICredentials Credentials { get => this; set { } }
            public NetworkCredential GetCredential(Uri uri, string authType) => WebRequest.DefaultWebProxy?.Credentials?.GetCredential(uri, authType);
            public Uri GetProxy(Uri destination) => WebRequest.DefaultWebProxy?.GetProxy(destination);
            public bool IsBypassed(Uri host) => WebRequest.DefaultWebProxy?.IsBypassed(host) ?? true;
        }

        readonly HttpMethod method;
        readonly Uri uri;
        readonly HttpContent content;
        /// <summary>
        /// Kept in insertion order and applied at send time; adding the same name twice sends both
        /// values.
        /// </summary>
        readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

        public int Timeout { get; set; } = 100000;
        public bool AllowAutoRedirect { get; set; } = true;
        public string UserAgent { get; set; }
        public string Accept { get; set; }

        public FrameworkNetworkRequest(HttpMethod method, Uri uri, HttpContent content)
        {
            this.method = method;
            this.uri = uri;
            this.content = content;
        }

        public void AddHeader(string name, string value) => headers.Add(new KeyValuePair<string, string>(name, value));

        public async Task<(int code, string @yield)> RunAsyncString(IProcessFeedback pf)
        {
            try
            {
                using var response = await Send();
                return ((int)response.StatusCode, await response.Content.ReadAsStringAsync());
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                // TaskCanceledException is an OperationCanceledException, so a timeout from Send
                // lands here as code 0.
                return (0, e.Message);
            }
        }

        public async Task<(int code, MemoryStream @yield)> RunAsyncBinary(IProcessFeedback pf)
        {
            try
            {
                using var response = await Send();
                return ((int)response.StatusCode, new MemoryStream(await response.Content.ReadAsByteArrayAsync()));
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                // The error message is put into the stream as UTF-8 bytes, so callers read
                // failures the same way as bodies.
                return (0, new MemoryStream(Encoding.UTF8.GetBytes(e.Message)));
            }
        }

        async Task<HttpResponseMessage> Send()
        {
            var request = new HttpRequestMessage(method, uri) { Content = content };
            if (UserAgent != null)
                request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
            if (Accept != null)
                request.Headers.TryAddWithoutValidation("Accept", Accept);
            // Content headers such as Content-Type are refused by the request header collection,
            // so TryAddWithoutValidation returns false and skips them.
            foreach (var header in headers)
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);

            // The CancellationTokenSource(int) constructor takes milliseconds, and -1 means no
            // limit. With ResponseContentRead, SendAsync finishes only after the body is buffered,
            // so the limit also covers the download.
            using var timeout = new CancellationTokenSource(Timeout);
            return await (AllowAutoRedirect ? Following : NotFollowing).SendAsync(request, HttpCompletionOption.ResponseContentRead, timeout.Token);
        }
    }
}
