/*
 * Declares a compile-time System.Text.Json serializer context that holds generated metadata for
 * the request, response and settings types exchanged over the REST API. Some of the registered
 * types are nested classes, one is a generic paginated instantiation and one is an array of room
 * metadata. Callers pass this context, or one of its generated type-info members, to
 * JsonSerializer so that each listed type is read and written from that metadata instead of
 * runtime reflection. The JSON source generator writes the other half of this partial class from
 * the attributes on it. A type left off the list gets no root entry in the context, so a new REST
 * payload type needs its own attribute here before it can be passed to the serializer directly.
 */
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Velletra.Comm.Comm.RestApi.RestAdminCommunication;
using static Velletra.Comm.Comm.RestApi.RestContentCommunication;
using static Velletra.Comm.Comm.RestApi.RestMetaCommunication;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;
using static Velletra.Comm.Comm.RestApi.RestWorkCommunication;

namespace Velletra.Comm.Comm
{
    // Metadata generation mode produces type information only, with no fast-path writer code, so
    // these options are applied whenever the serializer walks that metadata. Public fields are
    // serialized as well as properties, which lets plain field-based payload classes round-trip.
    // Read-only fields and getter-only properties are left out when writing. Member names are
    // matched regardless of case when reading, so a key written in all lowercase still binds to a
    // member whose name is in mixed case. UseStringEnumConverter reads and writes every enum by
    // name rather than by number, and the converter list adds an explicit string converter for
    // AvatarSelectionRestSourceEnum.
    [JsonSourceGenerationOptions(IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        //allow enums as strings:
        Converters = new[] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) })]

    //fundamental classes serialized, and their context used:
    [JsonSerializable(typeof(AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(ErrorInfoSerializable))]
    [JsonSerializable(typeof(CoPresenceRecordJson))]
    [JsonSerializable(typeof(LoginRequest))]
    [JsonSerializable(typeof(ActualLoginRequest))]
    [JsonSerializable(typeof(ActualLoginRequestWork))]
    [JsonSerializable(typeof(TokenResult))]
    [JsonSerializable(typeof(CommIdResult))]
    [JsonSerializable(typeof(UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(UploadObjectInfo))]
    [JsonSerializable(typeof(RestContentCommunication.ObjectInstantiationRequest))]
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
    [JsonSerializable(typeof(RestRoomDataCommunicationV2.JournalCacheDataRaw))]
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

    // Base collection:
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext { }
}
