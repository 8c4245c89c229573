/*
 * Supplies System.Text.Json source-generated metadata for three types: the EvCopresence.VOneofCase
 * enum, MetadataEntry and UserAvatarData. Each public property resolves its JsonTypeInfo through
 * Options.GetTypeInfo on first read and keeps it in a field for later reads. The Create_ methods
 * build that metadata from scratch unless a converter supplied on the options at runtime yields
 * one first. Object types get their property lists from static initializers that capture the same
 * options. Every built JsonTypeInfo is stamped with this context as its originating resolver
 * before it is returned.
 */
namespace Velletra.Comm.Comm {
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {
        /// <summary>
        /// The ??= caches the first resolved instance, so Options.GetTypeInfo runs once per
        /// context. The cast assumes the options return metadata for exactly this type. Two threads
        /// reading at once may each resolve, and the last assignment wins.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase> VOneofCase
        {
            get => this._VOneofCase ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase));
        }
        
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase> Create_VOneofCase(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this returns true, jsonTypeInfo comes from the runtime converter and the
            // generated enum handling below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase> jsonTypeInfo))
            {
                // The enum is written and read as its member names rather than numbers.
                // JsonStringEnumConverter<T> is a converter factory, so it is passed through
                // ExpandConverter with these options before CreateValueInfo receives it.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>(options, converter);
            }
            // This runs on both branches, so metadata taken from the runtime-converter path also
            // reports this context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry> MetadataEntry
        {
            get => this._MetadataEntry ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry));
        }
        
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry> Create_MetadataEntry(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Same runtime-converter check as for the enum. Only when it fails is the object
            // contract below built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry> jsonTypeInfo))
            {
                // Deserialization creates the entry with its parameterless constructor and then
                // fills properties through their setters. With SerializeHandler null there is no
                // fast path, so writing also goes through the property metadata.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.LiveTypes.MetadataEntry(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MetadataEntryPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>(options, objectInfo);
                // A null NumberHandling means the options' setting applies to this type.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The array length of 2 must equal the number of entries filled below. Index order puts
        /// Key before Val. Adding a property means growing the array and adding another
        /// CreatePropertyInfo call.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MetadataEntryPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.LiveTypes.MetadataEntry)obj).Key,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.LiveTypes.MetadataEntry)obj).Key = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry).GetProperty("Key", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.LiveTypes.MetadataEntry)obj).Val,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.LiveTypes.MetadataEntry)obj).Val = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Val",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.MetadataEntry).GetProperty("Val", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            return properties;
        }
        /// <summary>
        /// Same lazy, cached resolution as the other properties, here for UserAvatarData.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData> UserAvatarData
        {
            get => this._UserAvatarData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.LiveTypes.UserAvatarData));
        }
        
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData> Create_UserAvatarData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for UserAvatarData takes precedence over the generated object
            // contract.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.LiveTypes.UserAvatarData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserAvatarDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.UserAvatarData).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarData>(options, objectInfo);
                // Number handling for this type also falls back to the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set after either branch so the returned info always points back to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
