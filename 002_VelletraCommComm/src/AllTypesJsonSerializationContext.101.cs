/*
 * Declares a System.Text.Json source-generated serializer context for the program's REST payloads.
 * These include login, room, content, admin, metadata and product requests and responses, plus
 * their nested and enum types. At compile time the generator fills in the other half of this
 * partial class with a JsonTypeInfo for each listed type. Serialize and deserialize calls that are
 * given this context, or one of its typed properties, read that metadata and do not fall back to
 * runtime reflection. The options below apply to every listed type, so changing one changes JSON
 * handling for every endpoint that uses this context.
 */
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using System.Text.Json;
using System.Text.Json.Serialization;






namespace Velletra.Comm.Comm
{
    // Only the listed types, and the types the generator reaches through their members, get
    // metadata here. A new payload type must be added as its own entry, or calls made through this
    // context have no metadata for it. Each closed generic, such as
    // PaginatedResponse<UserProfileInfoRest>, and each array form, such as RoomMetadataRest[], is
    // a separate entry. With IncludeFields, public fields are serialized as well as properties.
    // With PropertyNameCaseInsensitive, a JSON key like "roomId" still binds to a member named
    // RoomId when reading. Read-only fields and properties are left out when writing.
    // UseStringEnumConverter writes every enum by member name rather than by number.
    // AvatarSelectionRestSourceEnum also gets its own JsonStringEnumConverter<T> registered.
    // Metadata mode generates type descriptions only, not fast-path writers.
    [JsonSerializable(typeof(Comm.RestApi.AvatarSelectionRestSourceEnum))]
[JsonSerializable(typeof(Comm.RestApi.ErrorInfoSerializable))]
[JsonSerializable(typeof(Content.CoPresenceRecordJson))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.LoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
[JsonSerializable(typeof(Comm.RestApi.TokenResult))]
[JsonSerializable(typeof(Comm.RestApi.CommIdResult))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
[JsonSerializable(typeof(Comm.RestApi.UploadObjectInfo))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinCodeData))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.SignupRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.GuestTokenResult))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.CustomerSettings))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.ServerMetadata))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.Saml2Config))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.OidcConfig))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.Provider))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.ProductInfo))]
[JsonSerializable(typeof(Comm.RestApi.RoomMemberRest))]
[JsonSerializable(typeof(Comm.RestApi.RoomMetadataRest))]
[JsonSerializable(typeof(Comm.RestApi.RoomMetadataRestAdmin))]
[JsonSerializable(typeof(Comm.RestApi.RoomMetadataRestCommon))]
[JsonSerializable(typeof(Comm.RestApi.RoomMetadataRest[]))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.RoomIdResp))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
[JsonSerializable(typeof(Comm.RestApi.PaginatedResponse<Comm.RestApi.UserProfileInfoRest>))]
[JsonSerializable(typeof(Comm.RestApi.UserProfileInfoRest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.ListRolesResponse))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
[JsonSerializable(typeof(Comm.RestApi.NilQueryString))]
[JsonSerializable(typeof(Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestMetaCommunication.ExceptionData))]
[JsonSerializable(typeof(Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
[JsonSerializable(typeof(CollabSessionFileInfo))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
[JsonSerializable(typeof(Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [JsonSerializable(typeof(Comm.RestApi.KeysetPaginatedRequest))]
    [JsonSerializable(typeof(Comm.RestApi.KeysetPaginatedResponse))]
    [JsonSerializable(typeof(RestContentCommunication.ObjectsListResponseKeysetPaginated))]
     
    [JsonSerializable(typeof(RestUserCommunication.RequestAuthDeviceCode))]
    [JsonSerializable(typeof(RestUserCommunication.ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(RestUserCommunication.ApiKeyData))]
    [JsonSerializable(typeof(RestUserCommunication.CreateApiKeyRequest))]
    [JsonSerializable(typeof(RestUserCommunication.CreateApiKeyResponse))]
    [JsonSerializable(typeof(RestMetaCommunication.ReleaseInfo))]
    [JsonSerializable(typeof(RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(RestMetaCommunication.ProductsList))]
    [JsonSerializable(typeof(RestMetaCommunication.CreateProductRequest))]
    [JsonSerializable(typeof(RestMetaCommunication.UpdateProductRequest))]
    [JsonSerializable(typeof(RestMetaCommunication.UploadReleaseRequest))]
    [JsonSerializable(typeof(RestMetaCommunication.ProductType))]
    [JsonSerializable(typeof(RestMetaCommunication.ProductPlatform))]
    [JsonSourceGenerationOptions(
    IncludeFields = true, 
    GenerationMode = JsonSourceGenerationMode.Metadata, 
    PropertyNameCaseInsensitive = true,
    IgnoreReadOnlyFields = true,
    IgnoreReadOnlyProperties = true,
    UseStringEnumConverter = true,
    Converters = new[]
    {
      typeof(JsonStringEnumConverter<Comm.RestApi.AvatarSelectionRestSourceEnum>)
    })]
    
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
    }
}
