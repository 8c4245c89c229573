/*
 * Builds System.Text.Json serialization metadata by hand for two REST API types, so their members
 * are read and written through typed delegates rather than discovered by reflection.
 * TokenResultPropInit describes the public fields token and domain of TokenResult. The
 * UploadObjectInfo property fetches type info from Options on first use and caches it in a field.
 * Create_UploadObjectInfo builds that type info, using a converter registered in the options when
 * there is one and object metadata otherwise; on either path it marks this context as the resolver
 * the info came from.
 */
namespace Velletra.Comm.Comm
{
    using global::Velletra.Comm.Comm;
    using global::Velletra.Comm.Comm.RestApi;
    using global::System;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Array slots are fixed: index 0 holds token and index 1 holds domain, so the array length
        /// must match the number of entries filled.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] TokenResultPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            // IsProperty is false because token is a field, so the getter and setter cast the
            // object and access the field directly. With JsonPropertyName null, the JSON name
            // comes from "token" after any naming policy set in the options.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.TokenResult),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.TokenResult)obj).token,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.TokenResult)obj).token = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "token",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.TokenResult).GetField("token", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
            };
            // A null Converter means the string converter is taken from the options when this
            // property info is created.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // domain follows the same pattern; the null IgnoreCondition and NumberHandling leave
            // those settings to the options' defaults.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.TokenResult),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.TokenResult)obj).domain,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.TokenResult)obj).domain = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "domain",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.TokenResult).GetField("domain", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            return properties;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo> UploadObjectInfo => this._UploadObjectInfo ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo>)this.Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.UploadObjectInfo));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo> Create_UploadObjectInfo(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options supply a custom converter for UploadObjectInfo, jsonTypeInfo is built
            // around that converter and the object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo>
                {
                    // No parameterized constructor creator is given, so deserialization constructs
                    // an empty instance and then sets its members one by one.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.UploadObjectInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UploadObjectInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.UploadObjectInfo).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfo>(options, objectInfo);
                // A null NumberHandling means the options' number handling applies.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both the converter path and the object-metadata path, so every returned info
            // names this context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
