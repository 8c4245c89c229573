/*
 * Data carriers for uploads and imports. UploadObjectInfo describes a stored upload and is built
 * through its JsonConstructor, ImportObjectRequest is the JSON body that ImportObject posts, and
 * IRestRendererCommunication declares upload calls keyed by user id instead of room.
 */
using Velletra.Comm.Common;
using JetBrains.Annotations;
using System;
using System.Security.Policy;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using static Velletra.Comm.Comm.RestApi.RestContentCommunication;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    // This is used as a bit of a storage information type thing
    public sealed class UploadObjectInfo
    {
        [JsonPropertyName("userId")] public readonly Guid userId;
        [JsonPropertyName("path")] public readonly string path;
        [JsonPropertyName("name")] public readonly string name;
        [JsonPropertyName("contentType")] public readonly string contentType;
        [JsonPropertyName("extension")] public readonly string extension;
        [JsonPropertyName("contentId")] public readonly Guid? contentId;
        [JsonPropertyName("contentDataId")] public readonly Guid? contentDataId;
        /// <summary>
        /// filename, assets and importSource are mutable and are not constructor parameters, so
        /// they can be set after construction.
        /// </summary>
        public string filename;
        public ObjectAssetDataInfo[] assets;
        public ImportSourceInfo importSource;

        public sealed class ImportSourceInfo
        {
            public string uploadContentUrl;
            public long uploadContentLength;
            public string uploadContentMd5Hash;
        }

        /// <summary>
        /// Parameter names match the readonly fields, which lets System.Text.Json pass each JSON
        /// value to the constructor during deserialization.
        /// </summary>
        [JsonConstructor]
        public UploadObjectInfo(Guid userId, string path, string name, string contentType, string extension, Guid? contentId, Guid? contentDataId)
        {
            this.userId = userId;
            this.path = path;
            this.name = name;
            this.contentType = contentType;
            this.extension = extension;
            this.contentId = contentId;
            this.contentDataId = contentDataId;
        }
    }

    public partial class RestContentCommunication
    {
        public sealed class ImportObjectRequest
        {
            [JsonPropertyName("objectName")] public string objectName;

            [JsonPropertyName("importPath")] public string importPath;

            [JsonPropertyName("roomId")] public Guid? roomId;

            /// <summary>
            /// roomId is nullable here, but ImportObject always passes a Guid, which converts
            /// implicitly.
            /// </summary>
            [JsonConstructor]
            public ImportObjectRequest([NotNull] string objectName, [NotNull] string importPath, Guid? roomId)
            {
                this.objectName = objectName;
                this.roomId = roomId;
                this.importPath = importPath;
            }
        }
    }

    /// <summary>
    /// Upload calls keyed by user id; UploadObject returns the stored UploadObjectInfo instead of a
    /// bare success.
    /// </summary>
    public interface IRestRendererCommunication
    {
        Task<Result<UploadAssetResult>> UploadProfilePicture(Guid userId, string path, string name, string contentType);
        Task<Result<UploadObjectInfo>> UploadObject(Guid userId, string path, string name, string contentType, string extension);
    }
}
