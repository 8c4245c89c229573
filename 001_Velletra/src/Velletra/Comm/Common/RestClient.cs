using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
    /// Client for the calls whose paths are relative to the endpoint's API path ("object/room/..."), sent through
    /// RestQueryCommon over an INetworkRequestImplementation. A non-2xx reply becomes a failed Oper carrying the
    /// server's ErrorInfo; it does not throw. JSON goes through the generated context.
    /// </summary>
    public class RestClient
    {
        readonly RestApiEndpoint endpoint;
        readonly INetworkRequestImplementation network;

        public RestClient(RestApiEndpoint endpoint, INetworkRequestImplementation network = null)
        {
            this.endpoint = endpoint;
            this.network = network ?? new FrameworkNetworkRequestImplementation();
        }

        public Task<Oper<T>> GetObject<T>(string path, CancellationToken ct = default) =>
            Run<T>(ct, () => RestQueryCommon.DoJsonGet<string>(network, endpoint, ApiPath(path)));

        public Task<Oper<TResp>> Post<TReq, TResp>(string path, TReq body, CancellationToken ct = default) where TReq : class =>
            Run<TResp>(ct, () => RestQueryCommon.DoJsonPost<TReq, string>(network, endpoint, ApiPath(path), body));

        public Task<Oper<TResp>> Post<TResp>(string path, MemoryStream content, CancellationToken ct = default) =>
            Run<TResp>(ct, () => RestQueryCommon.DoJsonPost<MemoryStream, string>(network, endpoint, ApiPath(path), content));

        /// <summary>
        /// A raw body holding the text as form data, for Post.
        /// </summary>
        public MemoryStream RequestContentFromString(string text)
        {
            var content = new TypedMemoryStream { ContentType = "application/x-www-form-urlencoded" };
            content.Write(Encoding.UTF8.GetBytes(text));
            content.Position = 0;
            return content;
        }

        public Task<Oper<TResp>> Get<TQuery, TResp>(string path, TQuery query, CancellationToken ct = default) where TQuery : IToQueryString =>
            Run<TResp>(ct, () => RestQueryCommon.DoJsonGet<string>(network, endpoint, ApiPath(path) + (query.ToQueryString() is { Length: > 0 } q ? "?" + q : "")));

        public Task<Oper<TResp>> Patch<TReq, TResp>(string path, TReq body, CancellationToken ct = default) =>
            Run<TResp>(ct, () => RestQueryCommon.DoJsonPatch<TReq, string>(network, endpoint, ApiPath(path), body));

        /// <summary>
        /// The reply body is not read: the value is the default.
        /// </summary>
        public Task<Oper<TResp>> Put<TReq, TResp>(string path, TReq body, CancellationToken ct = default) =>
            Run<TResp>(ct, async () =>
            {
                await RestQueryCommon.DoJsonPut(network, endpoint, ApiPath(path), body);
                return null;
            });

        public async Task<Oper<TResp>> PostMultipart<TReq, TResp>(string path, TReq body, CancellationToken ct) where TReq : IMultipartRequest
        {
            using var form = body.ToMultipartContent();
            var buffer = new TypedMemoryStream { ContentType = form.Headers.ContentType.ToString() };
            await form.CopyToAsync(buffer, ct);
            buffer.Position = 0;
            return await Run<TResp>(ct, () => RestQueryCommon.DoJsonPost<TypedMemoryStream, string>(network, endpoint, ApiPath(path), buffer, null, int.MaxValue));
        }

        public async Task<Result> Delete(string path, CancellationToken ct = default)
        {
            var oper = await Run<string>(ct, async () =>
            {
                await RestQueryCommon.DoJsonDelete(network, endpoint, ApiPath(path));
                return null;
            });
            return oper.Ok(out var error) ? Result.Success() : Result.PassError(error);
        }

        string ApiPath(string path) => "/" + endpoint.ApiPath() + "/" + path;

        static async Task<Oper<T>> Run<T>(CancellationToken ct, Func<Task<string>> call)
        {
            ct.ThrowIfCancellationRequested();
            string text;
            try
            {
                text = await call();
            }
            catch (ErrorInfo e)
            {
                return Oper<T>.Failed(e);
            }
            if (typeof(T) == typeof(string))
                return Oper<T>.Succeeded((T)(object)text);
            return Oper<T>.Succeeded(string.IsNullOrEmpty(text) ? default : JsonSerializerHelperVelletraCommTypes.Deserialize<T>(text));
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
