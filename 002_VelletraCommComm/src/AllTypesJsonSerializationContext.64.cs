/*
 * Builds System.Text.Json metadata for JoinCodeRequest and JoinCodeResponseData inside a
 * serializer context, so the serializer gets each type's creator and members from descriptors
 * instead of discovering them by reflection. Each Create_ method first asks
 * TryGetTypeInfoForRuntimeCustomConverter whether the options already carry a converter for the
 * type. Only when none exists does it describe the object with a parameterless creator and a
 * property initializer that runs lazily. JoinCodeRequestPropInit supplies four field descriptors
 * with typed getters and setters. Both Create_ methods mark their result with this context as its
 * resolver, and the JoinCodeResponseData property caches what the options resolve for that type.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE0079, IDE0160, IDE1006, RS0016, RS0041, SYSLIB1222, SYSLIB1228

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// The options argument is captured by the initializer lambda below, so the property
        /// metadata is built against the same options that requested this type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest> Create_JoinCodeRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a converter for JoinCodeRequest is registered in the options at runtime, its
            // type info is used and the whole object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest>
                {
                    // Deserialization creates an empty instance through the public parameterless
                    // constructor and then assigns fields one by one, which is why both
                    // constructor-parameter hooks are null.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => JoinCodeRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest>(options, objectInfo);
                // Null leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so even converter-backed type info reports this context
            // as its originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds one descriptor per serialized field and fills slots 0 to 3 in the order roomId,
        /// expiresAt, requireRegistration, roles. The array length must change whenever a
        /// descriptor is added or removed.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] JoinCodeRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                // IsProperty is false because these members are fields, which matches the GetField
                // lookup in AttributeProviderFactory.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).roomId,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).roomId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "roomId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest).GetField("roomId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Converter null makes the options supply the converter for DateTime?, so a JSON null
            // leaves expiresAt without a value.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).expiresAt,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).expiresAt = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "expiresAt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest).GetField("expiresAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // If the key is missing from the input, requireRegistration keeps its default from the
            // freshly created instance, which is null for bool?.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.Boolean>>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).requireRegistration,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).requireRegistration = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "requireRegistration",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest).GetField("requireRegistration", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // String arrays use the converter from the options, and a JSON null gives a null roles
            // array, not an empty one.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).roles,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest)obj).roles = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "roles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeRequest).GetField("roles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // The last slot is filled here, so every entry of the four-element array is set before
            // it is returned.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            return properties;
        }

        /// <summary>
        /// The ??= operator stores the first result in _JoinCodeResponseData, so later reads skip
        /// Options.GetTypeInfo. The cast holds because the lookup is by the same type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData> JoinCodeResponseData => _JoinCodeResponseData ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData));

        /// <summary>
        /// Follows the same path as Create_JoinCodeRequest, but its member list comes from
        /// JoinCodeResponseDataPropInit.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData> Create_JoinCodeResponseData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for JoinCodeResponseData in the options takes precedence over
            // the object description below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData>? jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData>
                {
                    // Responses are built empty through the parameterless constructor and then
                    // filled field by field, so no parameterized creator is given.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => JoinCodeResponseDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinCodeResponseData>(options, objectInfo);
                // Null defers number handling to the options, as for JoinCodeRequest.
                jsonTypeInfo.NumberHandling = null;
            }

            // Setting the resolver outside the branch covers converter-backed type info as well.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
