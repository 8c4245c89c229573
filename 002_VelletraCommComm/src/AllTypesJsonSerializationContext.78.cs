/*
 * Supplies System.Text.Json metadata for a few REST payload types so they can be read and written
 * through this context. Each public property asks Options for the type's metadata once and keeps
 * it in a backing field for later calls. Each Create_ method either takes the metadata offered by
 * a runtime custom converter or builds object metadata. That object metadata combines a
 * parameterless constructor with a member initializer. The initializer lists every serialized
 * public field, each with typed getter and setter delegates.
 */
#nullable enable

using System;
using System.Buffers;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    { 
        public JsonTypeInfo<RestUserCommunication.DeleteUserMetadataRequest> DeleteUserMetadataRequest
        {
            // The ??= fetches the metadata on first access and returns the cached instance
            // afterwards. The cast is needed because GetTypeInfo returns the non-generic
            // JsonTypeInfo.
            get => _DeleteUserMetadataRequest ??= (JsonTypeInfo<RestUserCommunication.DeleteUserMetadataRequest>)Options.GetTypeInfo(typeof(RestUserCommunication.DeleteUserMetadataRequest));
        }
        // https://github.com/dotnet/runtime/blob/2243c182d4443bdfe0e629582bb74db7ec05f649/src/libraries/System.Text.Json/gen/JsonSourceGenerator.Emitter.cs#L1142
        // Specify ctor explicitly since fields/props might not need to be initialized
        private JsonTypeInfo<RestUserCommunication.DeleteUserMetadataRequest> Create_DeleteUserMetadataRequest(JsonSerializerOptions options)
        {
            // When the options carry a converter for this type, its metadata is used as is and the
            // object setup below is skipped. OriginatingResolver is still set on it afterwards.
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestUserCommunication.DeleteUserMetadataRequest>(options, out JsonTypeInfo<RestUserCommunication.DeleteUserMetadataRequest> jsonTypeInfo))
            {
                // Deserialization creates an empty instance through the parameterless constructor
                // and then assigns fields one by one. The constructor attribute lookup by
                // reflection runs only if something asks for those attributes.
                JsonObjectInfoValues<RestUserCommunication.DeleteUserMetadataRequest> objectInfo = new JsonObjectInfoValues<RestUserCommunication.DeleteUserMetadataRequest>
                {
                    ObjectCreator = () => new RestUserCommunication.DeleteUserMetadataRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DeleteUserMetadataRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestUserCommunication.DeleteUserMetadataRequest)
                            .GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null
                };

                // With SerializeHandler null, writing goes through the per-member metadata from
                // the initializer rather than a dedicated write method.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null here leaves number handling to the member and options settings instead of
                // fixing a type-level mode.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs in both branches, so the returned metadata always records this context as
            // the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// The array length must equal the number of members filled in below, one here for keys. An
        /// unfilled slot would leave a null entry.
        /// </summary>
        private static JsonPropertyInfo[] DeleteUserMetadataRequestPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            // keys is a public field, so IsProperty is false. The static lambdas cast the boxed
            // object to the request type before reading or writing the field. With
            // JsonPropertyName null, the JSON name comes from "keys" through the options' naming
            // policy. With no policy, {"keys":["a","b"]} sets keys to a two-element array.
            var info0 = new JsonPropertyInfoValues<String[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.DeleteUserMetadataRequest),
                Converter = null,
                Getter = static obj => ((RestUserCommunication.DeleteUserMetadataRequest)obj).keys,
                Setter = static (obj, value) => ((RestUserCommunication.DeleteUserMetadataRequest)obj).keys = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "keys",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.DeleteUserMetadataRequest).GetField("keys", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
            };

            // The member values are bound to these options, which supply the converter for
            // String[] since Converter is null.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<String[]>(options, info0);
            return properties;
        }
        public JsonTypeInfo<RestUserCommunication.GuestJoinCodeRoomInfo> GuestJoinCodeRoomInfo
        {
            // Same lazy fetch-and-cache pattern as DeleteUserMetadataRequest, for the room info
            // type.
            get => _GuestJoinCodeRoomInfo ??= (JsonTypeInfo<RestUserCommunication.GuestJoinCodeRoomInfo>)Options.GetTypeInfo(typeof(RestUserCommunication.GuestJoinCodeRoomInfo));
        }
        // https://github.com/dotnet/runtime/blob/2243c182d4443bdfe0e629582bb74db7ec05f649/src/libraries/System.Text.Json/gen/JsonSourceGenerator.Emitter.cs#L1142
        // Specify ctor explicitly since fields/props might not need to be initialized
        private JsonTypeInfo<RestUserCommunication.GuestJoinCodeRoomInfo> Create_GuestJoinCodeRoomInfo(JsonSerializerOptions options)
        {
            // Same converter check and fallback object setup as for DeleteUserMetadataRequest,
            // with GuestJoinCodeRoomInfo's own constructor and members.
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestUserCommunication.GuestJoinCodeRoomInfo>(options, out JsonTypeInfo<RestUserCommunication.GuestJoinCodeRoomInfo> jsonTypeInfo))
            {
                JsonObjectInfoValues<RestUserCommunication.GuestJoinCodeRoomInfo> objectInfo = new JsonObjectInfoValues<RestUserCommunication.GuestJoinCodeRoomInfo>
                {
                    ObjectCreator = () => new RestUserCommunication.GuestJoinCodeRoomInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => GuestJoinCodeRoomInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestUserCommunication.GuestJoinCodeRoomInfo)
                            .GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] GuestJoinCodeRoomInfoPropInit(JsonSerializerOptions options)
        {
            // Two entries, id then name. The slot indexes below must stay within this length.
            var properties = new JsonPropertyInfo[2];

            // IgnoreCondition default defers to the options' ignore setting. So whether a null id
            // is written as JSON null depends on those options.
            var info0 = new JsonPropertyInfoValues<String>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestJoinCodeRoomInfo),
                Converter = null,
                Getter = static obj => ((RestUserCommunication.GuestJoinCodeRoomInfo)obj).id,
                Setter = static (obj, value) => ((RestUserCommunication.GuestJoinCodeRoomInfo)obj).id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestJoinCodeRoomInfo).GetField("id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<String>(options, info0);
            // Same shape as the id entry, reading and writing the name field.
            var info1 = new JsonPropertyInfoValues<String>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestJoinCodeRoomInfo),
                Converter = null,
                Getter = static obj => ((RestUserCommunication.GuestJoinCodeRoomInfo)obj).name,
                Setter = static (obj, value) => ((RestUserCommunication.GuestJoinCodeRoomInfo)obj).name = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestJoinCodeRoomInfo).GetField("name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
            };

            // The second slot completes the array. Adding a field means growing the array size
            // above as well.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<String>(options, info1);
            return properties;
        }
        public JsonTypeInfo<RestUserCommunication.GuestLoginRequest> GuestLoginRequest
        {
            // Caches GuestLoginRequest metadata the same way, resolving it from Options on first
            // use.
            get => _GuestLoginRequest ??= (JsonTypeInfo<RestUserCommunication.GuestLoginRequest>)Options.GetTypeInfo(typeof(RestUserCommunication.GuestLoginRequest));
        }
     }
}
