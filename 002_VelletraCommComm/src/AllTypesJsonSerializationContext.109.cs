using System.Text.Json.Serialization;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.LiveTypes;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Velletra.Holo;
using Velletra.Holo.HoloPreprocessOptions;
using Velletra.Holo.ImportProxy;

namespace Velletra.Comm.Comm
{
	/// <summary>
	/// Json type descriptors for the types that we use in the application description,
	/// using C# source generation.
	/// </summary>
	[JsonSourceGenerationOptions(IncludeFields = true,
		GenerationMode = JsonSourceGenerationMode.Metadata,
		PropertyNameCaseInsensitive = true,
		IgnoreReadOnlyFields = true,
		IgnoreReadOnlyProperties = true,
		UseStringEnumConverter = true,
		Converters = new [] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) })]
	[JsonSerializable(typeof(AvatarSelectionRestSourceEnum))]
	[JsonSerializable(typeof(ErrorInfoSerializable))]
	[JsonSerializable(typeof(CoPresenceRecordJson))]
	[JsonSerializable(typeof(RestUserCommunication.LoginRequest))]
	[JsonSerializable(typeof(RestUserCommunication.ActualLoginRequest))]
	[JsonSerializable(typeof(RestWorkCommunication.ActualLoginRequestWork))]
	[JsonSerializable(typeof(TokenResult))]
	[JsonSerializable(typeof(CommIdResult))]
	[JsonSerializable(typeof(RestContentCommunication.UpdateObjectMemberRequestJson))]
	[JsonSerializable(typeof(UploadObjectInfo))]
	[JsonSerializable(typeof(RestContentCommunication.ObjectInstantiationRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinCodeRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinCodeData))]
	[JsonSerializable(typeof(RestRoomCommunication.CreateRoomRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinConfigCreationRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.CopyRoomRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.TemplatizeRoomRequest))]
	[JsonSerializable(typeof(RestUserCommunication.SignupRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinCodeResponseData))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinConfigResponseData))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinConfigGuestOptions))]
	[JsonSerializable(typeof(RestRoomCommunication.JoinConfigInstanceOptions))]
	[JsonSerializable(typeof(RestUserCommunication.SsoLoginRequest))]
	[JsonSerializable(typeof(RestUserCommunication.GuestLoginRequest))]
	[JsonSerializable(typeof(RestUserCommunication.GuestTokenResult))]
	[JsonSerializable(typeof(RestUserCommunication.GuestRegistrationRequest))]
	[JsonSerializable(typeof(RestUserCommunication.GuestRegistrationTokenResult))]
	[JsonSerializable(typeof(RestRoomCommunication.InviteUserRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.InviteUserRequest.Invitee))]
	[JsonSerializable(typeof(RestRoomCommunication.InviteMemberRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.InviteMemberRequest.Member))]
	[JsonSerializable(typeof(RestMetaCommunication.CustomerSettings))]
	[JsonSerializable(typeof(RestMetaCommunication.ServerMetadata))]
	[JsonSerializable(typeof(RestMetaCommunication.Saml2Config))]
	[JsonSerializable(typeof(RestMetaCommunication.ReadyPlayerMeConfig))]
	[JsonSerializable(typeof(RestMetaCommunication.CustomerWhiteLabelTableInfo))]
	[JsonSerializable(typeof(RestMetaCommunication.OidcConfig))]
	[JsonSerializable(typeof(RestMetaCommunication.AllowedLoginMethods))]
	[JsonSerializable(typeof(RestMetaCommunication.Provider))]
	[JsonSerializable(typeof(RestMetaCommunication.ProductInfo))]
	[JsonSerializable(typeof(RoomMemberRest))]
	[JsonSerializable(typeof(RoomMetadataRest))]
	[JsonSerializable(typeof(RoomMetadataRestAdmin))]
	[JsonSerializable(typeof(RoomMetadataRestCommon))]
	[JsonSerializable(typeof(RoomMetadataRest[]))]
	[JsonSerializable(typeof(RestRoomCommunication.RoomIdResp))]
	[JsonSerializable(typeof(RestRoomDataCommunicationV2.JournalCacheDataRaw))]
	[JsonSerializable(typeof(RestUserCommunication.InstantLinkInfo))]
	[JsonSerializable(typeof(PaginatedResponse<UserProfileInfoRest>))]
	[JsonSerializable(typeof(UserProfileInfoRest))]
	[JsonSerializable(typeof(RestUserCommunication.ListRolesResponse))]
	[JsonSerializable(typeof(RestRoomCommunication.UpdateMemberRolesRequest))]
	[JsonSerializable(typeof(RestUserCommunication.UpdateUserMetadataRequest))]
	[JsonSerializable(typeof(RestContentCommunication.PatchObjectMetadataRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.RemoveUserFromRoomRequest))]
	[JsonSerializable(typeof(RestUserCommunication.DeleteUserMetadataRequest))]
	[JsonSerializable(typeof(RestContentCommunication.UploadObjectRequest))]
	[JsonSerializable(typeof(RestContentCommunication.UploadAssetRequest))]
	[JsonSerializable(typeof(RestContentCommunication.ImportObjectRequest))]
	[JsonSerializable(typeof(NilQueryString))]
	[JsonSerializable(typeof(RestWorkCommunication.UploadObjectCanonicalRequest))]
	[JsonSerializable(typeof(RestWorkCommunication.UploadObjectAssetRequest))]
	[JsonSerializable(typeof(RestRoomCommunication.UploadRoomThumbnailRequest))]
	[JsonSerializable(typeof(RestUserCommunication.UserPasswordChangeRequest))]
	[JsonSerializable(typeof(RestMetaCommunication.ExceptionData))]
	[JsonSerializable(typeof(RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
	[JsonSerializable(typeof(CollabSessionFileInfo))]
	[JsonSerializable(typeof(RestAdminCommunication.AdminApiKeyLoginRequest))]
	[JsonSerializable(typeof(RestAdminCommunication.AdminLoginRequest))]
	[JsonSerializable(typeof(RestAdminCommunication.UpdateRoomMetadataRequest))]
	[JsonSerializable(typeof(RestAdminCommunication.PasswordChangeRequest))]
	[JsonSerializable(typeof(RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
	[JsonSerializable(typeof(RestAdminCommunication.RoomThumbnailAssignment))]
	[JsonSerializable(typeof(RestAdminCommunication.AdminActualLoginRequest))]
	[JsonSerializable(typeof(KeysetPaginatedRequest))]
	[JsonSerializable(typeof(KeysetPaginatedResponse))]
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
	internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
	{}
}
