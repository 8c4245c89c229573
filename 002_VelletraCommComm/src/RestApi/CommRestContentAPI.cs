/*
 * Wraps the room-content REST endpoints. It lists a room's objects, either all at once or one page
 * at a time with filters, uploads local files as multipart forms, imports and instantiates
 * objects, and reads an object's holo metadata. Each method sends exactly one request through the
 * shared Client and maps the outcome onto a Result or Oper; most of them forward server errors
 * with PassError. The three uploads open the file as a stream that stays open only for the awaited
 * post. The list, upload and import calls catch exceptions and return them as failed results,
 * while InstantiateObject, FetchRoomsMemberObjectsV2 and GetHoloObjectMetadata let exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Velletra.Comm.Common;
using System.Net.Http;
using System.Text.Json;
using System.Globalization;
using Velletra.RtcCommon.Data;
using System.IO;
using JetBrains.Annotations;
using Velletra.Extensions.SystemExtensions;
using Velletra.CmnProtoGen;
using Velletra.Holo;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using static Velletra.Comm.Comm.RestApi.RestContentCommunication;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Comm.Comm.RestApi
{
    public partial interface IRestContentCommunication
    {
        /// <summary>
        /// Returns a room's whole object list in one response; FetchRoomsMemberObjectsV2 is the
        /// paged and filtered variant.
        /// </summary>
        Task<Result<ObjectsListResponse>> FetchRoomsMemberObjects([NotNull] Guid roomId);

        /// <summary>
        /// Uploads the file at path as a new asset in a room, described by name, contentType and
        /// extension.
        /// </summary>
        Task<Result> UploadAssetInfo([NotNull] Guid roomId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType, [NotNull] string extension);
        /// <summary>
        /// Uploads the file at path as an asset attached to the existing object objectId, rather
        /// than to a room.
        /// </summary>
        Task<Result> UploadAsset([NotNull] Guid objectId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType);

        /// <summary>
        /// Uploads the file at path to the room's instantiation endpoint; unlike UploadAssetInfo,
        /// the request carries no content type.
        /// </summary>
        Task<Result> UploadObject([NotNull] Guid roomId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType, [NotNull] string extension);

        /// <summary>
        /// Asks the server to import from importPath under objectName into a room; no local file is
        /// read.
        /// </summary>
        Task<Result> ImportObject([NotNull] string objectName, [NotNull] string importPath, Guid roomId);

        /// <summary>
        /// Instantiates the object named canonicalName in targetRoom; cb is invoked only after the
        /// request has succeeded.
        /// </summary>
        Task<Result> InstantiateObject(string canonicalName, Guid targetRoom, Action<bool, string> cb);

        /// <summary>
        /// Fetches one page of a room's objects and returns those members together with the cursor
        /// to pass back for the following page.
        /// </summary>
        Task<Oper<(List<ObjectsListResponse.Object> members, string nextPageCursor)>> FetchRoomsMemberObjectsV2([NotNull] Guid roomId,
                                                           uint? page = null,
                                                           uint? limit = null,
                                                          string typeFilter = null,
                                                           string nameFilter = null,
                                                          string epochFilter = null,
                                                          bool createdAt = true,
                                                          string dateFilterFieldName = null,
                                                          DateTime? fromDate = null,
                                                          DateTime? toDate = null,
                                                          string sortBy = null,
                                                          string sortOrder = null,
                                                          string nextPageCursor = null);

        /// <summary>
        /// Reads the bounds, version and key/value metadata of one object in a room.
        /// </summary>
        Task<Oper<HoloObjectMetadata>> GetHoloObjectMetadata(Guid roomId, Guid objectId);
    }

    /// <summary>
    /// Value type with two readonly Guid fields and no constructor; ImportObject uses it as the
    /// response type of its post and only checks whether that post succeeded.
    /// </summary>
    public struct ImportContentInfo
    {
        public readonly Guid objectId;
        public readonly Guid roomId;
    }

    public partial class RestContentCommunication : IRestContentCommunication
    {
        /// <summary>
        /// Body of the object/instantiate post; InstantiateObject fills roomId with the dashed
        /// string form of the target room Guid.
        /// </summary>
        public sealed class ObjectInstantiationRequest
        {
            public string roomId;
            public string canonicalName;
        }

        /// <summary>
        /// Payload that pairs an object and a room with a raw JSON patch and an array of instance
        /// properties.
        /// </summary>
        public sealed class UpdateObjectMemberRequestJson
        {
            public readonly string objectId;
            public readonly string roomId;
            public readonly JsonElement updatePatch;
            public InstanceProperty[] Properties;
        }

        /// <summary>
        /// Payload that pairs an object and a room with a raw JSON metadata element.
        /// </summary>
        public sealed class PatchObjectMetadataRequest
        {
            public readonly string objectId;
            public readonly string roomId;
            public readonly JsonElement metadata;
        }

        /// <summary>
        /// Returns the client's result unchanged, whether it succeeded or carries a server error;
        /// only a thrown exception is converted here.
        /// </summary>
        public async Task<Result<ObjectsListResponse>> FetchRoomsMemberObjects([NotNull] Guid roomId)
        {
            try
            {
                // roomId is interpolated using Guid's default string format.
                return await Client.GetObject<ObjectsListResponse>($"object/room/{roomId}", Ct);
            }
            catch (Exception e)
            {
                return Result<ObjectsListResponse>.ProcessException(e);
            }
        }

        /// <summary>
        /// Opens the file, wraps the stream in an UploadObjectRequestV2 and posts it to
        /// object_asset/room/v2. The UploadObjectInfo the server returns is discarded, and only
        /// success or failure reaches the caller.
        /// </summary>
        public async Task<Result> UploadAssetInfo([NotNull] Guid roomId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType, [NotNull] string extension)
        {
            // A blank path is rejected before any file access. A non-blank path that does not
            // exist makes File.OpenRead throw, and the catch below turns that into a failed
            // Result.
            if (string.IsNullOrWhiteSpace(path))
                return Result.ProcessException($"supplied {nameof(path)} does not exit");
             
            try
            {
                // The using block disposes the stream only after the awaited post has finished, so
                // the request reads from an open file for its whole duration.
                using (var stream = File.OpenRead(path))
                {
                    var contentReq = new UploadObjectRequestV2(roomId, name, contentType, extension, stream);
                    
                    // The multipart form is built from contentReq, which holds the live stream;
                    // the response is typed as UploadObjectInfo.
                    var res = await Client.PostMultipart<UploadObjectRequestV2, UploadObjectInfo>($"object_asset/room/v2", contentReq, Ct);

                    return res.Ok(out var error) 
                        ? Result.Success() 
                        : Result.PassError(error);
                }
            }
            catch (Exception e)
            {
                return Result.ProcessException(e);
            }
        }

        /// <summary>
        /// Same flow as UploadAssetInfo, but keyed by objectId and posted to object_asset/v2.
        /// </summary>
        public async Task<Result> UploadAsset([NotNull] Guid objectId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType)
        {
            if (string.IsNullOrWhiteSpace(path))
                return Result.ProcessException($"supplied {nameof(path)} does not exit");
             
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    // The constructor takes contentType before name, the reverse of this method's
                    // parameter order.
                    var contentReq = new UploadAssetRequest(objectId, contentType, name, stream);

                    var res = await Client.PostMultipart<UploadAssetRequest, UploadResult>($"object_asset/v2", contentReq, Ct);

                    return res.Ok(out var error)
                        ? Result.Success()
                        : Result.PassError(error);
                }
            }
            catch (Exception e)
            {
                return Result.ProcessException(e);
            }
        }

        /// <summary>
        /// Unlike the two asset uploads, this method also rejects a blank extension before it opens
        /// the file.
        /// </summary>
        public async Task<Result> UploadObject([NotNull] Guid roomId, [NotNull] string path, [NotNull] string name, [NotNull] string contentType, [NotNull] string extension)
        {
            if (string.IsNullOrWhiteSpace(path))
                return Result.ProcessException($"supplied {nameof(path)} does not exist");

            if (string.IsNullOrWhiteSpace(extension))
                return Result.ProcessException($"supplied {nameof(extension)} does not exist");

            try
            {
                using (var stream = File.OpenRead(path))
                {
                    // No contentType is passed: the instantiation request carries only the room,
                    // name, extension and stream.
                    var contentReq = new UploadObjectRequestV2Instantiation(roomId, name, extension, stream);

                    var res = await Client.PostMultipart<UploadObjectRequestV2Instantiation, UploadObjectInfo>($"object_asset/v2_instantiation", contentReq, Ct);

                    return res.Ok(out var error)
                        ? Result.Success()
                        : Result.PassError(error);
                }
            }
            catch (Exception e)
            {
                return Result.ProcessException(e);
            }
        }

        /// <summary>
        /// Server-side import that validates both strings with IsEmpty and then posts a JSON
        /// ImportObjectRequest instead of a multipart form.
        /// </summary>
        public async Task<Result> ImportObject([NotNull] string objectName, [NotNull] string importPath, Guid roomId)
        {
            // objectName is checked before importPath, so when both are empty the returned error
            // names objectName.
            if (objectName.IsEmpty())
                return Result.ProcessException($"supplied {nameof(objectName)} does not exist");

			if (importPath.IsEmpty())
                return Result.ProcessException($"supplied {nameof(importPath)} does not exist");

			try
			{
				// The roomId Guid converts implicitly to the request's nullable Guid field.
				var request = new ImportObjectRequest(objectName, importPath, roomId);

				var res = await Client.Post<ImportObjectRequest, ImportContentInfo?>($"object/import", request, Ct);

				return res.Ok(out var error)
					? Result.Success()
					: Result.PassError(error);
			}
			catch (Exception e)
			{
				return Result.ProcessException(e);
			}
		}

        /// <summary>
        /// On failure the error is returned without calling cb, so a caller that relies on cb alone
        /// hears only about successes.
        /// </summary>
        public async Task<Result> InstantiateObject(string canonicalName, Guid targetRoom, Action<bool, string> cb)
        {
            // The response body is read as a plain string and never inspected; only the success
            // flag of oper is used.
            var oper = await Client.Post<ObjectInstantiationRequest, string>("object/instantiate", new ObjectInstantiationRequest() { roomId = targetRoom.ToDashedString(), canonicalName = canonicalName });

            if (!oper.Ok(out var error))
                return Result.PassError(error);

            // Reached only on success, so the callback always receives true and no error message.
            cb?.Invoke(oper.succeeded, oper.errorInfo?.message);

            return Result.Success();
        }

		#region Pagination (with optional filters/sorts)
        /// <summary>
        /// Builds the query string by plain interpolation, so a null argument becomes an empty
        /// value such as "&amp;limit=" rather than being dropped. String values are URL-escaped.
        /// DateTime values use the invariant round-trip format.
        /// </summary>
        public async Task<Oper<(List<ObjectsListResponse.Object> members, string nextPageCursor)>> FetchRoomsMemberObjectsV2(
            Guid roomId,
            uint? page = null,           // Offset-based: skips (page - 1) * limit items. Deprecated for better observability reasons.
            uint? limit = null,          // Max items per response (1-100,000)
            string typeFilter = null,    // Filter by content type (supports wildcards: image/* for all images)
            string nameFilter = null,    // Filter by object name (case-insensitive substring match)
            string epochFilter = null,
            bool createdAt = true,           // If true: createdAt field. If false: modifiedAt field.
            string dateFilterFieldName = null,
            DateTime? fromDate = null,
            DateTime? toDate = null,
            string sortBy = null,        // createdAt, modifiedAt, name, type
            string sortOrder = null,     // asc or desc
            string nextPageCursor = null // The token used to get the next page
        )
        {
            // A parameter left null is still sent, with an empty value. For example, room R with
            // only limit 50 gives
            // object/room/R/v2?page=&limit=50&typeFilter=&nameFilter=&epochFilter=&createdAt=True&dateFilterFieldName=&fromDate=&toDate=&sortBy=&sortOrder=&nextPage=.
            // The bool is formatted as True or False, and nextPageCursor is sent under the key
            // nextPage.
            var result = await Client.GetObject<ObjectsListResponseKeysetPaginated>(
                $"object/room/{roomId}/v2" +
                $"?page={page}" +
                $"&limit={limit}" +
                $"&typeFilter={EscapeQueryValue(typeFilter)}" +
                $"&nameFilter={EscapeQueryValue(nameFilter)}" +
                $"&epochFilter={EscapeQueryValue(epochFilter)}" +
                $"&createdAt={createdAt}" +
                $"&dateFilterFieldName={EscapeQueryValue(dateFilterFieldName)}" +
                $"&fromDate={EscapeQueryValue(fromDate?.ToString("o", CultureInfo.InvariantCulture))}" +
                $"&toDate={EscapeQueryValue(toDate?.ToString("o", CultureInfo.InvariantCulture))}" +
                $"&sortBy={EscapeQueryValue(sortBy)}" +
                $"&sortOrder={EscapeQueryValue(sortOrder)}" +
                $"&nextPage={EscapeQueryValue(nextPageCursor)}",
                Ct);

            // On success, the keyset response's members and nextPage become the two items of the
            // tuple; on failure, the error is forwarded as an Oper of the same tuple type.
            return result.Ok(out var error)
                ? Oper(true, null, (result.Value.members, result.Value.nextPage))
                : PassError<(List<ObjectsListResponse.Object>, string)>(error);
        }

        /// <summary>
        /// Maps null to an empty string before escaping, because Uri.EscapeDataString throws on a
        /// null argument.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
        #endregion

        #region Intellitype metadata
        /// <summary>
        /// Reads from the object's intellitypemetadata path under its room and unwraps the value
        /// through ValueOrThrow once Ok has reported success.
        /// </summary>
        public async Task<Oper<HoloObjectMetadata>> GetHoloObjectMetadata(Guid roomId, Guid objectId)
        {
            var result = await Client.GetObject<HoloObjectMetadata>(
                $"object/room/{roomId}/{objectId}/metadata/intellitypemetadata",
                Ct);

            return result.Ok(out var error)
                ? Oper(true, null, ValueOrThrow(result).Value)
                : PassError<HoloObjectMetadata>(error);
        }
        #endregion
    }
}
