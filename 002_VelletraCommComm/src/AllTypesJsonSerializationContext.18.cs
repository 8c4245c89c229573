/*
 * Sets up a compile-time System.Text.Json serializer context for the REST request, response and
 * configuration types that the communication layer exchanges. The using static directives bring
 * the nested types of the Rest*Communication classes into scope, so the attribute list can name
 * them without qualification. Each JsonSerializable attribute registers one root type. The source
 * generator writes the other half of this partial class, holding the type metadata that
 * JsonSerializer uses when it is given this context or one of its type-info properties. Closed
 * constructed types, such as the RoomMetadataRest array and PaginatedResponse of
 * UserProfileInfoRest, are registered as entries of their own. The options attribute applies to
 * every registered type, so changing one setting changes the wire format of all of them at once.
 */
using System;
using System.Text.Json.Serialization;
using Velletra.Comm.Comm.RestApi;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;
using static Velletra.Comm.Comm.RestApi.RestMetaCommunication;
using static Velletra.Comm.Comm.RestApi.RestWorkCommunication;
using static Velletra.Comm.Comm.RestApi.RestContentCommunication;
using static Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2;
using static Velletra.Comm.Comm.RestApi.RestAdminCommunication;

namespace Velletra.Comm.Comm
{
    // Metadata mode generates only contract metadata, so JsonSerializer still does the reading and
    // writing at runtime, guided by that metadata. IncludeFields makes public fields part of the
    // contract alongside properties. Case-insensitive matching lets a member named RoomId be read
    // from a JSON key spelled "roomId" or "ROOMID". Read-only fields and properties are left out
    // when writing. UseStringEnumConverter writes enums as their member names rather than as
    // integers. AvatarSelectionRestSourceEnum also gets its own explicit generic string converter.
    [JsonSourceGenerationOptions(
        IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = new Type[] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) }
    )]

    #region Handwritten

    [JsonSerializable(typeof(AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(ErrorInfoSerializable))]
    [JsonSerializable(typeof(Content.CoPresenceRecordJson))]
    [JsonSerializable(typeof(LoginRequest))]
    [JsonSerializable(typeof(ActualLoginRequest))]
    [JsonSerializable(typeof(ActualLoginRequestWork))]
    [JsonSerializable(typeof(TokenResult))]
    [JsonSerializable(typeof(CommIdResult))]
    [JsonSerializable(typeof(UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(UploadObjectInfo))]
    [JsonSerializable(typeof(ObjectInstantiationRequest))]
    [JsonSerializable(typeof(JoinCodeRequest))]
    [JsonSerializable(typeof(JoinCodeData))]
    [JsonSerializable(typeof(CreateRoomRequest))]
    [JsonSerializable(typeof(JoinConfigCreationRequest))]
    [JsonSerializable(typeof(CopyRoomRequest))]
    [JsonSerializable(typeof(TemplatizeRoomRequest))]
    [JsonSerializable(typeof(SignupRequest))]
    [JsonSerializable(typeof(JoinCodeResponseData))]
    [JsonSerializable(typeof(JoinCodeResponseData.JoinCodeRoomData))]
    [JsonSerializable(typeof(JoinConfigResponseData))]
    [JsonSerializable(typeof(JoinConfigGuestOptions))]
    [JsonSerializable(typeof(JoinConfigInstanceOptions))]
    [JsonSerializable(typeof(SsoLoginRequest))]
    [JsonSerializable(typeof(GuestLoginRequest))]
    [JsonSerializable(typeof(GuestTokenResult))]
    [JsonSerializable(typeof(GuestRegistrationRequest))]
    [JsonSerializable(typeof(GuestRegistrationTokenResult))]
    [JsonSerializable(typeof(InviteUserRequest))]
    [JsonSerializable(typeof(InviteUserRequest.Invitee))]
    [JsonSerializable(typeof(InviteMemberRequest))]
    [JsonSerializable(typeof(InviteMemberRequest.Member))]
    [JsonSerializable(typeof(CustomerSettings))]
    [JsonSerializable(typeof(ServerMetadata))]
    [JsonSerializable(typeof(Saml2Config))]
    [JsonSerializable(typeof(ReadyPlayerMeConfig))]
    [JsonSerializable(typeof(CustomerWhiteLabelTableInfo))]
    [JsonSerializable(typeof(OidcConfig))]
    [JsonSerializable(typeof(AllowedLoginMethods))]
    [JsonSerializable(typeof(Provider))]
    [JsonSerializable(typeof(ProductInfo))]
    [JsonSerializable(typeof(RoomMemberRest))]
    [JsonSerializable(typeof(RoomMetadataRest))]
    [JsonSerializable(typeof(RoomMetadataRestAdmin))]
    [JsonSerializable(typeof(RoomMetadataRestCommon))]
    [JsonSerializable(typeof(RoomMetadataRest[]))]
    [JsonSerializable(typeof(RoomIdResp))]
    [JsonSerializable(typeof(JournalCacheDataRaw))]
    [JsonSerializable(typeof(InstantLinkInfo))]
    [JsonSerializable(typeof(PaginatedResponse<UserProfileInfoRest>))]
    [JsonSerializable(typeof(UserProfileInfoRest))]
    [JsonSerializable(typeof(ListRolesResponse))]
    [JsonSerializable(typeof(UpdateMemberRolesRequest))]
    [JsonSerializable(typeof(UpdateUserMetadataRequest))]
    [JsonSerializable(typeof(PatchObjectMetadataRequest))]
    [JsonSerializable(typeof(UpdateRoomMemberMetadataRequest))]
    [JsonSerializable(typeof(RemoveUserFromRoomRequest))]
    [JsonSerializable(typeof(DeleteUserMetadataRequest))]
    [JsonSerializable(typeof(UploadObjectRequest))]
    [JsonSerializable(typeof(UploadAssetRequest))]
    [JsonSerializable(typeof(ImportObjectRequest))]
    [JsonSerializable(typeof(NilQueryString))]
    [JsonSerializable(typeof(UploadObjectCanonicalRequest))]
    [JsonSerializable(typeof(UploadObjectAssetRequest))]
    [JsonSerializable(typeof(UploadRoomThumbnailRequest))]
    [JsonSerializable(typeof(UserPasswordChangeRequest))]
    [JsonSerializable(typeof(ExceptionData))]
    [JsonSerializable(typeof(InviteGuestsToJoinCodeRequest))]
    [JsonSerializable(typeof(CollabSessionFileInfo))]
    [JsonSerializable(typeof(AdminApiKeyLoginRequest))]
    [JsonSerializable(typeof(AdminLoginRequest))]
    [JsonSerializable(typeof(UpdateRoomMetadataRequest))]
    [JsonSerializable(typeof(PasswordChangeRequest))]
    [JsonSerializable(typeof(PatchObjectMetadataRequestAdmin))]
    [JsonSerializable(typeof(RoomThumbnailAssignment))]
    [JsonSerializable(typeof(AdminActualLoginRequest))]
    [JsonSerializable(typeof(KeysetPaginatedRequest))]
    [JsonSerializable(typeof(KeysetPaginatedResponse))]
    [JsonSerializable(typeof(ObjectsListResponseKeysetPaginated))]
    [JsonSerializable(typeof(RequestAuthDeviceCode))]
    [JsonSerializable(typeof(ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(ApiKeyData))]
    [JsonSerializable(typeof(CreateApiKeyRequest))]
    [JsonSerializable(typeof(CreateApiKeyResponse))]
    [JsonSerializable(typeof(ReleaseInfo))]
    [JsonSerializable(typeof(ProductInfo))]
    [JsonSerializable(typeof(ProductsList))]
    [JsonSerializable(typeof(CreateProductRequest))]
    [JsonSerializable(typeof(UpdateProductRequest))]
    [JsonSerializable(typeof(UploadReleaseRequest))]
    [JsonSerializable(typeof(ProductType))]
    [JsonSerializable(typeof(ProductPlatform))]
    #endregion
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
    }
}
