using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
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
    /// Sends one request to a full url with the caller's token. The payload is serialized as JSON, or sent as
    /// is when it is already JSON text (ProcessedJson); query entries are appended escaped.
    /// </summary>
    public static class RestUtils
    {
        static readonly HttpClient Http = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = false });

        public static async Task<ServerResult<T>> SendRequest<T>(string jwt, object payload, string url, DataMarshalType marshalType = DataMarshalType.Json,
            HTTPMethodType methodType = HTTPMethodType.POST, Dictionary<string, object> query = null)
        {
            if (query != null && query.Count > 0)
                url += (url.Contains('?') ? "&" : "?") + string.Join("&", query.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(Convert.ToString(kv.Value))));

            using var request = new HttpRequestMessage(new HttpMethod(methodType.ToString()), url);
            if (!string.IsNullOrEmpty(jwt))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", jwt);
            if (payload != null)
            {
                string json = marshalType == DataMarshalType.ProcessedJson ? (string)payload : JsonSerializerHelperVelletraCommTypes.Serialize(payload);
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }

            using var response = await Http.SendAsync(request);
            string text = await response.Content.ReadAsStringAsync();
            int code = (int)response.StatusCode;
            if (code < 200 || code >= 300)
                return new ErrorInfo(text, code);
            return new ServerResult<T> { success = true, data = JsonSerializerHelperVelletraCommTypes.Deserialize<T>(text) };
        }
    }
}
