/*
 * Supplies System.Text.Json source-generated metadata for user request types inside a partial
 * serializer context that also acts as a type-info resolver. Create_UpdateUserMetadataRequest
 * builds the object contract for UpdateUserMetadataRequest and defers its member list to
 * UpdateUserMetadataRequestPropInit. SsoLoginRequestPropInit produces the member list for
 * SsoLoginRequest. The public accessors fetch each type's info once through Options.GetTypeInfo
 * and keep it in a backing field for later calls.
 */
#pragma warning disable
#nullable disable annotations // nullable referece types should be respected

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the member metadata for SsoLoginRequest's three public string fields, in the
        /// order method, email, token. Each entry reads and writes its field through a static
        /// lambda, so getting or setting a value needs no reflection.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Source generator is aware of TimeSpanConverter.")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SsoLoginRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below, so slots 0 through 2
            // are all set before it is returned.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty false marks the member as a field, which matches the GetField lookup
                // in AttributeProviderFactory.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).method,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).method = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "method",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest).GetField("method", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance) ,
            };
            // CreatePropertyInfo merges the descriptor with the options, so converters and
            // settings registered in the options apply to this field.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).email,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).email = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest).GetField("email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance) ,
            };
            // Fills slot 1 with the email field, built the same way as slot 0.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).token,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest)obj).token = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "token",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.SsoLoginRequest).GetField("token", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance) ,
            };
            // Slot 2, the token field, is the last entry, so the array is complete when returned.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            return properties;
        }

        #nullable enable
        /// <summary>
        /// Returns the contract for UpdateUserMetadataRequest, taking a runtime converter from the
        /// options over the generated description when one exists.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Source generator is aware of TimeSpanConverter.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest> Create_UpdateUserMetadataRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this returns true, jsonTypeInfo already holds the info for the options' custom
            // converter, and the generated object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest>
                {
                    // Deserialization creates the instance with the parameterless constructor and
                    // then assigns the fields through their setters.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UpdateUserMetadataRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null) ,
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest>(options, objectInfo);
                // A null value leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both paths, so the info is marked as coming from this context even when
            // a runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        #nullable disable
        /// <summary>
        /// Describes the single field of UpdateUserMetadataRequest, a string-to-string dictionary,
        /// which is written as a JSON object and read back from one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "Source generator is aware of TimeSpanConverter.")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UpdateUserMetadataRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // There is exactly one member, so the array has length one.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest)obj).userMetadata,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest)obj).userMetadata = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "userMetadata",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest).GetField("userMetadata", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance) ,
            };
            // The property info is created against the same options as the enclosing type info, so
            // both share converters and settings.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }

        /// <summary>
        /// The first read calls Options.GetTypeInfo, casts the result to the generic type, and
        /// stores it in the backing field. Every later read returns the stored value while it is
        /// non-null.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest> UpdateUserMetadataRequest{ get => _UpdateUserMetadataRequest ?? (_UpdateUserMetadataRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UpdateUserMetadataRequest))); }
        /// <summary>
        /// Uses the same lazy pattern as the accessor above: a null backing field triggers
        /// Options.GetTypeInfo and the cast result is stored for reuse.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest> UserPasswordChangeRequest{ get => _UserPasswordChangeRequest ?? (_UserPasswordChangeRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.UserPasswordChangeRequest))); }
    }
}
#pragma warning restore
