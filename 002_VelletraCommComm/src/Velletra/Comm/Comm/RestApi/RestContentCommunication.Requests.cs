using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Threading;
using Velletra.Base.Math;
using Velletra.Comm.Common;

namespace Velletra.Comm.Comm.RestApi
{
    public partial class RestContentCommunication : RestCommunicationBase
    {
        public RestContentCommunication(RestApiEndpoint endpoint, CancellationToken ct = default) : base(endpoint, ct) { }

        /// <summary>
        /// An object upload's description; its fields come with the upload calls that send it.
        /// </summary>
        public class UploadObjectRequest
        {
        }

        /// <summary>
        /// An asset of an existing object, posted as a form with the file; the other fields describe the
        /// processed asset.
        /// </summary>
        public class UploadAssetRequest : IMultipartRequest
        {
            public string md5Hash;
            public UploadObjectInfoCategory category;
            public long filelength;
            public AxisAlignedBoundingBox aabb;
            public string holoVersion;
            public Dictionary<string, string> holoMetadata;
            public string moduleName;
            public string moduleVersion;
            public bool nothumbnailgen;
            public bool nolodgen;
            public ObjectAssetCategoryEnum assetCategory;
            public string assetParameter;
            public string assetCategoryParameter;

            public Guid objectId;
            public string contentType;
            public string name;
            [JsonIgnore] public Stream stream;

            public UploadAssetRequest() { }

            public UploadAssetRequest(Guid objectId, string contentType, string name, Stream stream)
            {
                this.objectId = objectId;
                this.contentType = contentType;
                this.name = name;
                this.stream = stream;
            }

            public MultipartFormDataContent ToMultipartContent() =>
                Form(stream, name, ("objectId", objectId.ToDashedString()), ("contentType", contentType), ("name", name));
        }

        /// <summary>
        /// A new object of a room, posted as a form with its file.
        /// </summary>
        public class UploadObjectRequestV2 : IMultipartRequest
        {
            readonly Guid roomId;
            readonly string name;
            readonly string contentType;
            readonly string extension;
            readonly Stream stream;

            public UploadObjectRequestV2(Guid roomId, string name, string contentType, string extension, Stream stream)
            {
                this.roomId = roomId;
                this.name = name;
                this.contentType = contentType;
                this.extension = extension;
                this.stream = stream;
            }

            public MultipartFormDataContent ToMultipartContent() =>
                Form(stream, name + extension, ("roomId", roomId.ToDashedString()), ("name", name), ("contentType", contentType), ("extension", extension));
        }

        /// <summary>
        /// A new object of a room that the server also places in the room.
        /// </summary>
        public class UploadObjectRequestV2Instantiation : IMultipartRequest
        {
            readonly Guid roomId;
            readonly string name;
            readonly string extension;
            readonly Stream stream;

            public UploadObjectRequestV2Instantiation(Guid roomId, string name, string extension, Stream stream)
            {
                this.roomId = roomId;
                this.name = name;
                this.extension = extension;
                this.stream = stream;
            }

            public MultipartFormDataContent ToMultipartContent() =>
                Form(stream, name + extension, ("roomId", roomId.ToDashedString()), ("name", name), ("extension", extension));
        }

        /// <summary>
        /// One page of a room's objects and the cursor of the next page (empty on the last page).
        /// </summary>
        public class ObjectsListResponseKeysetPaginated
        {
            public List<ObjectsListResponse.Object> members;
            public string nextPage;
        }

        static MultipartFormDataContent Form(Stream file, string fileName, params (string name, string value)[] fields)
        {
            var form = new MultipartFormDataContent();
            foreach (var (name, value) in fields)
                if (value != null)
                    form.Add(new StringContent(value), name);
            form.Add(new StreamContent(file), "file", fileName);
            return form;
        }
    }
}
