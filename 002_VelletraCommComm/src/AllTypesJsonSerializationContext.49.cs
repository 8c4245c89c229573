/*
 * Describes, for System.Text.Json, how a set of REST request, response and content types map to
 * JSON, so the serializer can read and write them from precomputed metadata instead of discovering
 * members by reflection at run time. The class attributes fix one shared set of options and list
 * the root types the context answers for. The region below builds the member metadata for
 * CustomerSettings: it takes the active JsonSerializerOptions, describes each of its nine public
 * fields with a getter, a setter and a JSON name, and returns them in the order they are written.
 * CS8600, the warning for converting a possibly null value to a non-nullable type, is switched off
 * for the file because the accessor lambdas pass field values through without null checks.
 */
#pragma warning disable CS8600
#pragma warning disable CS9264

namespace Velletra.Comm.Comm
{
	using System;
	using System.Text.Json;
	using System.Text.Json.Serialization;
	using System.Text.Json.Serialization.Metadata;
	using global::Velletra.Comm.Comm.RestApi;
	using global::Velletra.Comm.Content;
	
	// These options apply to every listed type. PropertyNameCaseInsensitive lets a reader match
	// "SAML2CONFIG" or "Saml2Config" to the saml2Config field. IncludeFields is what lets public
	// fields, such as all of CustomerSettings' members, take part at all. The IgnoreReadOnly
	// settings leave read-only members out of written JSON. UseStringEnumConverter, together with
	// the explicit converter, writes AvatarSelectionRestSourceEnum values by name rather than by
	// number. Metadata mode means every read and write runs through converters driven by metadata
	// such as that built below.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "9.0.12.21509")]
	[global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(Converters = new global::System.Type[] { typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum>), },GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Metadata, PropertyNameCaseInsensitive = true, IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = true, IncludeFields = true, UseStringEnumConverter = true)]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Content.CoPresenceRecordJson))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.TokenResult))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.CommIdResult))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UploadObjectInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SignupRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestTokenResult))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestAdmin))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestCommon))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest[]))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RoomIdResp))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.PaginatedResponse<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ListRolesResponse))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.NilQueryString))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ExceptionData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.CollabSessionFileInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedResponse))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
	[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]
	internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
	{
		
		#region CustomerSettings
		
		// Turns each field into live metadata against the given options, so converters, naming and
		// case rules resolve under the same settings the caller serializes with. Each entry
		// follows one pattern: a JsonPropertyInfoValues<T> record naming the field, a getter and
		// setter that cast the untyped instance, then CreatePropertyInfo<T>. A CustomerSettings
		// field that has no entry here has no metadata in the returned list, so adding one needs a
		// record, a slot and a larger array.
		private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CustomerSettingsPropInit(global::System.Text.Json.JsonSerializerOptions options)
		{
			// The size must equal the number of slots filled below, because a slot left unset
			// stays null. Index order is the order fields appear in written JSON, so output starts
			// {"saml2Config":…,"systemLinks":… and ends …"features":[…]}; reading does not depend
			// on key order.
			var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];
			// First entry, for saml2Config, a nested Saml2Config object. The type argument T
			// decides which converter handles the nested value, since no converter is named in the
			// record.
			var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config>
			{
			// IsProperty false marks a field, which is why IncludeFields matters; IsPublic true
			// lets the serializer use it without JsonInclude. JsonPropertyName null means the JSON
			// key is the PropertyName text unchanged, since the options set no naming policy to
			// alter it. The AttributeProviderFactory looks the field up by reflection only when
			// attribute data is asked for, and its "!" asserts the lookup succeeds, so the string
			// must track any rename of the field.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).saml2Config,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).saml2Config = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "saml2Config",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("saml2Config", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Combines the record with the options. A JSON null for saml2Config sets the field to
			// null, while an absent key never calls the setter and leaves the field as the
			// instance already had it.
			properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config>(options, info0);
			// systemLinks holds a SystemMetadataCommon object; that type is not in the
			// JsonSerializable list, so its metadata is reached only through this field.
			var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>
			{
			// Getter and Setter receive the instance as object and cast it to CustomerSettings.
			// The serializer hands them instances of the declaring type; any other object would
			// fail the cast with InvalidCastException.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).systemLinks,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).systemLinks = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "systemLinks",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("systemLinks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 1, so systemLinks is written second, right after saml2Config.
			properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>(options, info1);
			// displaySpaceOwner is a bool. The default bool converter accepts only the JSON
			// literals true and false, so a string such as "true" or a null token makes
			// deserialization fail with JsonException.
			var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
			{
			// HasJsonInclude and IsExtensionData are false for every one of the nine fields, so
			// none of them collects unknown keys; keys in the settings JSON that match no field
			// are skipped rather than stored.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).displaySpaceOwner,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).displaySpaceOwner = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "displaySpaceOwner",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("displaySpaceOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 2. Because bool is a value type, an absent key leaves the field at whatever
			// value the new instance was created with.
			properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);
			// disableDirectLogin follows the same bool rules; with case-insensitive matching, a
			// payload key "DisableDirectLogin" fills it as well.
			var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
			{
			// IgnoreCondition null falls back to the options, which set no DefaultIgnoreCondition,
			// so the field is written even when false, as "disableDirectLogin":false.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).disableDirectLogin,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).disableDirectLogin = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "disableDirectLogin",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("disableDirectLogin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 3, the second of the two bool fields.
			properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
			// readyPlayerMeConfig holds a ReadyPlayerMeConfig object. That type is also a listed
			// root, so it can be read on its own as well as nested here.
			var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig>
			{
			// DeclaringType records CustomerSettings, the same type the attribute lookup reflects
			// over. Its binding flags include Instance but not Static, so it finds instance fields
			// only.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).readyPlayerMeConfig,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).readyPlayerMeConfig = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "readyPlayerMeConfig",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("readyPlayerMeConfig", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 4.
			properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig>(options, info4);
			// whitelabelTable holds a CustomerWhiteLabelTableInfo. It is written under the key
			// "whitelabelTable" exactly as spelled, but because matching ignores case on read, a
			// payload key "whiteLabelTable" also lands here.
			var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo>
			{
			// IsVirtual false, as for every entry here; fields cannot be virtual, so no override
			// in a derived type changes which member is accessed.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).whitelabelTable,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).whitelabelTable = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "whitelabelTable",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("whitelabelTable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 5.
			properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo>(options, info5);
			// oidcConfig holds an OidcConfig object, handled by that type's own metadata.
			var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig>
			{
			// Converter null means the converter comes from the options for OidcConfig. The only
			// converter the context registers is for AvatarSelectionRestSourceEnum, so this field
			// is handled as an ordinary object.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).oidcConfig,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).oidcConfig = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "oidcConfig",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("oidcConfig", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 6.
			properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig>(options, info6);
			// displayName is a string. A JSON null stores null, and a non-string token such as 42
			// makes deserialization fail with JsonException, because NumberHandling is not set to
			// read numbers into strings.
			var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
			{
			// NumberHandling null defers to the options, which leave it at the default, so no
			// value is quoted or unquoted to change its number form on read or write.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).displayName,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).displayName = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "displayName",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("displayName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 7.
			properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
			// features is a string array. A JSON array such as ["a","b"] becomes a new two-element
			// array, [] becomes a zero-length array, and null stores null.
			var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
			{
			// The setter replaces the whole array reference, so any array the instance held before
			// reading is dropped rather than extended with the incoming items.
			IsProperty = false,
			IsPublic = true,
			IsVirtual = false,
			DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings),
			Converter = null,
			Getter = (obj) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).features,
			Setter = (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings)obj).features = value,
			IgnoreCondition = null,
			HasJsonInclude = false,
			IsExtensionData = false,
			NumberHandling = null,
			PropertyName = "features",
			JsonPropertyName = null,
			AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings).GetField("features", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
			};
			// Slot 8, the last one; with it, every index from 0 to 8 is filled and no entry is
			// null.
			properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(options, info8);
			// The returned order is the write order described above; reading matches keys by name,
			// ignoring case.
			return properties;
		}
		#endregion
	}
}
