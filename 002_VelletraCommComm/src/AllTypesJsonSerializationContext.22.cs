/*
 * Describes ErrorInfoSerializable to System.Text.Json, so the serializer can create, read and
 * write its five public fields: httpStatus, code, message, additionalData and issues. The typed
 * accessors fetch metadata through Options and cache it. Create_ErrorInfoSerializable builds the
 * object description, and only if options supplies no runtime converter for the type. The field
 * list comes from ErrorInfoSerializablePropInit, which the library calls when it first needs the
 * properties. The ErrorIssue accessor covers the element type of the issues array.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Options.GetTypeInfo is called only while the cache is null; ??= then stores the result,
        /// so later reads return the same instance. The cast assumes the returned metadata is for
        /// ErrorInfoSerializable.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable> ErrorInfoSerializable => _ErrorInfoSerializable ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable));
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable> Create_ErrorInfoSerializable(JsonSerializerOptions options)
        {
            // When options has a runtime custom converter for this type, that converter's metadata
            // is used as it is, and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable> objectInfo = new JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable>
                {
                    // Deserialization creates an empty instance with the parameterless constructor
                    // and then assigns fields through the setters. With no parameterized creator,
                    // no constructor arguments are bound from JSON.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ErrorInfoSerializablePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable>(options, objectInfo);
                // Null number handling leaves the setting from options in force for this type.
                jsonTypeInfo.NumberHandling = null;
            }
            // This is set on both paths, including a converter-supplied info, so the metadata is
            // marked as coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] ErrorInfoSerializablePropInit(JsonSerializerOptions options)
        {
            // There are five slots, one per field, filled in the order httpStatus, code, message,
            // additionalData, issues. The serializer uses this order when it writes.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];
            JsonPropertyInfoValues<global::System.Int32> info0 = new JsonPropertyInfoValues<global::System.Int32>
            {
                // IsProperty false marks a field, so the getter and setter read and assign it
                // directly. JsonPropertyName is null, so the JSON key is PropertyName, subject to
                // any naming policy in options.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).httpStatus,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).httpStatus = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "httpStatus",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetField("httpStatus", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // With Converter null, the int converter comes from options. For example, a value of
            // 404 is written as the number 404 under the key httpStatus.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).code,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).code = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "code",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetField("code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // code is a string field, created the same way. Its string converter is resolved from
            // options, because no converter is given here.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).message,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetField("message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // message is handled like code: it is a public string field, read and assigned by the
            // lambdas above.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info2);
            JsonPropertyInfoValues<string> info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).additionalData,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).additionalData = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "additionalData",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetField("additionalData", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // additionalData is a plain string field. Any structured content inside it stays one
            // JSON string, not a nested object.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);
            JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]> info4 = new JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>
            {
                // issues is an array of ErrorIssue. Each element is written with ErrorIssue
                // metadata resolved through options.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).issues,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable)obj).issues = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "issues",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ErrorInfoSerializable).GetField("issues", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // A null issues array is written as JSON null, because IgnoreCondition is null and so
            // defers to options.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue[]>(options, info4);
            // The array is handed back to the lazy initializer set up in
            // Create_ErrorInfoSerializable.
            return properties;
        }
        /// <summary>
        /// This uses the same cache-on-first-use pattern as ErrorInfoSerializable, here for the
        /// element type of the issues field.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue> ErrorIssue => _ErrorIssue ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ErrorIssue>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ErrorIssue));
    }
}
