/*
 * Supplies System.Text.Json with ready-made metadata for the REST metadata types, so their public
 * fields are read and written through direct accessor lambdas. ServerMetadataPropInit lists the
 * five JSON members of a ServerMetadata object. Create_SystemMetadataCommon builds the object
 * contract for SystemMetadataCommon and defers member creation to a callback that runs when the
 * serializer first needs it. The public SystemMetadataCommon accessor caches the contract that the
 * context's options resolve for that type, so later lookups reuse one instance.
 */
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds a new array on each call, and array order is the order in which the members are
        /// registered with the contract. Three entries read fields declared on ServerMetadata and
        /// two read fields declared on SystemMetadataCommon.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ServerMetadataPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. Adding a sixth field
            // without raising it throws IndexOutOfRangeException at that assignment.
            System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // IsProperty false with IsPublic true describes a public instance field. The static
            // getter and setter cast the boxed object and touch the field directly, without
            // capturing state. Converter and JsonPropertyName are null, so the string converter
            // comes from the options, and the JSON name is PropertyName after any naming policy in
            // those options.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).uniqueVersionKey,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).uniqueVersionKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "uniqueVersionKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata).GetField("uniqueVersionKey", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // The resulting property info is bound to these options, so it belongs only to the
            // contract built with the same options instance.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).region,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).region = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "region",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata).GetField("region", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // The region field is registered like uniqueVersionKey, with default string handling
            // and its field name as the JSON key.
            properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // A string[] member is handled by the array converter from the options, element by
            // element. With default handling, a JSON null becomes a null array, not an empty one.
            var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).defaultRoomTemplates,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata)obj).defaultRoomTemplates = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "defaultRoomTemplates",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ServerMetadata).GetField("defaultRoomTemplates", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // This index holds the array member; the last two slots come from a different
            // declaring type.
            properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(options, info2);

            // DeclaringType and the cast both name SystemMetadataCommon, although this list
            // belongs to ServerMetadata. The getter and setter work only when the object being
            // processed is a SystemMetadataCommon, so these fields come from that type.
            var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon)obj).tutorialRoomId,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon)obj).tutorialRoomId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "tutorialRoomId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon).GetField("tutorialRoomId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // The reflection lookup in AttributeProviderFactory runs only when attribute data for
            // the field is requested. It searches public and non-public instance fields by name.
            properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            var info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon)obj).userMessage,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon)obj).userMessage = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "userMessage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon).GetField("userMessage", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // The fifth slot fills the array completely, so no entry is left null when it is
            // returned.
            properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // Callers receive the fields of both declaring types as one member list.
            return properties;
        }

        /// <summary>
        /// Exposes the contract for SystemMetadataCommon by asking the options, not by calling
        /// Create_SystemMetadataCommon directly. This way a resolver configured on the options is
        /// respected.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon> SystemMetadataCommon
        {
            // The first read resolves through Options, casts to the generic form and stores the
            // result in _SystemMetadataCommon. Later reads return the stored value while it is
            // non-null.
            get => _SystemMetadataCommon ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>)Options.GetTypeInfo(typeof(Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon));
        }

        /// <summary>
        /// Factory for the SystemMetadataCommon contract; member creation is left to a callback.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon> Create_SystemMetadataCommon(System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter registered for SystemMetadataCommon, the type info
            // built around that converter is used. In that case the field-based contract below is
            // never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon> jsonTypeInfo))
            {
                // Deserialization creates an empty object with the parameterless constructor and
                // then assigns fields, because no parameterized creator is given. Members are
                // produced lazily by SystemMetadataCommonPropInit with the same options.
                // SerializeHandler is null, so writing goes through this metadata, not a fast-path
                // writer.
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SystemMetadataCommonPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, System.Array.Empty<System.Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.SystemMetadataCommon>(options, objectInfo);
                // Null means the type adds no number handling of its own, and whatever the options
                // specify applies.
                jsonTypeInfo.NumberHandling = null;
            }
            // Runs in both branches, so the returned contract is always tagged with this context
            // as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
