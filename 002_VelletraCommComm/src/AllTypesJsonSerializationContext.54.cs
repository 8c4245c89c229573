/*
 * Describes three JSON-mapped types (Provider, ReadyPlayerMeConfig and ReleaseInfo) for
 * System.Text.Json through one context class. Each public accessor looks up its contract once
 * through Options.GetTypeInfo and caches it. For the first two types, a Create_ method builds the
 * object contract, and a companion PropInit method lists the public fields as JSON members. Every
 * contract built here is stamped with this context as its OriginatingResolver.
 */
using System;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext
    {
        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider> Provider
        {
            // The cast is needed because Options.GetTypeInfo returns the non-generic JsonTypeInfo.
            // The ??= keeps the first result in the backing field, so later reads skip the options
            // lookup.
            get => _Provider ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider));
        }

        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider> Create_Provider(System.Text.Json.JsonSerializerOptions options)
        {
            // If this helper reports success, its jsonTypeInfo is returned as is and the
            // field-based contract below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>(options, out var jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>
                {
                    // Deserialization first makes an empty Provider with the parameterless
                    // constructor and then fills its fields through the setters. That is why
                    // ObjectWithParameterizedConstructorCreator and
                    // ConstructorParameterMetadataInitializer stay null.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProviderPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider).GetConstructor(InstanceMemberBindingFlags, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null leaves number handling to whatever the options say, with no per-type
                // override.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even a contract from the helper is marked as coming from
            // this context.
            jsonTypeInfo.OriginatingResolver = this;

            return jsonTypeInfo;
        }

        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProviderPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of members filled in below; a third field would need
            // size 3 and another slot.
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            // IsProperty = false describes a public field rather than a property, matching the
            // GetField lookup in AttributeProviderFactory.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider),
                Converter = null,
                Getter = static obj => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider)obj).name,
                Setter = static (obj, value) => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider)obj).name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider).GetField("name", InstanceMemberBindingFlags),
            };

            // The slot index fixes member order in the array: name first, clientId second.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider),
                Converter = null,
                Getter = static obj => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider)obj).clientId,
                Setter = static (obj, value) => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider)obj).clientId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "clientId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider).GetField("clientId", InstanceMemberBindingFlags),
            };

            // Same as name, but for clientId, also a public string field.
            properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }

        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig> ReadyPlayerMeConfig
        {
            // Cached the same way as Provider: the first read resolves through Options and later
            // reads return the stored contract.
            get => _ReadyPlayerMeConfig ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig));
        }

        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig> Create_ReadyPlayerMeConfig(System.Text.Json.JsonSerializerOptions options)
        {
            // Follows the same build steps as Create_Provider: helper first, then a field-based
            // contract, then the resolver stamp.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig>(options, out var jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig>
                {
                    // Created empty, then its single enabled field is set from JSON.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReadyPlayerMeConfigPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig).GetConstructor(InstanceMemberBindingFlags, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;

            return jsonTypeInfo;
        }

        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReadyPlayerMeConfigPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            // One slot, since only the enabled field is mapped.
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // A bool member, so a missing "enabled" key leaves the field at whatever the
            // parameterless constructor set.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig),
                Converter = null,
                Getter = static obj => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig)obj).enabled,
                Setter = static (obj, value) => ((Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig)obj).enabled = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "enabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReadyPlayerMeConfig).GetField("enabled", InstanceMemberBindingFlags),
            };

            // Stores the only member contract; the returned array holds just this entry.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>Defines the source generated JSON serialization contract metadata for a given type.</summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo> ReleaseInfo
        {
            // Lazily resolved and cached like the other two accessors; its contract is obtained
            // only through Options.GetTypeInfo.
            get => _ReleaseInfo ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ReleaseInfo));
        }
    }
}
