/*
 * Supplies System.Text.Json metadata for two request types, so their fields are read and written
 * through direct lambdas instead of reflection over members. The RequestAuthDeviceCode property is
 * the entry point. On its first read it asks Options for the type info, which
 * Create_RequestAuthDeviceCode builds, and then it caches the result in _RequestAuthDeviceCode.
 * Each PropInit method returns a fixed array of field descriptors bound to the options passed in.
 * The object info runs its initializer only when the serializer needs property metadata.
 * LoginRequestPropInit describes LoginRequest's fields in the same way.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using static Velletra.Comm.Comm.RestApi.RestMetaCommunication;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;
using static Velletra.Comm.Comm.RestApi.RestRoomDataCommunicationV2;
using static Velletra.Comm.Comm.RestApi.RestUserCommunication;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Describes the three public string fields of LoginRequest: email, password and mfaToken.
        /// Every entry is a field, not a property (IsProperty is false). The static getters and
        /// setters cast the incoming object to LoginRequest, so passing any other type throws
        /// InvalidCastException.
        /// </summary>
        private static JsonPropertyInfo[] LoginRequestPropInit(JsonSerializerOptions options)
        {
            // The array size must equal the number of slots filled below; a smaller size would
            // throw IndexOutOfRangeException, and a larger one would leave null entries. Slot
            // order is the order in which the members are written to JSON.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            // With JsonPropertyName null there is no attribute override, so the JSON key comes
            // from PropertyName, passed through any naming policy set on the options.
            // AttributeProviderFactory is a delegate, so the reflection lookup of the field runs
            // only when its attributes are requested.
            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).email,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).email = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "email",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest).GetField("email", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            // CreatePropertyInfo binds the descriptor to the same options instance the caller
            // passed in, so converter lookup and naming for this field follow those options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).password,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).password = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "password",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest).GetField("password", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // mfaToken is typed as a non-nullable string like the others, but the setter's
            // null-forgiving operator lets a JSON null be stored without any check here.
            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).mfaToken,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest)obj).mfaToken = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "mfaToken",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.LoginRequest).GetField("mfaToken", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            return properties;
        }

        /// <summary>
        /// The first read resolves the type info through Options.GetTypeInfo and stores it in the
        /// backing field; later reads return the cached instance. The cast assumes the options
        /// resolve this type to a JsonTypeInfo of exactly RequestAuthDeviceCode.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode> RequestAuthDeviceCode {
            get => _RequestAuthDeviceCode ?? (_RequestAuthDeviceCode = (JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode>)Options.GetTypeInfo(typeof(Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)));
        }

        /// <summary>
        /// Builds the type info for RequestAuthDeviceCode from the supplied options.
        /// PropertyMetadataInitializer captures those same options, so the field descriptors and
        /// the object info always share one configuration.
        /// </summary>
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode> Create_RequestAuthDeviceCode(JsonSerializerOptions options)
        {
            // If the options carry a converter registered at runtime for RequestAuthDeviceCode,
            // the type info built around that converter is used as it is, and the field metadata
            // below is never created.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode> objectInfo = new JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode>
                {
                    // Deserialization starts from an instance made by the parameterless
                    // constructor and then sets each field as its key is read.
                    // ObjectWithParameterizedConstructorCreator is null, so no JSON values are
                    // bound through constructor arguments.
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => RequestAuthDeviceCodePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling on the type leaves number handling to the options rather
                // than fixing a setting for this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // Runs on both paths, including the runtime-converter path, so every returned info
            // records this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes RequestAuthDeviceCode's three fields: source (string), customActivatedMessage
        /// (nullable string) and ttl (nullable int). They are listed in that order, and it is also
        /// the order in which they are serialized.
        /// </summary>
        private static JsonPropertyInfo[] RequestAuthDeviceCodePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).source,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).source = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "source",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode).GetField("source", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // IgnoreCondition default defers to the options' DefaultIgnoreCondition, so a null
            // customActivatedMessage is written as JSON null unless the options are set to skip
            // nulls.
            JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).customActivatedMessage,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).customActivatedMessage = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "customActivatedMessage",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode).GetField("customActivatedMessage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Because ttl is int?, a JSON null stores null, and a missing key leaves whatever
            // value the constructor gave the field. A number token such as 300 stores 300. With
            // NumberHandling default, a quoted "300" is rejected unless the options allow reading
            // numbers from strings.
            JsonPropertyInfoValues<int?> info2 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).ttl,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode)obj).ttl = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ttl",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.RequestAuthDeviceCode).GetField("ttl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            // Fills the last of the three slots, so the returned array is complete and has no null
            // entries.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            return properties;
        }
    }
}
