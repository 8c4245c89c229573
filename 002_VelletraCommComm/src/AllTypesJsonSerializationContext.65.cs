/*
 * Supplies System.Text.Json metadata for the room join-code response type and its nested room
 * data, so that serialization uses precompiled field accessors instead of reflection. A static
 * initializer builds one property descriptor for each of the response's four public fields, and
 * each descriptor has typed getter and setter lambdas. The nested room type has a lazily cached
 * accessor that asks the options for its type info. It also has a creation method that either uses
 * a runtime custom converter registered for the type or builds object metadata with a
 * parameterless creator and a property initializer that runs later.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.Comm.Comm
{
    /// <summary>
    /// this class is used by source generators so we can pre-compile all the json serialization code for the json requests
    /// that we use in the rest api calls
    /// </summary>
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the descriptors for JoinCodeResponseData in a fixed order: id, domain, expiresAt,
        /// then room. Each one targets a public field (IsProperty false). Reads and writes go
        /// through static lambdas that cast the boxed object to the response type, so reflection is
        /// used only by the attribute provider factories.
        /// </summary>
        private static JsonPropertyInfo[] JoinCodeResponseDataPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled below. Adding a field
            // to the response type means raising this count and adding a matching block; a higher
            // count without a block would leave a null entry.
            var info = new JsonPropertyInfo[4];
            // With JsonPropertyName null, the JSON name comes from PropertyName, with any naming
            // policy in the options applied. For example, the id field maps to "id" when no policy
            // is set.
            JsonPropertyInfoValues<string> values = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).id,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData).GetField("id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            info[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, values);
            // The string-typed values variable is reused for domain. A new generic instance is
            // needed only when the field type changes, as it does for expiresAt and room.
            values = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).domain,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).domain = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "domain",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData).GetField("domain", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            info[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, values);
            // expiresAt is a DateTime. Because Converter is null, the options' default DateTime
            // handling applies, which reads and writes ISO 8601 text.
            JsonPropertyInfoValues<global::System.DateTime> values1 = new JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).expiresAt,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).expiresAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "expiresAt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData).GetField("expiresAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            info[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, values1);
            // room holds the nested JoinCodeRoomData object. Its own metadata is resolved through
            // the options, separately from this descriptor.
            JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData> values2 = new JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).room,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData)obj).room = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "room",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData).GetField("room", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // Index 3 fills the last slot of the four-element array, so every entry is set before
            // the array is returned.
            info[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>(options, values2);
            return info;
        }
        /// <summary>
        /// Caches the typed info on first access, and later reads return the cached value. The cast
        /// relies on the options returning metadata typed for JoinCodeRoomData.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData> JoinCodeRoomData => _JoinCodeRoomData ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData));
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData> Create_JoinCodeRoomData(JsonSerializerOptions options)
        {
            JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData> jsonTypeInfo;
            // If the options carry a custom converter for JoinCodeRoomData, the info from that
            // converter is used and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>(options, out jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData> objectInfo = new JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>
                {
                    // Deserialization needs the parameterless constructor. An empty instance is
                    // created first, and its fields are then assigned through the property
                    // setters.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => JoinCodeRoomDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData>(options, objectInfo);
                // A null NumberHandling leaves number reading and writing to whatever the options
                // specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so the returned info records this context as its source
            // whether it came from a custom converter or from the object metadata above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
