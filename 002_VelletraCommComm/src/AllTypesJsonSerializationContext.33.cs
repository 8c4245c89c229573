/*
 * Builds System.Text.Json metadata for two admin login request types so they can be serialized
 * without runtime reflection over their members. Each Create_ method first lets a runtime custom
 * converter in the options claim the type. Otherwise it describes the type as an object made by
 * its parameterless constructor, whose members are supplied later by a property initializer that
 * captures the same options. Both paths then mark this context as the originating resolver. The
 * AdminLoginRequest property asks Options for its metadata once and caches the result in a backing
 * field.
 */
#pragma warning disable CS0618, CS0612, CS8644, CS8632

namespace Velletra.Comm.Comm
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Velletra.Comm.Comm.RestApi;
    using global::Velletra.Comm.Comm.RestApi.CommonTypes;
    using global::Velletra.Comm.Content;
    using RestRoomCommunication = global::Velletra.Comm.Comm.RestApi.RestRoomCommunication;
    using RestRoomDataCommunicationV2 = global::Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2;
    using RestUserCommunication = global::Velletra.Comm.Comm.RestApi.RestUserCommunication;
    using RestWorkCommunication = global::Velletra.Comm.Comm.RestApi.RestWorkCommunication;

    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns metadata for AdminApiKeyLoginRequest. When options hold a runtime custom
        /// converter for the type, the converter's metadata is used. Otherwise object metadata is
        /// built from the three field descriptions in AdminApiKeyLoginRequestPropInit.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest> Create_AdminApiKeyLoginRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A successful lookup skips the whole object description below, so a custom converter
            // fully replaces the field-by-field handling.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest>(options, new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest>
                {
                    // With no parameterized creator set, deserialization always builds an empty
                    // instance this way and then assigns fields through their setters.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdminApiKeyLoginRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                });

                // Leaving this null lets the number handling configured in options apply to the
                // type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set after the branch, so metadata that came from a custom converter also
            // reports this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the three public fields in array order, and the serializer keeps that order
        /// because no member sets an explicit order. With IsProperty false on every entry, each
        /// describes a field, not a property.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AdminApiKeyLoginRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // Because JsonPropertyName is null, the JSON name derives from PropertyName
            // "accessKey", after any naming policy in options is applied.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).accessKey,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).accessKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "accessKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest).GetField("accessKey", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!
            });

            // This entry has the same shape as accessKey, bound to the accessToken string field
            // under the name "accessToken".
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).accessToken,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).accessToken = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "accessToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest).GetField("accessToken", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!
            });

            // The nullable int lets JSON null round-trip as null. A JSON number such as 3600 is
            // stored as 3600, and no entry-level ignore condition or number handling overrides
            // options.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).tokenTtl,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest)obj).tokenTtl = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "tokenTtl",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminApiKeyLoginRequest).GetField("tokenTtl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!
            });

            // The array is returned whole, since the metadata initializer expects every member
            // described in a single call.
            return properties;
        }

        /// <summary>
        /// The ??= caches the cast result, so Options.GetTypeInfo runs only while the backing field
        /// is still null. The cast throws if Options returns metadata for a different generic type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest> AdminLoginRequest
        {
            get => _AdminLoginRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest));
        }

        /// <summary>
        /// This follows the same steps as Create_AdminApiKeyLoginRequest, but the field list comes
        /// from AdminLoginRequestPropInit.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest> Create_AdminLoginRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest>(options, new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest>
                {
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdminLoginRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                });

                // The options' number handling applies here, as it does for the API-key request.
                jsonTypeInfo.NumberHandling = null;
            }

            // Stamping both branches keeps the reported resolver consistent whether or not a
            // custom converter supplied the metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
