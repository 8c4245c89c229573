/*
 * Declares a System.Text.Json source-generated serializer context for the communication layer's
 * JSON types: login, token and signup payloads, room, join-code and invite requests, user and
 * object metadata, pagination wrappers, and product and release descriptions. At compile time the
 * attributes drive the generator, which writes the other half of this partial class with type
 * metadata for every listed type and the types they reference. Calling code passes this context,
 * or one of its generated type-info properties, to JsonSerializer, so no runtime reflection is
 * needed. A type that is neither listed nor reachable from a listed type has no metadata here, and
 * serializing it through this context fails at runtime.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Content;
using Velletra.Multiplayer.TransactionHandling;
using System.Text.Json.Serialization;

using System;
using System.Buffers;
using System.Buffers.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Base.Knownvars;
using Velletra.Base.RestApi;
using Velletra.Base.RTCHandling;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Velletra.Comm.Content.Events;
using Velletra.Comm.RTCMessages;
using Velletra.Multiplayer.Transforms.V4.IO;
using Velletra.Multiplayer.TransactionHandling;
using Velletra.RtcCommon;
using static Velletra.Comm.Comm.LiveTypes.LiveUpdateRV.Types.ReplaceMemberV2;
using static Velletra.Comm.Comm.LiveTypes.LiveUpdateDV.Types.ModifyMemberV2;
using static Velletra.Comm.Comm.LiveTypes.LiveLiveRtcV.Types.LiveRTCMessage;
using static Velletra.Multiplayer.TransactionHandling.MultiplayerCommunicator;
using static Velletra.Comm.Comm.RtcMessages.MediaProto.Types.VoiceDataProto;
using static Velletra.Comm.Comm.LiveTypes.LiveRoomJournalV5.Types.UpdateRelevantPartDataV5.Types.EntryCutV5.Types.TimedUpdateV5;
using Velletra.Comm.RTCMessages;
using Velletra.Comm.Comm;
using Velletra.Comm.RTCMessages;
using static Velletra.Comm.RTCMessages.MediaDataObjectSerialization;
using System.Net.Http;
using System.Text.Json;
using Velletra.Comm.Comm.RestApi;
using Velletra.Base.RestApi;
using Velletra.Comm.Comm;
using System.Text.Json.Serialization;
using Velletra.Base.Knownvars;
using Velletra.Comm.Comm.RestApi.Subtypes;
using Velletra.Comm.Content.Synchronization;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Velletra.Comm.Content.Sessions.Coping;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Comm;
using Google.Protobuf.Collections;

namespace Velletra.Comm.Comm
{
    // Metadata mode makes the generator emit only contract metadata, so reads and writes still run
    // through the serializer's converters. Property matching on read ignores case, so "roomId" and
    // "RoomID" bind to the same member. On write, read-only properties and readonly fields are
    // skipped, while IncludeFields adds public fields to the contract. Enums are written as their
    // names, and AvatarSelectionRestSourceEnum also gets its own generic string converter. A
    // closed generic such as PaginatedResponse<UserProfileInfoRest>, or an array such as
    // RoomMetadataRest[], must be listed in exactly the form used as a root. A new DTO needs its
    // own attribute line here.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata, PropertyNameCaseInsensitive = true, IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = true, IncludeFields = true, UseStringEnumConverter = true, Converters = new System.Type[] { typeof(JsonStringEnumConverter<Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum>) })]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.ErrorInfoSerializable))]
    [JsonSerializable(typeof(Velletra.Comm.Content.CoPresenceRecordJson))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.TokenResult))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.CommIdResult))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.UploadObjectInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.SignupRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestTokenResult))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMemberRest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRestAdmin))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRestCommon))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRest[]))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.RoomIdResp))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.PaginatedResponse<UserProfileInfoRest>))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.UserProfileInfoRest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ListRolesResponse))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.NilQueryString))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ExceptionData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
    [JsonSerializable(typeof(CollabSessionFileInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.KeysetPaginatedRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.KeysetPaginatedResponse))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
    [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
    }
}
