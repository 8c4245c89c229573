/*
 * Work login calls, one by username and password and one by API key. Both post an
 * ActualLoginRequestWork with isAdmin set to true and return the server's TokenResult or forward
 * its error. The file also defines request shapes for canonical object upload, asset upload and
 * room thumbnail assignment.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    public partial interface IRestWorkCommunication
    {
        Task<Result<TokenResult>> LoginWork(string username, string password, bool passwordEncrypted, string metadata = null);
        Task<Result<TokenResult>> LoginWorkWithApiKey(string apiKey);
    }

    public sealed partial class RestWorkCommunication
    {
        public sealed class ActualLoginRequestWork
        {
            public string username;
            public string password;
            public string safeSerializedData;
            public bool isAdmin;
        }

        /// <summary>
        /// A plain password is passed through Encryptor.EncryptPassword unless passwordEncrypted is
        /// true; metadata, null by default, is sent as safeSerializedData.
        /// </summary>
        public async Task<Result<TokenResult>> LoginWork(string username, string password, bool passwordEncrypted, string metadata = null)
        {
            var request = new ActualLoginRequestWork
            {
                username = username,
                password = passwordEncrypted ? password : Encryptor.EncryptPassword(password),
                safeSerializedData = metadata,
                isAdmin = true
            };

            var oper = await Client.Post<ActualLoginRequestWork, TokenResult>("user/login/work", request, Ct);

            return oper.Ok(out var error)
                ? Result<TokenResult>.Success(oper.Value)
                : Result<TokenResult>.PassError(error);
        }

        /// <summary>
        /// Reuses the same body with username and password null and the API key carried in
        /// safeSerializedData, and posts it to the api-key path.
        /// </summary>
        public async Task<Result<TokenResult>> LoginWorkWithApiKey(string apiKey)
        {
            var request = new ActualLoginRequestWork
            {
                username = null,
                password = null,
                safeSerializedData = apiKey,
                isAdmin = true
            };

            var oper = await Client.Post<ActualLoginRequestWork, TokenResult>("user/login/work/api-key", request, Ct);

            return oper.Ok(out var error)
                ? Result<TokenResult>.Success(oper.Value)
                : Result<TokenResult>.PassError(error);
        }

        /// <summary>
        /// metadata and systemMetadata are nullable JsonElements, so either can be left null;
        /// previousName sits next to name in the body.
        /// </summary>
        public sealed class UploadObjectCanonicalRequest
        {
            [JsonPropertyName("name")] public string name;
            [JsonPropertyName("previousName")] public string previousName;
            [JsonPropertyName("contentType")] public string contentType;
            [JsonPropertyName("extension")] public string extension;
            [JsonPropertyName("metadata")] public JsonElement? metadata;
            [JsonPropertyName("systemMetadata")] public JsonElement? systemMetadata;
        }

        public sealed class UploadObjectAssetRequest
        {
            [JsonPropertyName("type")] public string type;
            [JsonPropertyName("compression")] public string compression;
            /// <summary>
            /// Defaults to true, so a request that never sets it sends instantiate as true.
            /// </summary>
            [JsonPropertyName("instantiate")] public bool instantiate = true;
            [JsonPropertyName("importPath")] public string importPath;
        }

        public sealed class UploadRoomThumbnailRequest
        {
            [JsonPropertyName("thumbnailObjectId")] public string thumbnailObjectId;
        }
    }
}
