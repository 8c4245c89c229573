/*
 * Builds System.Text.Json serialization metadata for two REST payload types, so values are read
 * and written through typed getter and setter delegates rather than by discovering members through
 * runtime reflection. The InstantLinkInfo property resolves that type's contract once through the
 * context's Options and caches it. Create_InstantLinkInfo builds the object contract for
 * InstantLinkInfo and defers its member list to InstantLinkInfoPropInit until the serializer asks
 * for it. GuestTokenResultPropInit describes GuestTokenResult's six public fields in a fixed
 * order, each bound to the supplied options.
 */
using Velletra.Comm.Comm.RestApi;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
// ReSharper disable AnnotateCanBeNullParameter

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        // Json
        public JsonTypeInfo<RestUserCommunication.InstantLinkInfo> InstantLinkInfo
        {
            // The ??= stores the first resolved contract in _InstantLinkInfo, so later reads skip
            // the resolver lookup. GetTypeInfo returns the non-generic JsonTypeInfo, so a cast is
            // needed. The cast holds because the contract is requested for exactly this type.
            get => _InstantLinkInfo ??= (JsonTypeInfo<RestUserCommunication.InstantLinkInfo>)Options.GetTypeInfo(typeof(RestUserCommunication.InstantLinkInfo));
        }

        /// <summary>
        /// Initializer for RestUserCommunication.GuestTokenResult.
        /// </summary>
        private static JsonPropertyInfo[] GuestTokenResultPropInit(JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled in below; adding a
            // field means growing it and adding a slot. Slot order is the default order in which
            // members are written, unless ordering attributes on the fields change it.
            var instance = new JsonPropertyInfo[6];

            // IsProperty is false because each member is a public field, so the getter and setter
            // lambdas read and assign the field directly. AttributeProviderFactory finds the field
            // by name only when attributes are actually inspected. The name string must therefore
            // match the field exactly. Converter null means the converter for the member's type is
            // taken from options.
            var pinfo0 = new JsonPropertyInfoValues<RestUserCommunication.GuestJoinCodeRoomInfo>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).room,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).room = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "room",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "room",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            // CreatePropertyInfo ties the descriptor to these options, so naming policy,
            // converters and ignore rules in options apply to this member.
            instance[0] = JsonMetadataServices.CreatePropertyInfo(options, pinfo0);

            // JsonPropertyName is null, so the JSON key comes from PropertyName after any naming
            // policy in options is applied. For example, with no policy the key is "id", and with
            // a camel-case policy it is still "id".
            var pinfo1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).id,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).id = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "id",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            instance[1] = JsonMetadataServices.CreatePropertyInfo(options, pinfo1);

            var pinfo2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).domain,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).domain = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "domain",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "domain",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            // Fills slot 2. This one, token and userId use the same string descriptor shape as id
            // and differ only in the field they read and write.
            instance[2] = JsonMetadataServices.CreatePropertyInfo(options, pinfo2);

            var pinfo3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).token,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).token = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "token",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "token",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            instance[3] = JsonMetadataServices.CreatePropertyInfo(options, pinfo3);

            // The DateTime field uses the default DateTime converter from options, which writes an
            // ISO 8601 text value and expects one when reading. NumberHandling left null defers to
            // options, though it has no effect on a date.
            var pinfo4 = new JsonPropertyInfoValues<DateTime>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).expiresAt,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).expiresAt = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "expiresAt",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "expiresAt",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            instance[4] = JsonMetadataServices.CreatePropertyInfo(options, pinfo4);

            // userId takes the last slot, index 5, which matches the array length of 6 allocated
            // above.
            var pinfo5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestUserCommunication.GuestTokenResult),
                Converter = null,
                Getter = obj => ((RestUserCommunication.GuestTokenResult)obj).userId,
                Setter = (obj, value) => ((RestUserCommunication.GuestTokenResult)obj).userId = value,
                IgnoreCondition = default(Nullable<JsonIgnoreCondition>),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(Nullable<JsonNumberHandling>),
                PropertyName = "userId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RestUserCommunication.GuestTokenResult).GetField(
                  "userId",
                 System.Reflection.BindingFlags.Public |  System.Reflection.BindingFlags.NonPublic |  System.Reflection.BindingFlags.Instance)
            };
            instance[5] = JsonMetadataServices.CreatePropertyInfo(options, pinfo5);

            // The returned array becomes GuestTokenResult's complete member list. Any public field
            // not described here is neither written nor read.
            return instance;
        }
        
        /// <summary>
        /// Builds the InstantLinkInfo contract for the given options and marks this context as its
        /// source. The member descriptors themselves are created later, on first use.
        /// </summary>
        private JsonTypeInfo<RestUserCommunication.InstantLinkInfo> Create_InstantLinkInfo(JsonSerializerOptions options)
        {
            // If options register a custom converter for InstantLinkInfo, the helper returns a
            // contract that wraps that converter. In that case the metadata below is skipped
            // entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestUserCommunication.InstantLinkInfo>(options, out JsonTypeInfo<RestUserCommunication.InstantLinkInfo> jsonTypeInfo))
            {
                // ObjectCreator calls the parameterless constructor. Because the
                // parameterized-constructor creator is null, reading JSON constructs an empty
                // object first and then assigns members one by one. PropertyMetadataInitializer
                // ignores its context argument and captures options, so InstantLinkInfoPropInit
                // runs only when members are first needed. SerializeHandler null means writing
                // always goes through the member metadata.
                JsonObjectInfoValues<RestUserCommunication.InstantLinkInfo> objectInfo = new()
                {
                    ObjectCreator = () => new RestUserCommunication.InstantLinkInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => InstantLinkInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestUserCommunication.InstantLinkInfo).GetConstructor(
                        System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null
                };

                // CreateObjectInfo combines the creator and the lazy member initializer into a
                // contract bound to options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RestUserCommunication.InstantLinkInfo>(options, objectInfo);
                // Resetting NumberHandling to null at the type level lets the number handling set
                // in options apply to this type.
                jsonTypeInfo.NumberHandling = default;
            }
            // OriginatingResolver is set on both paths, the custom-converter contract and the
            // built one, so each contract records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
