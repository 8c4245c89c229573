#nullable disable annotations

namespace Velletra.Comm.Comm
{
    #region AOT Serialization Context (Source Gen)

    using RestApi;
    using Velletra.Comm.Content;
    using System;
    using System.CodeDom.Compiler;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    [JsonSourceGenerationOptions(IncludeFields = true, GenerationMode = JsonSourceGenerationMode.Metadata, PropertyNameCaseInsensitive = true, IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = true, UseStringEnumConverter = true, Converters = new[] { typeof(JsonStringEnumConverter<AvatarSelectionRestSourceEnum>) })]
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
    [GeneratedCode("System.Text.Json.SourceGeneration", "9.0.12.21509")]
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        private JsonTypeInfo<RestApi.RestUserCommunication.ListRolesResponse> Create_ListRolesResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestApi.RestUserCommunication.ListRolesResponse>(options, out JsonTypeInfo<RestApi.RestUserCommunication.ListRolesResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<RestApi.RestUserCommunication.ListRolesResponse> objectInfo = new JsonObjectInfoValues<RestApi.RestUserCommunication.ListRolesResponse>
                {
                    ObjectCreator = () => new RestApi.RestUserCommunication.ListRolesResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ListRolesResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.ListRolesResponse).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Array.Empty<Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] ListRolesResponsePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<RestApi.RestUserCommunication.RoleRest[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestApi.RestUserCommunication.ListRolesResponse),
                Converter = null,
                Getter = static obj => ((RestApi.RestUserCommunication.ListRolesResponse)obj).roles,
                Setter = static (obj, value) => ((RestApi.RestUserCommunication.ListRolesResponse)obj).roles = value,
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "roles",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.ListRolesResponse).GetField(nameof(RestApi.RestUserCommunication.ListRolesResponse.roles), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestApi.RestUserCommunication.ListRolesResponse),
                Converter = null,
                Getter = static obj => ((RestApi.RestUserCommunication.ListRolesResponse)obj).total,
                Setter = static (obj, value) => ((RestApi.RestUserCommunication.ListRolesResponse)obj).total = value,
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "total",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.ListRolesResponse).GetField(nameof(RestApi.RestUserCommunication.ListRolesResponse.total), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestApi.RestUserCommunication.ListRolesResponse),
                Converter = null,
                Getter = static obj => ((RestApi.RestUserCommunication.ListRolesResponse)obj).page,
                Setter = static (obj, value) => ((RestApi.RestUserCommunication.ListRolesResponse)obj).page = value,
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "page",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.ListRolesResponse).GetField(nameof(RestApi.RestUserCommunication.ListRolesResponse.page), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            var info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestApi.RestUserCommunication.ListRolesResponse),
                Converter = null,
                Getter = static obj => ((RestApi.RestUserCommunication.ListRolesResponse)obj).pages,
                Setter = static (obj, value) => ((RestApi.RestUserCommunication.ListRolesResponse)obj).pages = value,
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "pages",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.ListRolesResponse).GetField(nameof(RestApi.RestUserCommunication.ListRolesResponse.pages), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        public JsonTypeInfo<RestApi.RestUserCommunication.LoginRequest> LoginRequest => _LoginRequest ??= (JsonTypeInfo<RestApi.RestUserCommunication.LoginRequest>)Options.GetTypeInfo(typeof(RestApi.RestUserCommunication.LoginRequest));

        private JsonTypeInfo<RestApi.RestUserCommunication.LoginRequest> Create_LoginRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestApi.RestUserCommunication.LoginRequest>(options, out JsonTypeInfo<RestApi.RestUserCommunication.LoginRequest> jsonTypeInfo))
            {
                JsonObjectInfoValues<RestApi.RestUserCommunication.LoginRequest> objectInfo = new JsonObjectInfoValues<RestApi.RestUserCommunication.LoginRequest>
                {
                    ObjectCreator = () => new RestApi.RestUserCommunication.LoginRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LoginRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestApi.RestUserCommunication.LoginRequest).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Array.Empty<Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
    #endregion
}
