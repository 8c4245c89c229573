/*
 * Supplies System.Text.Json serialization metadata for three types: an array of
 * UserProfileInfoRest, CoPresenceRecordEntry and CoPresenceRecordJson. Each public property reads
 * its typed metadata from Options.GetTypeInfo on first access and caches it in a backing field.
 * Each Create_ method takes the options and returns metadata for its type. It uses a runtime
 * custom converter from the options when one matches, and otherwise builds the metadata from
 * delegates. In both cases it marks this context as the metadata's originating resolver.
 */
#pragma warning disable

namespace Velletra.Comm.Comm
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// The ??= fills the backing field on the first read, and later reads return the cached
        /// instance. The cast relies on Options returning the metadata for exactly this array type.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]> UserProfileInfoRestArray
        {
            get => _UserProfileInfoRestArray ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]));
        }
        
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]> Create_UserProfileInfoRestArray(JsonSerializerOptions options)
        {

            // If the options hold a custom converter for this type, that converter's metadata is
            // returned and the array metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]> jsonTypeInfo))
            {
    var valuesInfo = new JsonCollectionInfoValues<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest[]>()
    {
        // An array needs no object factory, and a null SerializeHandler means no fast-path writer
        // is supplied, so serialization goes through the converter.
        ObjectCreator = null,
        SerializeHandler = null
    };

                // Builds metadata that reads and writes a JSON array; each element is handled with
                // the metadata the options resolve for UserProfileInfoRest.
                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<global::Velletra.Comm.Comm.RestApi.UserProfileInfoRest>(options, valuesInfo);
                // A null number handling leaves number parsing and writing to whatever the options
                // specify.
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            // This is set on both branches, so custom-converter metadata and built metadata alike
            // point back to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordEntry> CoPresenceRecordEntry
        {
            get => _CoPresenceRecordEntry ??= (JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordEntry>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry));
        }
        private JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordEntry> Create_CoPresenceRecordEntry(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Content.CoPresenceRecordEntry>(options, out JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordEntry> jsonTypeInfo))
            {
    var valuesInfo = new JsonObjectInfoValues<global::Velletra.Comm.Content.CoPresenceRecordEntry>()
    {
        // Deserialization creates an empty entry with the parameterless constructor and then
        // assigns each field through its setter.
        ObjectCreator = static () => new global::Velletra.Comm.Content.CoPresenceRecordEntry(),
        ObjectWithParameterizedConstructorCreator = null,
        PropertyMetadataInitializer = _ => CoPresenceRecordEntryPropInit(options),
        ConstructorParameterMetadataInitializer = null,
        ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
        SerializeHandler = null
    };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Content.CoPresenceRecordEntry>(options, valuesInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] CoPresenceRecordEntryPropInit(JsonSerializerOptions options)
        {
            // The array length matches the two fields registered below, at indexes 0 and 1.
            var properties = new JsonPropertyInfo[2];


            var info0Values = new JsonPropertyInfoValues<global::System.DateTime>()
            {
                // IsProperty is false because timeStamp is a public field. The getter and setter
                // cast the boxed object to the entry type and then access the field directly.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Content.CoPresenceRecordEntry)obj).timeStamp,
                Setter = static (obj, value) => ((global::Velletra.Comm.Content.CoPresenceRecordEntry)obj).timeStamp = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "timeStamp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry).GetField("timeStamp", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info0Values);

            // The data field holds an EvCopresence. That value is serialized with whatever
            // metadata the options resolve for EvCopresence, not with anything defined in this
            // method.
            var info1Values = new JsonPropertyInfoValues<global::Velletra.Comm.Comm.LiveTypes.EvCopresence>()
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Content.CoPresenceRecordEntry)obj).data,
                Setter = static (obj, value) => ((global::Velletra.Comm.Content.CoPresenceRecordEntry)obj).data = value,
                IgnoreCondition = default(JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(JsonNumberHandling?),
                PropertyName = "data",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Content.CoPresenceRecordEntry).GetField("data", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };

            // Because the slots are filled in order, the JSON property order of an entry is
            // timeStamp first, then data.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence>(options, info1Values);
            return properties;
        }
        public JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordJson> CoPresenceRecordJson
        {
            // This uses the same lazy caching as the other properties, keyed on
            // CoPresenceRecordJson.
            get => _CoPresenceRecordJson ??= (JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordJson>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Content.CoPresenceRecordJson));
        }
        private JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordJson> Create_CoPresenceRecordJson(JsonSerializerOptions options)
        {
            // When a matching converter is registered in the options, the object metadata below is
            // skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Content.CoPresenceRecordJson>(options, out JsonTypeInfo<global::Velletra.Comm.Content.CoPresenceRecordJson> jsonTypeInfo))
            {
    var valuesInfo = new JsonObjectInfoValues<global::Velletra.Comm.Content.CoPresenceRecordJson>()
    {
        ObjectCreator = static () => new global::Velletra.Comm.Content.CoPresenceRecordJson(),
        ObjectWithParameterizedConstructorCreator = null,
        PropertyMetadataInitializer = _ => CoPresenceRecordJsonPropInit(options),
        ConstructorParameterMetadataInitializer = null,
        ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Content.CoPresenceRecordJson).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
        SerializeHandler = null
    };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Content.CoPresenceRecordJson>(options, valuesInfo);
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            // Whichever branch produced the metadata, it is tagged with this context before being
            // returned.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
