using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Velletra.Base.Core;
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Base
{
    public enum DataMarshalType
    {
        Json,
        ProcessedJson
    }

    public enum HTTPMethodType
    {
        GET,
        POST,
        PATCH,
        DELETE
    }

    /// <summary>
    /// A call's outcome for the url-based calls: success with the parsed data, or the error.
    /// </summary>
    public class ServerResult<T>
    {
        public bool success;
        public T data;
        public ErrorInfo error;

        public static implicit operator ServerResult<T>(ErrorInfo error) => new ServerResult<T> { success = false, error = error };
    }

    public static class ErrorInfoStatics
    {
        public static class Exceptions
        {
            public static ErrorInfo EmptyResponseFromServer => new ErrorInfo("EmptyResponseFromServer", "The server gave no usable response.");
        }
    }

    public static class VelletraLogger
    {
        public static void LogError(string message) => DebugOutput.Error(message);
    }

    /// <summary>
    /// Sends one request to a full url with the caller's token, through RestQueryCommon. The payload is serialized
    /// as JSON, or sent as is when it is already JSON text (ProcessedJson); query entries are appended escaped. A
    /// server error comes back as a failed result; a call answered with ErrorInfo has its error there, so a
    /// success's body is not read into one.
    /// </summary>
    public static class RestUtils
    {
        static readonly INetworkRequestImplementation Network = new FrameworkNetworkRequestImplementation();

        /// <summary>
        /// The server's address (e.g. "https://host:port") for the calls that are not given a url.
        /// </summary>
        public static string baseUrl;

        /// <summary>
        /// The task a call belongs to; the calls that take one read nothing from it.
        /// </summary>
        public class VelletraTask
        {
        }

        public static async Task<ServerResult<T>> SendRequest<T>(string jwt, object payload, string url, DataMarshalType marshalType = DataMarshalType.Json,
            HTTPMethodType methodType = HTTPMethodType.POST, Dictionary<string, object> query = null)
        {
            if (query != null && query.Count > 0)
                url += (url.Contains('?') ? "&" : "?") + string.Join("&", query.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(Convert.ToString(kv.Value))));

            var uri = new Uri(url);
            var server = new RestApiEndpoint(uri.GetLeftPart(UriPartial.Authority)) { AuthorizationToken = jwt };
            string path = uri.PathAndQuery;
            object body = payload;
            if (marshalType == DataMarshalType.ProcessedJson && payload != null)
            {
                var json = new TypedMemoryStream { ContentType = "application/json" };
                json.Write(Encoding.UTF8.GetBytes((string)payload));
                json.Position = 0;
                body = json;
            }

            try
            {
                string text = methodType switch
                {
                    HTTPMethodType.GET => await RestQueryCommon.DoJsonGet<string>(Network, server, path),
                    HTTPMethodType.PATCH => await RestQueryCommon.DoJsonPatch<object, string>(Network, server, path, body),
                    HTTPMethodType.DELETE => await Delete(server, path, body),
                    _ => await RestQueryCommon.DoJsonPost<object, string>(Network, server, path, body)
                };
                return new ServerResult<T> { success = true, data = string.IsNullOrEmpty(text) || typeof(T) == typeof(ErrorInfo) ? default : JsonSerializerHelperVelletraCommTypes.Deserialize<T>(text) };
            }
            catch (ErrorInfo e)
            {
                return e;
            }
        }

        static async Task<string> Delete(RestApiEndpoint server, string path, object body)
        {
            await RestQueryCommon.DoJsonDelete(Network, server, path, body);
            return null;
        }
    }
}
