/*
 * Supplies System.Text.Json serialization contracts for two room request types, built from
 * explicit delegates instead of runtime reflection over members. CopyRoomRequestPropInit returns
 * the five field descriptors for CopyRoomRequest. The CreateRoomRequest property caches whatever
 * type info the options resolve for that type. Create_CreateRoomRequest builds that type's object
 * contract and hands property discovery to CreateRoomRequestPropInit as a lazy callback. The built
 * contract records this context as its originating resolver on both of its paths.
 */
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the member list for CopyRoomRequest; the array slot order is the order the
        /// serializer walks the members, so output runs name, description, roomAccess,
        /// unfilteredCopy, upUntilTime.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CopyRoomRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of slots filled below; a sixth member needs both a
            // larger array and a new slot.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Each descriptor pairs a typed getter and setter with metadata, so reads and writes
            // go through casts rather than reflection.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The members are plain public instance fields, not properties, and the lookup
                // below therefore uses GetField.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).name,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetField("name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };

            // CreatePropertyInfo binds the descriptor to these options, so the resulting entry
            // belongs to this one options instance.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).description,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).description = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetField("description", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).roomAccess,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).roomAccess = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "roomAccess",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetField("roomAccess", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // unfilteredCopy is a non-nullable bool, so it is always written, and a missing JSON
            // value leaves the field at its default false.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).unfilteredCopy,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).unfilteredCopy = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "unfilteredCopy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetField("unfilteredCopy", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            // upUntilTime is a nullable DateTime, so JSON null round-trips as null rather than
            // DateTime.MinValue.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).upUntilTime,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)obj).upUntilTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "upUntilTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetField("upUntilTime", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime?>(options, info4);

            // Returns the filled array; every slot from 0 to 4 has been assigned at this point.
            return properties;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest> CreateRoomRequest
        {
            // Resolves once through Options.GetTypeInfo and then reuses the cached result. The
            // cast fails if the options resolve CreateRoomRequest to metadata of another generic
            // type.
            get => _CreateRoomRequest ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest));
        }

        /// <summary>
        /// Produces the contract for CreateRoomRequest under the given options. The
        /// custom-converter path and the object-metadata path both end with the same
        /// originating-resolver assignment.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest> Create_CreateRoomRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper reports a converter for this type, it supplies jsonTypeInfo and the
            // object metadata below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest>
                {
                    // Deserialization creates instances through the parameterless constructor and
                    // then assigns members one by one.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => CreateRoomRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CreateRoomRequest).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, System.Type.EmptyTypes, null),
                    SerializeHandler = null
                };

                // Combines the creator and the lazy property callback into the type's contract for
                // these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Clears type-level number handling, so numbers follow the options' settings and
                // any per-member settings.
                jsonTypeInfo.NumberHandling = default;
            }

            // Assigned on both paths so the returned contract identifies this context as its
            // source.
            jsonTypeInfo.OriginatingResolver = this;
            // After this, callers such as the cached CreateRoomRequest property reuse the returned
            // instance.
            return jsonTypeInfo;
        }
    }
}
