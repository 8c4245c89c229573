/*
 * Describes two REST room types to System.Text.Json so this context can serialize and deserialize
 * them. For JoinCodeRoomData it builds descriptors for its two string fields, id and name, whose
 * getter and setter delegates cast the boxed object and reach the field directly. For
 * JoinConfigCreationRequest a cached, typed JsonTypeInfo property resolves through Options. A
 * factory builds that type's object metadata and defers its member list to
 * JoinConfigCreationRequestPropInit. The factory first asks whether a runtime custom converter
 * applies and, if so, uses that info instead; either result is stamped with this context as its
 * resolver.
 */
#pragma warning disable CS0162 // Code path unreachable due to constant value (e.g. "false ? ..." conditionals)

#nullable disable annotations // Opt out of nullability awareness for compatibility with other null-aware code

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Fills a two-slot array in declaration order, id at index 0 and name at index 1; the
        /// array size must match the number of descriptors assigned, or a slot stays null.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] JoinCodeRoomDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty is false because id is a field, which is why the attribute lookup
                // below uses GetField. With JsonPropertyName null, the JSON key comes from the
                // member name "id", subject to any naming policy in the options.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData)obj).id,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData)obj).id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData).GetField("id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };

            // Converter is null, so CreatePropertyInfo leaves the string converter to be resolved
            // from the supplied options rather than fixed here.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Same shape as the id descriptor, for the name field; only the member accessed and
            // its name differ.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData)obj).name,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData)obj).name = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData.JoinCodeRoomData).GetField("name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }

        /// <summary>
        /// Gets JsonTypeInfo for <see cref="global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest"/>.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest> JoinConfigCreationRequest
        {
            // The ??= stores the first result in _JoinConfigCreationRequest, so later reads skip
            // Options.GetTypeInfo. The cast assumes the options resolve this type to a
            // JsonTypeInfo of exactly JoinConfigCreationRequest.
            get => _JoinConfigCreationRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest> Create_JoinConfigCreationRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this check succeeds, the jsonTypeInfo it returns is used as-is and the object
            // descriptor below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest> jsonTypeInfo))
            {
                // Instances come from the parameterless constructor, and no constructor parameters
                // are bound. The member list is built lazily by calling
                // JoinConfigCreationRequestPropInit with the captured options. SerializeHandler is
                // null, so serialization runs through the per-property metadata.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest>
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => JoinConfigCreationRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigCreationRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Default NumberHandling leaves number reading and writing to the options' own
                // setting for this type.
                jsonTypeInfo.NumberHandling = default;
            }
            // Runs on both paths, so even converter-supplied info reports this context as its
            // originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
