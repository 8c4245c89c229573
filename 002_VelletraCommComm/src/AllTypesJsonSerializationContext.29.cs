using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Velletra.Game.Content;

namespace Velletra.Comm.Comm
{
    [JsonSourceGenerationOptions(
        IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = new Type[] { typeof(JsonStringEnumConverter<global::Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum>) }
    )]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable))]
    [JsonSerializable(typeof(global::Velletra.Comm.Content.CoPresenceRecordJson))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.TokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.CommIdResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UploadObjectInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SignupRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestTokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestAdmin))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRestCommon))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RoomMetadataRest[]))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RoomIdResp))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.PaginatedResponse<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ListRolesResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.NilQueryString))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ExceptionData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
    [JsonSerializable(typeof(CollabSessionFileInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.KeysetPaginatedResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
    [JsonSerializable(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration",  "9.0.12.21509")]
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo> Create_ObjectContentInfo(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo>
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.ObjectContentInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ObjectContentInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), null),
                    SerializeHandler = null
                };
    
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
    
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
            
            JsonPropertyInfo[] ObjectContentInfoPropInit(JsonSerializerOptions options)
            {
                JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

                properties[0] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo),
                    Converter = null,
                    Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).url,
                    Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).url = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "url",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetField("url", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
                });

                properties[1] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<long>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo),
                    Converter = null,
                    Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).length,
                    Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).length = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "length",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetField("length", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
                });

                properties[2] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo),
                    Converter = null,
                    Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).md5Hash,
                    Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).md5Hash = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "md5Hash",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetField("md5Hash", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
                });

                properties[3] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo),
                    Converter = null,
                    Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).geometryCost,
                    Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).geometryCost = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "geometryCost",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetField("geometryCost", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
                });

                properties[4] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo),
                    Converter = null,
                    Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).textureCost,
                    Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectContentInfo)obj).textureCost = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "textureCost",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo).GetField("textureCost", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
                });
                return properties;
            }
        }
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest> ObjectUsageEnumRest
        {
            get => _ObjectUsageEnumRest ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest));
        }

        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest> Create_ObjectUsageEnumRest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest> jsonTypeInfo))
            {
                var jsonConverter = ExpandConverter(typeof(global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest), new JsonStringEnumConverter<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest>(), options, isForType: true);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Velletra.Comm.Comm.RestApi.ObjectUsageEnumRest>(options, jsonConverter);
    
            }
    
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.PaginatedResponse<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>> PaginatedResponseUserProfileInfoRest
        {
            get => _PaginatedResponseUserProfileInfoRest ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.PaginatedResponse<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.PaginatedResponse<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>));
        }
    }
}
