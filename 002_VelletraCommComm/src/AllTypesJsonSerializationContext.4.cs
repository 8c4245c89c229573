/*
 * Supplies System.Text.Json metadata for Float3 through a serializer context, so Float3 can be
 * read and written without reflection-driven type discovery. Create_Float3 builds that metadata
 * for a given options instance, and the Float3 property exposes the result.
 */
namespace Velletra.Comm.Comm {
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Base.Math.Float3> Float3 { get; }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Base.Math.Float3> Create_Float3(global::System.Text.Json.JsonSerializerOptions options) {
            // A converter for Float3 registered in the options takes precedence, so object
            // metadata is built only when none exists.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Base.Math.Float3>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Base.Math.Float3> jsonTypeInfo)) {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Base.Math.Float3> {
                    // Deserialization starts from the parameterless constructor, and properties
                    // are filled afterwards from metadata that Float3PropInit supplies lazily for
                    // these options.
                    ObjectCreator = static () => new global::Velletra.Base.Math.Float3(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => Float3PropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float3).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Base.Math.Float3>(options, objectInfo);
                // Null leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, so either result reports this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
