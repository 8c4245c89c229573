using System;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// One REST server: its base address (e.g. "https://host:port"), the API path segment the calls go under,
    /// and the bearer token and customer sub-domain sent with each call when set.
    /// </summary>
    public class RestApiEndpoint
    {
        readonly string apiPath;

        public string Server { get; }
        public string AuthorizationToken { get; set; }
        public string CustomerSubDomain { get; set; }

        public RestApiEndpoint(string server, string apiPath = "api")
        {
            Server = server.TrimEnd('/');
            this.apiPath = apiPath.Trim('/');
        }

        public string ApiPath() => apiPath;

        /// <summary>
        /// apiPath starts with "/" and may already hold a query; query may be null, empty or start with "&amp;".
        /// </summary>
        public Uri GetUri(string apiPath, string query)
        {
            string q = (query ?? "").TrimStart('&');
            if (q.Length > 0)
                apiPath += (apiPath.Contains('?') ? "&" : "?") + q;
            return new Uri(Server + apiPath);
        }

        public override string ToString() => Server + "/" + apiPath;
    }
}
