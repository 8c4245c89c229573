using System.Text.Json.Serialization;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;

namespace Velletra.Comm.Comm
{
	[JsonSourceGenerationOptions(
		IncludeFields = true,
		GenerationMode = JsonSourceGenerationMode.Metadata,
		PropertyNameCaseInsensitive = true,
		IgnoreReadOnlyFields = true,
		IgnoreReadOnlyProperties = true,
		UseStringEnumConverter = true,
		Converters = new[] {
			typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>)
		}
	)]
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
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "9.0.12.21509")]
	internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
	{

		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>? _ErrorIssueArray;
		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue>? _ErrorIssue;

		/// <summary>
		/// Defines the source generated JSON serialization contract metadata for a given type.
		/// </summary>
		public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue> ErrorIssue
		{
			get => _ErrorIssue ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue));
		}

		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue> Create_ErrorIssue(global::System.Text.Json.JsonSerializerOptions options)
		{
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ErrorIssue>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue>? jsonTypeInfo))
			{
				var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorIssue>()
				{
					ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.ErrorIssue(),
					ObjectWithParameterizedConstructorCreator = null,
					PropertyMetadataInitializer = _ => ErrorIssuePropInit(options),
					ConstructorParameterMetadataInitializer = null,
					ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue>(options, objectInfo);
				jsonTypeInfo.NumberHandling = null;
			}

			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}

		private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ErrorIssuePropInit(global::System.Text.Json.JsonSerializerOptions options)
		{
			var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

			var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
			{
				IsProperty = false,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue),
				Converter = null,
				Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).code,
				Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).code = value!,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "code",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue).GetField("code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
			};

			properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

			var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
			{
				IsProperty = false,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue),
				Converter = null,
				Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).message,
				Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).message = value!,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "message",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue).GetField("message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
			};

			properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

			var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
			{
				IsProperty = false,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue),
				Converter = null,
				Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).path,
				Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorIssue)obj).path = value!,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "path",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue).GetField("path", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
			};

			properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

			return properties;
		}

		/// <summary>
		/// Defines the source generated JSON serialization contract metadata for a given type.
		/// </summary>
		public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]> ErrorIssueArray
		{
			get => _ErrorIssueArray ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue[]));
		}

		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]> Create_ErrorIssueArray(global::System.Text.Json.JsonSerializerOptions options)
		{
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>? jsonTypeInfo))
			{
				var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>()
				{
					ObjectCreator = null,
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo(options, collectionInfo);
				jsonTypeInfo.NumberHandling = null;
			}

			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}

		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>? _HoloObjectMetadata;

		/// <summary>
		/// Defines the source generated JSON serialization contract metadata for a given type.
		/// </summary>
		public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata> HoloObjectMetadata
		{
			get => _HoloObjectMetadata ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata));
		}

		private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata> Create_HoloObjectMetadata(global::System.Text.Json.JsonSerializerOptions options)
		{
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>? jsonTypeInfo))
			{
				var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>()
				{
					ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata(),
					ObjectWithParameterizedConstructorCreator = null,
					PropertyMetadataInitializer = _ => HoloObjectMetadataPropInit(options),
					ConstructorParameterMetadataInitializer = null,
					ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.HoloObjectMetadata>(options, objectInfo);
				jsonTypeInfo.NumberHandling = null;
			}

			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}
	}
}
