using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Common
{
    /// <summary>
    /// A request that is sent as multipart form data (fields plus one file part).
    /// </summary>
    public interface IMultipartRequest
    {
        MultipartFormDataContent ToMultipartContent();
    }

    /// <summary>
    /// JSON client for the calls whose paths are relative to the endpoint's API path ("object/room/..."). A
    /// non-2xx reply becomes a failed Oper carrying the server's ErrorInfo; it does not throw. JSON uses the
    /// generated context's options; types the context does not list are handled by reflection.
    /// </summary>
    public class RestClient
    {
        static readonly HttpClient Http = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = false });
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions(AllTypesJsonSerializationContext.Default.Options)
        {
            TypeInfoResolver = JsonTypeInfoResolver.Combine(AllTypesJsonSerializationContext.Default, new DefaultJsonTypeInfoResolver())
        };

        readonly RestApiEndpoint endpoint;

        public RestClient(RestApiEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        public Task<Oper<T>> GetObject<T>(string path, CancellationToken ct = default) => Send<T>(HttpMethod.Get, path, null, ct);

        public Task<Oper<TResp>> Post<TReq, TResp>(string path, TReq body, CancellationToken ct = default) =>
            Send<TResp>(HttpMethod.Post, path, new StringContent(JsonSerializer.Serialize(body, Json), Encoding.UTF8, "application/json"), ct);

        public Task<Oper<TResp>> PostMultipart<TReq, TResp>(string path, TReq body, CancellationToken ct) where TReq : IMultipartRequest =>
            Send<TResp>(HttpMethod.Post, path, body.ToMultipartContent(), ct);

        async Task<Oper<T>> Send<T>(HttpMethod method, string path, HttpContent content, CancellationToken ct)
        {
            using var request = new HttpRequestMessage(method, endpoint.GetUri("/" + endpoint.ApiPath() + "/" + path, null)) { Content = content };
            request.Headers.TryAddWithoutValidation("User-Agent", IntegrationInfo.ComputeUserAgent());
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!string.IsNullOrEmpty(endpoint.AuthorizationToken))
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", endpoint.AuthorizationToken);
            if (!string.IsNullOrEmpty(endpoint.CustomerSubDomain))
                request.Headers.Add("X-Customer-Domain", endpoint.CustomerSubDomain);

            using var response = await Http.SendAsync(request, ct);
            string text = await response.Content.ReadAsStringAsync(ct);
            int code = (int)response.StatusCode;
            if (code < 200 || code >= 300)
                return Oper<T>.Failed(ErrorFromBody(text, code));
            if (typeof(T) == typeof(string))
                return Oper<T>.Succeeded((T)(object)text);
            return Oper<T>.Succeeded(JsonSerializer.Deserialize<T>(text, Json));
        }

        static ErrorInfo ErrorFromBody(string text, int code)
        {
            try
            {
                var info = JsonSerializerHelperVelletraCommTypes.Deserialize<ErrorInfoSerializable>(text);
                return info == null ? new ErrorInfo(text, code) : new ErrorInfo(info, code);
            }
            catch (System.Text.Json.JsonException)
            {
                return new ErrorInfo(text, code);
            }
        }
    }

    /// <summary>
    /// What the relative-path communication classes share: their client, cancellation token and the helpers
    /// that build an Oper.
    /// </summary>
    public abstract class RestCommunicationBase
    {
        protected RestClient Client { get; }
        protected CancellationToken Ct { get; }

        protected RestCommunicationBase(RestApiEndpoint endpoint, CancellationToken ct)
        {
            Client = new RestClient(endpoint);
            Ct = ct;
        }

        protected static Oper<T> Oper<T>(bool ok, ErrorInfo error, T value) => ok ? Common.Oper<T>.Succeeded(value) : Common.Oper<T>.Failed(error);

        protected static Oper<T> PassError<T>(ErrorInfo error) => Common.Oper<T>.Failed(error);

        protected static Oper<T> ValueOrThrow<T>(Oper<T> oper) => oper.succeeded ? oper : throw oper.errorInfo;
    }
}
