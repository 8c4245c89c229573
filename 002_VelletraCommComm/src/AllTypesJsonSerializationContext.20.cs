/*
 * Declares a System.Text.Json source-generated serializer context for the REST request, response
 * and content types of the communication layer, so they can be serialized without runtime
 * reflection. The options attribute gives one shared configuration to every registered type, and
 * each JsonSerializable attribute adds a type whose metadata the source generator emits. The class
 * body is empty because the generator supplies the members: a Default instance and a typed
 * JsonTypeInfo property for each listed type. Callers hand this context, or one of its
 * JsonTypeInfo values, to JsonSerializer calls. A new DTO gets no generated metadata here until it
 * is given its own attribute.
 */
using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Serialization;
using System.Text.Json;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;

namespace Velletra.Comm.Comm
{
	// IncludeFields makes public fields take part in (de)serialization alongside properties.
	// Metadata mode produces type metadata rather than fast-path writers, so both reading and
	// writing go through that metadata and honour these options. For example, a public field
	// RoomId is filled from {"roomid":"x"} because name matching ignores case. The two Ignore
	// flags leave readonly fields and get-only properties out of the output. With
	// UseStringEnumConverter and the explicit converter for AvatarSelectionRestSourceEnum, enum
	// values are written as their names, not numbers.
	[JsonSourceGenerationOptions(
		IncludeFields = true,
		PropertyNameCaseInsensitive = true,  // we do this a lot so that the REST input data aren't concerned with the case they use (although our method isn't quite as timid)
		GenerationMode = JsonSourceGenerationMode.Metadata,
		IgnoreReadOnlyFields = true,
		IgnoreReadOnlyProperties = true,
		UseStringEnumConverter = true,  //All enums use string representation
		Converters = [typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>)]
	)]
	[JsonSerializable(typeof(AvatarSelectionRestSourceEnum))]
	[JsonSerializable(typeof(ErrorInfoSerializable))]
	[JsonSerializable(typeof(CoPresenceRecordJson))]

	//////// REST UserCommunication
	[JsonSerializable(typeof(RestApi.RestUserCommunication.LoginRequest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.ActualLoginRequest))]

	[JsonSerializable(typeof(RestApi.RestWorkCommunication.ActualLoginRequestWork))]

	[JsonSerializable(typeof(RestApi.TokenResult))]
	[JsonSerializable(typeof(RestApi.CommIdResult))]

	//////// REST ContentCommunication
	[JsonSerializable(typeof(RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
	[JsonSerializable(typeof(RestApi.UploadObjectInfo))]
	[JsonSerializable(typeof(RestApi.RestContentCommunication.ObjectInstantiationRequest))]

	//////// REST RoomCommunication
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

	//REST User Communication
	[JsonSerializable(typeof(RestApi.RestUserCommunication.SsoLoginRequest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.GuestLoginRequest))]

	[JsonSerializable(typeof(RestApi.RestUserCommunication.GuestTokenResult))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.GuestRegistrationRequest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.GuestRegistrationTokenResult))]

	//REST Member + Room Invites
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteUserRequest))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteMemberRequest))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteMemberRequest.Member))]

	//REST MetaCommunication
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.CustomerSettings))]

	[JsonSerializable(typeof(RestApi.RestMetaCommunication.ServerMetadata))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.Saml2Config))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.OidcConfig))]
	
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.AllowedLoginMethods))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.Provider))]

	[JsonSerializable(typeof(RestApi.RestMetaCommunication.ProductInfo))]

	//REST Room
	[JsonSerializable(typeof(RoomMemberRest))]
	[JsonSerializable(typeof(RoomMetadataRest))]
	[JsonSerializable(typeof(RoomMetadataRestAdmin))]
	[JsonSerializable(typeof(RoomMetadataRestCommon))]
	[JsonSerializable(typeof(RoomMetadataRest[]))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.RoomIdResp))]
	[JsonSerializable(typeof(RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.InstantLinkInfo))]

	//REST User

	[JsonSerializable(typeof(PaginatedResponse<UserProfileInfoRest>))]
	[JsonSerializable(typeof(UserProfileInfoRest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.ListRolesResponse))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.UpdateUserMetadataRequest))]

	//REST CONTENT
	[JsonSerializable(typeof(RestApi.RestContentCommunication.PatchObjectMetadataRequest))]

	//REST Room 
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
	[JsonSerializable(typeof(RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
	[JsonSerializable(typeof(RestApi.RestContentCommunication.UploadObjectRequest))]
	[JsonSerializable(typeof(RestApi.RestContentCommunication.UploadAssetRequest))]
	[JsonSerializable(typeof(RestApi.RestContentCommunication.ImportObjectRequest))]

	//REST Work
	[JsonSerializable(typeof(RestApi.NilQueryString))]
	[JsonSerializable(typeof(RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
	[JsonSerializable(typeof(RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]

	//////DESERIALIZE ONLY
	[JsonSerializable(typeof(RestApi.RestUserCommunication.UserPasswordChangeRequest))]
	[JsonSerializable(typeof(RestApi.RestMetaCommunication.ExceptionData))]
	[JsonSerializable(typeof(RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
	[JsonSerializable(typeof(CollabSessionFileInfo))]

	//////REstAdminCommunication (serializable as strings) - includes members and spaces
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminLoginRequest))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.PasswordChangeRequest))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
	[JsonSerializable(typeof(RestApi.RestAdminCommunication.AdminActualLoginRequest))]
	
	[JsonSerializable(typeof(KeysetPaginatedRequest))]
	[JsonSerializable(typeof(KeysetPaginatedResponse))]
	[JsonSerializable(typeof(RestContentCommunication.ObjectsListResponseKeysetPaginated))]

	[JsonSerializable(typeof(RestUserCommunication.RequestAuthDeviceCode))]
	[JsonSerializable(typeof(RestUserCommunication.ResponseAuthDeviceCode))]

	//MetaCommunication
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
	{

	}
}
