/*
 * Room data calls. They delete an object from a room and read a room's collab session file, either
 * as file info alone or together with its session metadata. Both reads hit the same
 * meta/room/collab_file endpoint and reject a session whose session file or quality settings file
 * lacks a non-blank extension. FetchCollabSessionMetadata also rejects expired sessions and
 * converts the raw nullable metadata into a CollabSessionMetadata, filling most missing values
 * with defaults. The camera boundary defaults use Unity vectors with infinite radius and height
 * limits.
 */
using Velletra.Base;
using Velletra.Comm.Common;
using JetBrains.Annotations;
using System;
using System.IO;
using System.Security.Policy;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using UnityEngine;
using static Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2;

namespace Velletra.Comm.Comm.RestApi
{
    public partial interface IRestRoomDataCommunication
    {
        /// <summary>
        /// Deletes one object from a room; both ids go into the path in dashed form.
        /// </summary>
        Task<Result> DeleteObject(Guid objectId, Guid roomId);

        Task<Result<CollabSessionFileInfo>> FetchCollabSessionFileInfo(Guid roomId);

        Task<Result<CollabSessionMetadata>> FetchCollabSessionMetadata(Guid roomId);
    }

    /// <summary>
    /// Wraps the metadata as a raw JsonElement under the JSON key metadata.
    /// </summary>
    public sealed class UpdateRoomMetadataRequest
    {
        [JsonPropertyName("metadata")] public JsonElement metadataJsonElement;
    }

    partial class RestRoomDataCommunication : IRestRoomDataCommunication
    {
        #region Nexted Types
        /// <summary>
        /// Raw file bytes together with the type id and the id of the last data entry they contain.
        /// </summary>
        public sealed class JournalCacheDataRaw
        {
            public readonly byte[] fileBytes;
            public readonly int lastDataTypeId;
            public readonly Guid lastDataId;
        }
        #endregion

        #region Rooms Content
        /// <summary>
        /// Returns the client's Delete result directly, without catching any exception.
        /// </summary>
        public async Task<Result> DeleteObject(Guid objectId, Guid roomId) => await Client.Delete($"object/room/{roomId.ToDashedString()}/{objectId.ToDashedString()}");
		#endregion

		#region Asset Cache
		/// <summary>
		/// Deserializes only the file info from the shared collab endpoint and returns it once the
		/// extension check passes.
		/// </summary>
		public async Task<Result<CollabSessionFileInfo>> FetchCollabSessionFileInfo(Guid roomId)
        {
            var getOper = await Client.GetObject<CollabSessionFileInfo>($"meta/room/collab_file/{roomId.ToDashedString()}");
            if (getOper.Ok(out var error))
            {
                // Both files must have a non-blank extension, otherwise the session counts as
                // unavailable. A null qualitySettingInfo throws.
                var sessionFileExtension = Path.GetExtension(getOper.Value.path);
                var qualitySettingsExtension = Path.GetExtension(getOper.Value.qualitySettingInfo.filePath);
                if (string.IsNullOrWhiteSpace(sessionFileExtension) || string.IsNullOrWhiteSpace(qualitySettingsExtension))
                    return Result<CollabSessionFileInfo>.ProcessException("Collab Session file is not available");

                return Result<CollabSessionFileInfo>.Success(getOper.Value);
            }

            return Result<CollabSessionFileInfo>.PassError(error);
        }

        #endregion

        #region Metadata IO
		/// <summary>
		/// Deserializes the intermediate response, checks the file and expiry, and then builds the
		/// session metadata field by field.
		/// </summary>
		public async Task<Result<CollabSessionMetadata>> FetchCollabSessionMetadata(Guid roomId)
		{
			var getOper = await Client.GetObject<CollabSessionMetadataIntermediateRest>($"meta/room/collab_file/{roomId.ToDashedString()}");
			if(getOper.Ok(out var error))
			{
                var file = getOper.Value.FileInfo;
                var sessionFileExtension = Path.GetExtension(file.path);
                // Applies the same extension rule as FetchCollabSessionFileInfo, so both the
                // session file and the quality settings file need a non-blank extension.
                var qualitySettingsExtension = Path.GetExtension(file.qualitySettingInfo.filePath);
                if (string.IsNullOrWhiteSpace(sessionFileExtension) || string.IsNullOrWhiteSpace(qualitySettingsExtension))
				    return Result<CollabSessionMetadata>.ProcessException("Collab Session file is not available");

                var metadata = getOper.Value.metadata;

                // The expiry is compared in Unix seconds against the current UTC time, and a null
                // expiry never expires. An expiry of 1000 is rejected once the current time
                // reaches 1001, because the comparison is strictly less than.
                if(metadata.expirationTime.HasValue && metadata.expirationTime.Value < DateTime.UtcNow.ToUnixTimeStampSeconds())
					return Result<CollabSessionMetadata>.ProcessException("Collab Session file has expired.");

                // Only its CameraBoundary is read, as the fallback for each boundary part: the
                // centre defaults to (0, 1.75, 0), and the radius and height limits default to
                // unbounded.
                CollabSessionMetadata defaultMetadata = new CollabSessionMetadata
                {
                    CameraBoundary = new CollabCameraBoundary
                    {
                        Centre = new Vector3(0, 1.75f, 0),
                        Radius = new Vector2(Mathf.Infinity, Mathf.Infinity),
                        HeightAdjust = new Vector2(-Mathf.Infinity, Mathf.Infinity)
                    }
                };
                // Each part falls back on its own: the centre checks only CentreX and the radius
                // only RadiusX, while the height needs both min and max. If CentreX is set but
                // CentreY or CentreZ is null, the float cast throws InvalidOperationException.
                var cameraBoundary = new CollabCameraBoundary
                {
                    Centre = metadata.CameraBoundary.CentreX == null
                        ? defaultMetadata.CameraBoundary.Centre
                        : new Vector3((float)metadata.CameraBoundary.CentreX, (float)metadata.CameraBoundary.CentreY,
                            (float)metadata.CameraBoundary.CentreZ),
                    Radius = metadata.CameraBoundary.RadiusX == null
                        ? defaultMetadata.CameraBoundary.Radius
                        : new Vector2((float)metadata.CameraBoundary.RadiusX, (float)metadata.CameraBoundary.RadiusZ),
                    HeightAdjust = (metadata.CameraBoundary.MinHeightAdjust == null ||
                                    metadata.CameraBoundary.MaxHeightAdjust == null)
                        ? defaultMetadata.CameraBoundary.HeightAdjust
                        : new Vector2((float)metadata.CameraBoundary.MinHeightAdjust,
                            (float)metadata.CameraBoundary.MaxHeightAdjust)
                };

                var transformUpdate = metadata.TransformUpdate;

				// Missing bools default to false and the push force multiplier to 1, while
				// CheckPlayerBoundaries is copied as is. A missing TransformUpdate gives default
				// properties; a present one defaults its type to Full, each axis and rotation flag
				// to true, and the continuation distance to 0. The type is parsed with
				// JsonStringEnumConverter, so enum names are accepted. A missing wind entry gives
				// default wind, and a missing air velocity gives Vector3.zero.
				return Result<CollabSessionMetadata>.Success(new CollabSessionMetadata{
					CameraBoundary = cameraBoundary,
					CheckPlayerBoundaries = metadata.checkBoundaries,
                    IsDefeatableCollider = metadata.IsDefeatableCollider ?? false,
                    IsTeleportableCollider = metadata.IsTeleportableCollider ?? false,
                    IsHard = metadata.IsHard ?? false,
                    PushForceStrengthMultiplier = metadata.PushForceStrengthMultiplier ?? 1,
                    fileInfo = file,
                    DisableUndo = metadata.DisableUndo ?? false,
                    DisableAutoFacing = metadata.DisableAutoFacing ?? false,
					TransformUpdate = transformUpdate == null
						? new CollabTransformUpdateProperties()
						: new CollabTransformUpdateProperties{
							TransformUpdateType = transformUpdate.TransformUpdateType == null
								? CollabTransformUpdateType.Full
								: JsonSerializer.Deserialize<CollabTransformUpdateType>(transformUpdate.TransformUpdateType, new JsonSerializerOptions{
									Converters = {
										new JsonStringEnumConverter()
									}
								}),
							TransformUpdateMask = (byte)GetTransformUpdateMask(
								transformUpdate.HasX ?? true,
								transformUpdate.HasY ?? true,
								transformUpdate.HasZ ?? true,
								transformUpdate.HasRotation ?? true
							),
							DelayedContinuationDistance = transformUpdate.DelayedContinuationDistance == null
								? 0
								: (float)transformUpdate.DelayedContinuationDistance
                        },
						Wind = metadata.WindProperties == null
							? new CollabWindProperties()
							: new CollabWindProperties{
								LocalAirVelocity = metadata.WindProperties.LocalAirVelocity == null
									? Vector3.zero
									: new Vector3(
										(float)metadata.WindProperties.LocalAirVelocity.X,
										(float)metadata.WindProperties.LocalAirVelocity.Y,
										(float)metadata.WindProperties.LocalAirVelocity.Z
									)
							}
                });
			}

			// Reached only when the fetch itself fails; extension and expiry failures return
			// earlier with their own messages.
			return Result<CollabSessionMetadata>.PassError(error);
		}
		#endregion
    }
}
