/*
 * Shared plumbing for the REST calls. Each public method builds a URI from the endpoint, the path
 * and an optional query object, then creates a request of one HTTP verb through
 * INetworkRequestImplementation. It applies common headers and then runs the request. JSON methods
 * that take a body share one rule: a MemoryStream is sent as raw bytes, any other non-null object
 * as JSON, and null as no body. Replies go through DoRequestForYieldR when a result is wanted and
 * DoRequestWithNoYield when not; both turn any non-2xx status into an ErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Velletra.Base.Core;
using Velletra.Base.ProcessSys;

namespace Velletra.Comm.Comm.RestApi
{
    /// <summary>
    /// Query object for calls that need none; it yields an empty string.
    /// </summary>
    public class NilQueryString : IToQueryString
    {
        public string ToQueryString()
        {
            return "";
        }
    }

    public class PaginatedRequest : IToQueryString
    {
        public enum SortOrderEnum
        {
            Asc,
            Desc
        }

        public int? page;
        public int? limit;
        public string sortBy;
        /// <summary>
        /// Defaults to Desc, so sortOrder=desc is sent unless changed.
        /// </summary>
        public SortOrderEnum sortOrder = SortOrderEnum.Desc;

        /// <summary>
        /// Adds page, limit and sortBy only when set, always adds sortOrder in lower case, and then
        /// escapes the joined string as a whole. For example, page 2, limit 10 and no sortBy give
        /// "page=2&amp;limit=10&amp;sortOrder=desc". Escaping the whole string leaves '&amp;' and
        /// '=' as separators, while characters such as a space in sortBy become %20.
        /// </summary>
        public virtual string ToQueryString()
        {
            var ret = new List<string>();
            if (page != null)
                ret.Add("page=" + page.Value);

            if (limit != null)
                ret.Add("limit=" + limit.Value);

            if (!String.IsNullOrEmpty(sortBy))
                ret.Add("sortBy=" + sortBy);

            ret.Add("sortOrder=" + sortOrder.ToString().ToLowerInvariant());

            return Uri.EscapeUriString(string.Join("&", ret.ToArray()));
        }
    }

    public class PaginatedResponse<T>
    {
        public T[] docs;
        public int total;
        public int limit;
        public int page;
        public int pages;
    }

    public class KeysetPaginatedRequest : IToQueryString
    {
        public string nextToken;
        public int? limit;

        /// <summary>
        /// Returns an empty string when neither field is set; otherwise it returns the set fields
        /// joined with '&amp;'. Only nextToken is escaped, since limit is an integer. For example,
        /// nextToken "a b" and limit 5 give "nextToken=a%20b&amp;limit=5".
        /// </summary>
        public virtual string ToQueryString()
        {
            var qs = new List<string>();

            if (nextToken != null)
                qs.Add("nextToken=" + Uri.EscapeDataString(nextToken));

            if (limit != null)
                qs.Add($"limit={limit.Value}");

            if (qs.Count == 0)
                return "";

            return string.Join("&", qs) ?? "";
        }
    }

    public class KeysetPaginatedResponse
    {
        public string nextToken;
    }

    public static class RestQueryCommon
    {
        /// <summary>
        /// Posts body and deserializes the reply into R. The MemoryStream test comes first, so a
        /// stream is sent as its bytes instead of being serialized as an object.
        /// </summary>
        public static async Task<R> DoJsonPost<T, R>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath, T body,
            IProcessFeedback pf = null, int timeOutMs = 5000) where T : class where R : class
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Post(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Post(uri, bodyJson);
            }
            else
            {
                req = ni.Post(uri);
            }

            SetHeaders(server, timeOutMs, req);

            return await DoRequestForYieldR<R>(apiPath, req, pf);
        }

        /// <summary>
        /// Same body handling as the overload above, but it only checks the status code and returns
        /// no result.
        /// </summary>
        public static async Task DoJsonPost<T>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath, T body,
            IProcessFeedback pf = null, int timeOutMs = 5000) where T : class
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Post(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Post(uri, bodyJson);
            }
            else
            {
                req = ni.Post(uri);
            }

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        /// <summary>
        /// Passes a null body to DoJsonPost&lt;object&gt;, which then calls ni.Post(uri) with no
        /// content and reads no result.
        /// </summary>
        public static async Task DoJsonPost(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            IProcessFeedback pf = null, int timeOutMs = 5000)
        {

            await DoJsonPost<object>(ni, server, apiPath, null, pf, timeOutMs);
        }

        /// <summary>
        /// Posts with no body and reads R from the reply.
        /// </summary>
        public static async Task<R> DoJsonPost<R>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            IProcessFeedback pf = null, int timeOutMs = 5000) where R : class
        {
            var uri = ParseUri(server, apiPath);

            var req = ni.Post(uri);

            SetHeaders(server, timeOutMs, req);

            return await DoRequestForYieldR<R>(apiPath, req, pf);
        }

        public static async Task<R> DoJsonGet<R>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            IProcessFeedback pf = null, int timeOutMs = 5000) where R : class
        {
            var uri = ParseUri(server, apiPath);

            var req = ni.Get(uri);

            SetHeaders(server, timeOutMs, req);

            return await DoRequestForYieldR<R>(apiPath, req, pf);
        }

        /// <summary>
        /// PUT with no body; a call that passes a body object that is not an IProcessFeedback binds
        /// to DoJsonPut&lt;T&gt; instead.
        /// </summary>
        public static async Task DoJsonPut(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            IProcessFeedback pf = null, int timeOutMs = 5000)
        {
            var uri = ParseUri(server, apiPath);

            var req = ni.Put(uri);

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        public static async Task DoJsonPut<T>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath, T body,
            IProcessFeedback pf = null, int timeOutMs = 5000)
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Put(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Put(uri, bodyJson);
            }
            else
            {
                req = ni.Put(uri);
            }

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        /// <summary>
        /// PATCH using the shared body rule, reading R from the reply.
        /// </summary>
        public static async Task<R> DoJsonPatch<T, R>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            T body,
            IProcessFeedback pf = null, int timeOutMs = 5000) where R : class
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Patch(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Patch(uri, bodyJson);
            }
            else
            {
                req = ni.Patch(uri);
            }

            SetHeaders(server, timeOutMs, req);

            return await DoRequestForYieldR<R>(apiPath, req, pf);
        }

        public static async Task DoJsonPatch<T>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath, T body,
            IProcessFeedback pf = null, int timeOutMs = 5000)
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Patch(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Patch(uri, bodyJson);
            }
            else
            {
                req = ni.Patch(uri);
            }

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        public static async Task DoJsonDelete(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath,
            IProcessFeedback pf = null, int timeOutMs = 5000)
        {
            var uri = ParseUri(server, apiPath);

            var req = ni.Delete(uri);

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        /// <summary>
        /// DELETE with a body, using the same MemoryStream, JSON or no-body rule.
        /// </summary>
        public static async Task DoJsonDelete<T>(INetworkRequestImplementation ni, RestApiEndpoint server, string apiPath, T body,
            IProcessFeedback pf = null, int timeOutMs = 5000) where T : class
        {
            var uri = ParseUri(server, apiPath);

            INetworkRequest req;
            if (body is MemoryStream)
            {
                req = ni.Delete(uri, body as MemoryStream);
            }
            else if (body != null)
            {
                string bodyJson = JsonSerializerHelperVelletraCommTypes.Serialize(body);
                req = ni.Delete(uri, bodyJson);
            }
            else
            {
                req = ni.Delete(uri);
            }

            SetHeaders(server, timeOutMs, req);

            await DoRequestWithNoYield(apiPath, req, pf);
        }

        /// <summary>
        /// Posts bodyContent unchanged, with queryOb turned into the query string. The finally
        /// block closes the stream only when closeStream is true, and does so even when building
        /// the URI or running the request throws. Callers that manage the stream themselves, as
        /// UploadRelease does with its using block, pass false.
        /// </summary>
        public static async Task<R> DoQueryAndDataPost<T, R>(INetworkRequestImplementation ni, RestApiEndpoint server,
            string apiPath, T queryOb, Stream bodyContent, bool closeStream,
            IProcessFeedback pf = null, int timeOutMs = 5000) where T : class, IToQueryString where R : class
        {
            try
            {
                var uri = ParseQueryUri(server, apiPath, queryOb);

                INetworkRequest req = ni.Post(uri, bodyContent);

                SetHeaders(server, timeOutMs, req);

                return await DoRequestForYieldR<R>(apiPath, req, pf);
            }
            finally
            {
                if (closeStream)
                    bodyContent.Close();
            }
        }

        /// <summary>
        /// Same as the overload above, but without reading a result.
        /// </summary>
        public static async Task DoQueryAndDataPost<T>(INetworkRequestImplementation ni,
            RestApiEndpoint server, string apiPath, T queryOb, Stream bodyContent, bool closeStream,
            IProcessFeedback pf = null, int timeOutMs = 5000)
            where T : class, IToQueryString
        {
            try
            {
                var uri = ParseQueryUri(server, apiPath, queryOb);

                INetworkRequest req = ni.Post(uri, bodyContent);

                SetHeaders(server, timeOutMs, req);

                await DoRequestWithNoYield(apiPath, req, pf);
            }
            finally
            {
                if (closeStream)
                    bodyContent.Close();
            }
        }

        /// <summary>
        /// Wraps any failure from GetUri in an ErrorInfo that names the endpoint, so callers see
        /// one exception type; no query string is passed.
        /// </summary>
        private static Uri ParseUri(RestApiEndpoint server, string apiPath)
        {
            try
            {
                return server.GetUri(apiPath, null);
            }
            catch (Exception e)
            {
                throw new ErrorInfo($"Invalid URI given endpoint '{server}': {e.Message}");
            }
        }

        /// <summary>
        /// A null query object passes a null query string to GetUri; otherwise its ToQueryString
        /// result is passed.
        /// </summary>
        private static Uri ParseQueryUri(RestApiEndpoint server, string apiPath, IToQueryString q)
        {
            try
            {
                return server.GetUri(apiPath, q?.ToQueryString());
            }
            catch (Exception e)
            {
                throw new ErrorInfo($"Invalid URI given endpoint '{server}': {e.Message}");
            }
        }

        /// <summary>
        /// Must run after the request is created and before it runs. Redirects are not followed
        /// automatically. Authorization is sent as "Bearer " plus the token only when the token is
        /// non-empty, and X-Customer-Domain only when the subdomain is non-empty.
        /// </summary>
        private static void SetHeaders(RestApiEndpoint server, int timeOutMs, INetworkRequest req)
        {
            req.Timeout = timeOutMs;
            req.AllowAutoRedirect = false;
            req.UserAgent = IntegrationInfo.ComputeUserAgent();

            if (!string.IsNullOrEmpty(server.AuthorizationToken))
                req.AddHeader("Authorization", "Bearer " + server.AuthorizationToken);

            if (!string.IsNullOrEmpty(server.CustomerSubDomain))
                req.AddHeader("X-Customer-Domain", server.CustomerSubDomain);
        }

        /// <summary>
        /// Picks how to read the reply from R alone. MemoryStream asks for octet-stream and returns
        /// the bytes. string asks for JSON but returns the raw text unparsed. Any other type is
        /// deserialized from JSON. The status is checked before any conversion, so an error reply
        /// is never turned into R.
        /// </summary>
        private static async Task<R> DoRequestForYieldR<R>(string apiPath, INetworkRequest req, IProcessFeedback pf)
            where R : class
        {
            // Handle the memory stream case itself.
            if (typeof(R) == typeof(MemoryStream))
            {
                req.Accept = "application/octet-stream";
                var res = await req.RunAsyncBinary(pf);

                CheckForErrorYield(apiPath, res.code, res.@yield, pf);

                return res.@yield as R;
            }

            if (typeof(R) == typeof(string))
            {
                req.Accept = "application/json";
                var res = await req.RunAsyncString(pf);

                CheckForErrorYield(apiPath, res.code, res.@yield, pf);

                return res.@yield as R;
            }
            else
            {
                req.Accept = "application/json";
                var res = await req.RunAsyncString(pf);

                CheckForErrorYield(apiPath, res.code, res.@yield, pf);

                var json = JsonSerializerHelperVelletraCommTypes.Deserialize<R>(res.@yield);
                // A 2xx reply that deserializes to null still counts as a failure: it is logged to
                // pf's messages when they exist, then thrown.
                if (json == null)
                {
                    var ei = new ErrorInfo($"Failed to parse provided json, no error given: '{res.@yield}'");
                    pf?.Messages?.Error(ei.Message, ei);
                    throw ei;
                }

                return json;
            }

        }

        /// <summary>
        /// The reply is read as text even though no result is returned, so an error body can be
        /// parsed for details.
        /// </summary>
        private static async Task DoRequestWithNoYield(string apiPath, INetworkRequest req, IProcessFeedback pf)
        {
            var res = await req.RunAsyncString(pf);

            CheckForErrorYield(apiPath, res.code, res.@yield, pf);
        }

        /// <summary>
        /// Any status outside 200 to 299 throws. For example, a 404 whose body parses as
        /// ErrorInfoSerializable becomes ErrorInfo(ei, 404). A body that parses to null gives a
        /// message containing the raw text. Invalid JSON is logged, and the raw body becomes the
        /// error message.
        /// </summary>
        private static void CheckForErrorYield(string apiPath, int code, string yield, IProcessFeedback pf)
        {
            if (code < 200 || code >= 300)
            {
                try
                {
                    var ei = JsonSerializerHelperVelletraCommTypes.Deserialize<ErrorInfoSerializable>(yield);

                    if (ei == null)
                        throw new ErrorInfo($"Error at {apiPath}: {code}. Also failed to parse Error json '{yield}'.", code);

                    throw new ErrorInfo(ei, code);
                }
                catch (System.Text.Json.JsonException e)
                {
                    DebugOutput.Log($"Error at {apiPath}: {code}. Also failed to parse error info '{yield}', with message '{e.Message}'.");
                    throw new ErrorInfo(yield, code);
                }
                catch (ErrorInfo)
                {
                    throw; // already handled, just re-throw, don't process the catchall below.
                }
                catch (Exception e)
                {
                    // Sits after the JsonException and ErrorInfo handlers, so it wraps only other
                    // unexpected failures; placed earlier, it would rewrap the ErrorInfo thrown
                    // deliberately above.
                    throw new ErrorInfo($"Error at {apiPath}: {code}. Also failed to parse error info '{yield}', with message '{e}'.", code);
                }
            }
        }

        /// <summary>
        /// Binary replies carry no parsed error details. A body under 8192 bytes is read as text
        /// into the message; for example, a 500 with a 40-byte body includes that text. Larger
        /// bodies report only their length.
        /// </summary>
        private static void CheckForErrorYield(string apiPath, int code, MemoryStream yield, IProcessFeedback pf)
        {
            if (code < 200 || code >= 300)
            {
                if (yield.Length < 8192)
                {
                    string asStr = new StreamReader(yield).ReadToEnd();
                    throw new ErrorInfo(code.ToString(),
                        $"Error code {code} provided by {apiPath} with binary result (length {yield.Length}, as string: '{asStr}'), no ErrorInfo details available.");
                }

                throw new ErrorInfo(code.ToString(),
                    $"Error code {code} provided by {apiPath} with binary result (length {yield.Length}), no ErrorInfo details available.");
            }
        }
    }
}
