/*
 * Supplies System.Text.Json source-generated metadata for EvCopresence and its nested V3 type, so
 * neither is described through reflection-based discovery. EvCopresencePropInit describes
 * EvCopresence's two JSON properties. The V3 accessor caches the metadata that Options resolves
 * for V3. Create_V3 builds that metadata, either from a runtime custom converter or from an object
 * description that uses a parameterless constructor and V3PropInit's property list. Each builder
 * works against the options instance passed in, so the metadata it produces belongs to that
 * configuration.
 */
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property array in a fixed order, with V3 at index 0 and VCase at index 1. The
        /// size of 2 must match the number of slots filled below.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EvCopresencePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            var info_V3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.LiveTypes.EvCopresence)obj).V3,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.LiveTypes.EvCopresence)obj).V3 = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "V3",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence).GetProperty("V3", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>(options, info_V3);
            var info_VCase = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.LiveTypes.EvCopresence)obj).VCase,
                Setter = null,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "VCase",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence).GetProperty("VCase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.VOneofCase>(options, info_VCase);

            return properties;
        }
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3> V3
        {
            // The first read asks Options for V3's metadata and stores it in _V3. Later reads
            // return the stored instance without another lookup.
            get => _V3 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3> Create_V3(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a custom converter for V3, metadata built around that
            // converter is used and the generated object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>
                {
                    // Deserialization creates V3 through its parameterless constructor and then
                    // fills its properties, because no parameterized constructor path is offered.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => V3PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.LiveTypes.EvCopresence.Types.V3>(options, objectInfo);
                // Leaves the type without its own number-handling override.
                jsonTypeInfo.NumberHandling = default;
            }
            // Set on both paths, so the metadata records this context as the resolver that
            // produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
