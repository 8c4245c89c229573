#pragma warning disable CS8019

namespace Velletra.Comm.Comm
{
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(IncludeFields = true, GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Metadata, PropertyNameCaseInsensitive = true, IgnoreReadOnlyFields = true, IgnoreReadOnlyProperties = true, UseStringEnumConverter = true, Converters = new[] {
        typeof(System.Text.Json.Serialization.JsonStringEnumConverter<Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum>) })]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.AvatarSelectionRestSourceEnum))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.ErrorInfoSerializable))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Content.CoPresenceRecordJson))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ActualLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.ActualLoginRequestWork))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.TokenResult))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.CommIdResult))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UpdateObjectMemberRequestJson))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.UploadObjectInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.TemplatizeRoomRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.SignupRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestTokenResult))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.GuestRegistrationTokenResult))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteUserRequest.Invitee))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteMemberRequest.Member))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerSettings))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Saml2Config))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CustomerWhiteLabelTableInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.OidcConfig))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.AllowedLoginMethods))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMemberRest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRestAdmin))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRestCommon))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RoomMetadataRest[]))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.RoomIdResp))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2.JournalCacheDataRaw))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.InstantLinkInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.PaginatedResponse<Velletra.Comm.Comm.RestApi.UserProfileInfoRest>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.UserProfileInfoRest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ListRolesResponse))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateMemberRolesRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UpdateRoomMemberMetadataRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.RemoveUserFromRoomRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.DeleteUserMetadataRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadObjectRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ImportObjectRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.NilQueryString))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.UploadRoomThumbnailRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ExceptionData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestRoomCommunication.InviteGuestsToJoinCodeRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(CollabSessionFileInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.KeysetPaginatedRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.KeysetPaginatedResponse))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectsListResponseKeysetPaginated))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ResponseAuthDeviceCode))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.CreateProductRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UpdateProductRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform))]
    [System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "9.0.12.21509")]
    internal partial class AllTypesJsonSerializationContext : System.Text.Json.Serialization.JsonSerializerContext
    {
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData> _ApiKeyData;

        /// <remarks>
        /// <para> The Json property name resolution is performed using the following algorithm:
        /// <list type="number">
        /// <item><description>Check if the current <see cref="JsonSerializerContext" /> instance has a <see cref="JsonSerializerOptions.PropertyNamingPolicy" /> configured. If that is the case, use the respective <see cref="System.Text.Json.JsonNamingPolicy.ConvertName(string)" /> method implementation to resolve the name.</description></item>
        /// <item><description>Otherwise, use the value of the <see cref="System.Text.Json.Serialization.JsonPropertyNameAttribute" /> for the given property if it has been specified.</description></item>
        /// <item><description>Otherwise, resolve to the original .NET property name.</description></item>
        /// </list>
        /// For every resolved JSON property name, the serializer then computes its associated effective JSON name and detects potential conflicts:
        /// For every serializable member, the source generator searches valid JSON names by querying, in order from highest precedence to lowest precedence, the <see cref="System.Text.Json.Serialization.JsonPropertyNameAttribute" /> value or the original member name, otherwise it uses the name produced by the applied <see cref="JsonNamingPolicy" />, if any.
        /// If the source generator detects JSON name collisions, it fails code generation with the indication of the conflicting members. If there are no collisions, the source generator emits the logic that the sets the resolved value in <see cref="JsonPropertyInfo.Name" />.</para>
        /// <para>Provides metadata about the `<see cref="global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData" />` type.</para>
        /// </remarks>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData> ApiKeyData { get { return _ApiKeyData ??= Create_ApiKeyData(Options); } }

        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData> Create_ApiKeyData(System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData> jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData>
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ApiKeyDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, binder: null, System.Array.Empty<System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
