/*
 * Registers compile-time System.Text.Json metadata for the REST request, response and settings
 * types, so they can be serialized and deserialized without reflection-based type discovery. The
 * source generator fills in the partial context class from the JsonSerializable list and the
 * shared options. Callers hand this context, or one of its generated per-type infos, to
 * JsonSerializer. A type that is not listed has no metadata here, so serializing it through this
 * context fails at runtime instead of falling back to reflection. Each closed generic or array
 * shape needs its own entry, which is why both RoomMetadataRest and RoomMetadataRest[] appear.
 */
using System.Buffers;
using System.Text.Json;
using System.Text.Json.Serialization;
using Velletra.Comm.Comm.RestApi;

#pragma warning disable SA1402 // File may only contain a single type

namespace Velletra.Comm.Comm {
    // Metadata mode generates type info only, so each call still runs the serializer's general
    // read and write logic. The options apply to every listed type. Public fields are included.
    // Read-only fields and properties are left out, so get-only values are never written. Incoming
    // property names match regardless of case, so "TOKEN" and "token" both bind to a member named
    // Token. Enums are written and read as their names, not numbers, and
    // AvatarSelectionRestSourceEnum also gets its own generic string converter.
    [JsonSourceGenerationOptions(
        IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = new[] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) }
    )]
    [JsonSerializable(typeof(AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(ErrorInfoSerializable))]
    [JsonSerializable(typeof(global::Velletra.Comm.Content.CoPresenceRecordJson))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.TokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.CommIdResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UploadObjectInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SignupRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestTokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestAdmin))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestCommon))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest[]))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RoomIdResp))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.PaginatedResponse<UserProfileInfoRest>))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ListRolesResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.NilQueryString))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ExceptionData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
    [JsonSerializable(typeof(global::CollabSessionFileInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]

    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext {}
}


#pragma warning restore SA1402
