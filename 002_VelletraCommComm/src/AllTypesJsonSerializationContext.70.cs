/*
 * Declares a System.Text.Json source-generation context that compile-time metadata is generated
 * for, covering the REST request, response and configuration types listed in its attributes,
 * including the admin ones. Callers can pass this context, or one of its generated type-info
 * properties, to JsonSerializer instead of relying on runtime reflection. The shared options below
 * apply to every registered type, so changing one alters the wire format of all of them. Public
 * fields are read and written as well as properties, and incoming property names match regardless
 * of case.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2;
using Velletra.Comm.Comm.RestApi.RestUserCommunication;
using Velletra.Comm.Comm.RestApi.RestWorkCommunication;
using Velletra.Comm.Comm.RestApi.RestContentCommunication;
using Velletra.Comm.Comm.RestApi.RestMetaCommunication;
using Velletra.Comm.Comm.RestApi.RestAdminCommunication;

namespace Velletra.Comm.Comm
{
    // Each attribute makes the generator emit a JsonTypeInfo for that exact type, so a generic
    // such as PaginatedResponse<UserProfileInfoRest> must be listed in its closed form, and an
    // array type gets its own entry. Because the mode is Metadata, only type metadata is generated
    // and the serializer does the reading and writing. UseStringEnumConverter writes enum values
    // by name, not by number. AvatarSelectionRestSourceEnum also gets its own generic string
    // converter in Converters. Read-only fields and properties are skipped when serializing.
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
    // Admin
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
    [SuppressMessage("Text.Json.Source Generation", "CavGen001:Missing Converter",
        Justification =
            "These types would only need to be converted if they'd otherwise be sent in a JSON message.  Casting them to string is what we do.")]
    [JsonSourceGenerationOptions(IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = new Type[] { typeof(System.Text.Json.Serialization.JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) })]
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
    }
}
