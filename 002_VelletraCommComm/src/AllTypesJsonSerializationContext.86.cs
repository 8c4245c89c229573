/*
 * Declares the System.Text.Json serialization context that registers the REST request, response
 * and content payload types, so each listed type can be read or written through metadata prepared
 * ahead of time. The options attribute sets one group of rules for every registered type: fields
 * are included, read-only members are skipped, enums are written as strings, and name matching on
 * read ignores case. The partial class body adds a helper for RoleRest that describes each of its
 * public fields one by one, with typed getters and setters bound to the options passed in.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.Comm.Comm
{
    // These options apply to every registered type. IncludeFields makes public fields take part,
    // and the helper below describes only fields. IgnoreReadOnlyFields and
    // IgnoreReadOnlyProperties drop readonly fields and getter-only properties when writing.
    // PropertyNameCaseInsensitive lets a read match "Name" or "NAME" to a member named "name".
    // UseStringEnumConverter writes enum values by name, not number, and
    // AvatarSelectionRestSourceEnum also gets its own generic string converter. Metadata mode
    // prepares only type metadata, so reads and writes go through converters built from it. Each
    // JsonSerializable entry below becomes a root type for this context.
    [JsonSourceGenerationOptions(
        IncludeFields = true,
        GenerationMode = JsonSourceGenerationMode.Metadata,
        PropertyNameCaseInsensitive = true,
        IgnoreReadOnlyFields = true,
        IgnoreReadOnlyProperties = true,
        UseStringEnumConverter = true,
        Converters = new[] { typeof(JsonStringEnumConverter<RestApi.AvatarSelectionRestSourceEnum>) })]
        [JsonSerializable(typeof(RestApi.AvatarSelectionRestSourceEnum))]
        [JsonSerializable(typeof(RestApi.ErrorInfoSerializable))]

        [JsonSerializable(typeof(Content.CoPresenceRecordJson))]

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
            // Returns a new array of nine JsonPropertyInfo entries for RoleRest, each bound to the
            // given options, so any converter, ignore rule or number handling not set on an entry
            // comes from those options. Nothing is cached here, and each call builds a new array.
            // Every getter and setter casts its object argument straight to RoleRest, so an
            // instance of another type throws InvalidCastException when the accessor runs. To
            // rename a RoleRest field, change the lambdas, PropertyName and the GetField string
            // together, because only the lambdas are checked at build time.
            private static JsonPropertyInfo[] RoleRestPropInit(JsonSerializerOptions options)
            {
            // The order of the entries sets the order in which members are written: applications,
            // customerId, description, enabled, id, name, policies, level, tags. This is not
            // alphabetical, since level and tags come after policies. Converter, JsonPropertyName,
            // IgnoreCondition and NumberHandling are all null, so the options decide those and
            // each JSON name equals the field name. Setters assign value! as read. A JSON null
            // stores null into the string, array, dictionary and int? members, but a null for the
            // bool enabled fails in the bool converter. Example: {"NAME":"admin","level":null}
            // sets name to "admin" and level to null and leaves the other fields unchanged.
            return new JsonPropertyInfo[]
            {
                JsonMetadataServices.CreatePropertyInfo<string[]>(options, new JsonPropertyInfoValues<string[]>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).applications,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).applications = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "applications",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("applications", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).customerId,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).customerId = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "customerId",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("customerId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).description,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).description = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "description",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<bool>(options, new JsonPropertyInfoValues<bool>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).enabled,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).enabled = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "enabled",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("enabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).id,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).id = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "id",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<string>(options, new JsonPropertyInfoValues<string>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).name,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).name = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "name",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<string[]>(options, new JsonPropertyInfoValues<string[]>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).policies,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).policies = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "policies",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("policies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<int?>(options, new JsonPropertyInfoValues<int?>
                {
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).level,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).level = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "level",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("level", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
                JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, string>>(options, new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
                {
                    // tags is a string-to-string Dictionary described as an ordinary field, not
                    // extension data. It is read and written as a nested JSON object such as
                    // "tags":{"team":"ops"}, and unknown top-level members are not gathered into
                    // it. Like the other entries, its AttributeProviderFactory looks up the field
                    // by name only when called, using public, non-public and instance binding
                    // flags. If no field of that name exists, GetField returns null and no
                    // attributes are found for it.
                    IsProperty = false,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(RestApi.RestUserCommunication.RoleRest),
                    Converter = null,
                    Getter = static obj => ((RestApi.RestUserCommunication.RoleRest)obj).tags,
                    Setter = static (obj, value) => ((RestApi.RestUserCommunication.RoleRest)obj).tags = value!,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "tags",
                    JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(RestApi.RestUserCommunication.RoleRest).GetField("tags", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
                }),
            };
            }
        }
}
