/*
 * Declares a System.Text.Json source-generated serializer context for the REST request and
 * response types, the room, user, admin, content and product payloads, and a few other records.
 * The partial class body is empty because the source generator fills it in at build time. The
 * generated code adds a Default instance and one JsonTypeInfo property per registered type.
 * Callers pass those to JsonSerializer, so the serializer reads precomputed metadata instead of
 * reflecting over types at runtime. The context is internal, so only this assembly can use it.
 */
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Comm.RestApi.OptimizedServerInstantiation;
using Velletra.Comm.Content;
using VelletraSdk.API;
using ServerReceiveRouter;
using System.Text.Json.Serialization;

namespace Velletra.Comm.Comm
{
	// Metadata mode produces type contracts without fast-path writers, so JsonSerializer still
	// runs its normal read and write loop over them. Public fields are serialized as well as
	// properties. Read-only fields and properties are left out when serializing. Property names
	// match case-insensitively on read. Enums are written by name rather than number, and one enum
	// also gets its own explicit string converter. Only the listed types, and types reachable from
	// them, have metadata here. Generic and array roots such as the paginated profile response and
	// the room metadata array must be listed as closed types. A new payload type needs its own
	// entry.
	[JsonSourceGenerationOptions(
	IncludeFields = true,
	GenerationMode = JsonSourceGenerationMode.Metadata,
	PropertyNameCaseInsensitive = true,
	IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
	UseStringEnumConverter = true,

	Converters = new[] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>)}
	)]

	[JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum))]
	[JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.ErrorInfoSerializable))]
	[JsonSerializable(typeof(CoPresenceRecordJson))]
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
	[JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.PaginatedResponse<Velletra.Comm.Comm.RestApi.UserProfileInfoRest>))]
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

    	[JsonSerializable(typeof(RestUserCommunication.RequestAuthDeviceCode))]
	[JsonSerializable(typeof(RestUserCommunication.ResponseAuthDeviceCode))]

	[JsonSerializable(typeof(RestUserCommunication.ApiKeyData))]
	[JsonSerializable(typeof(RestUserCommunication.CreateApiKeyRequest))]
	[JsonSerializable(typeof(RestUserCommunication.CreateApiKeyResponse))]

        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
        [JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]




    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext { }
}
