/*
 * Declares the System.Text.Json source-generation context that supplies serialization metadata for
 * the REST request and response types, plus a few content and error types. The class body is
 * empty: because it is partial and derives from JsonSerializerContext, the source generator writes
 * the other half. That half includes a static Default instance and one JsonTypeInfo property for
 * each type listed in a JsonSerializable attribute. Callers pass this context, or one of its
 * type-info properties, to JsonSerializer, so the options set here apply to every listed type. A
 * type that is not listed gets no generated metadata from this context. It must be added here
 * before it can be serialized through the context.
 */
using Velletra.Base;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Velletra.Comm.Comm
{
    #region ApiTypes

    // Metadata mode generates type descriptions only, with no fast-path writer code, so both
    // serialization and deserialization run through that metadata. IncludeFields makes public
    // fields count as JSON members alongside properties. PropertyNameCaseInsensitive lets incoming
    // names such as "roomId" and "RoomId" bind to the same member. The two IgnoreReadOnly flags
    // leave read-only fields and properties out when writing. UseStringEnumConverter writes enums
    // as their names instead of numbers. The avatar source enum also gets its own registered
    // JsonStringEnumConverter. Closed generic types and array types are each listed in their exact
    // form.
    [JsonSourceGenerationOptions(
        IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = [typeof(JsonStringEnumConverter<RestApi.AvatarSelectionRestSourceEnum>)]
    )]
    [JsonSerializable(typeof(RestApi.AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(ErrorInfoSerializable))]
    [JsonSerializable(typeof(Velletra.Comm.Content.CoPresenceRecordJson))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.LoginRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.ActualLoginRequest))]
    [JsonSerializable(typeof(RestApi.RestWorkCommunication.ActualLoginRequestWork))]
    [JsonSerializable(typeof(RestApi.TokenResult))]
    [JsonSerializable(typeof(RestApi.CommIdResult))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(RestApi.UploadObjectInfo))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.ObjectInstantiationRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinCodeRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinCodeData))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.CreateRoomRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.CopyRoomRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.SignupRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinCodeResponseData))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinConfigResponseData))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.SsoLoginRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.GuestLoginRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.GuestTokenResult))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.GuestRegistrationRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteUserRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteMemberRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.CustomerSettings))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ServerMetadata))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.Saml2Config))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.OidcConfig))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.AllowedLoginMethods))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.Provider))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(RestApi.RoomMemberRest))]
    [JsonSerializable(typeof(RestApi.RoomMetadataRest))]
    [JsonSerializable(typeof(RestApi.RoomMetadataRestAdmin))]
    [JsonSerializable(typeof(RestApi.RoomMetadataRestCommon))]
    [JsonSerializable(typeof(RestApi.RoomMetadataRest[]))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.RoomIdResp))]
    [JsonSerializable(typeof(RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.InstantLinkInfo))]
    [JsonSerializable(typeof(RestApi.PaginatedResponse<RestApi.UserProfileInfoRest>))]
    [JsonSerializable(typeof(RestApi.UserProfileInfoRest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.ListRolesResponse))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.UploadObjectRequest))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.UploadAssetRequest))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.ImportObjectRequest))]
    [JsonSerializable(typeof(RestApi.NilQueryString))]
    [JsonSerializable(typeof(RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
    [JsonSerializable(typeof(RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.UserPasswordChangeRequest))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ExceptionData))]
    [JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
    [JsonSerializable(typeof(CollabSessionFileInfo))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminLoginRequest))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.PasswordChangeRequest))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
    [JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [JsonSerializable(typeof(RestApi.KeysetPaginatedRequest))]
    [JsonSerializable(typeof(RestApi.KeysetPaginatedResponse))]
    [JsonSerializable(typeof(RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.RequestAuthDeviceCode))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.ApiKeyData))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.CreateApiKeyRequest))]
    [JsonSerializable(typeof(RestApi.RestUserCommunication.CreateApiKeyResponse))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ReleaseInfo))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductsList))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.CreateProductRequest))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.UpdateProductRequest))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.UploadReleaseRequest))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductType))]
    [JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductPlatform))]
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
    }

    #endregion
}
