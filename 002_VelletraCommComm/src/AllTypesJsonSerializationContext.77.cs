/*
 * Builds the serialization metadata that lets System.Text.Json read and write a
 * CreateApiKeyResponse without reflecting over its members at run time. The single method creates
 * one JsonPropertyInfo per public field. Each one pairs a typed getter and setter lambda with the
 * field's JSON name and leaves converter, ignore and number behaviour to the JsonSerializerOptions
 * it is given. The secret entry is declared on CreateApiKeyResponse, while the other ten are
 * declared on ApiKeyData, so one object is read through both casts. The returned array becomes the
 * member list for that type's metadata, built for the options passed in.
 */
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Takes the options the context is building metadata for and returns an 11-element array,
        /// one JsonPropertyInfo per serialized field; it keeps no state, and every accessor lambda
        /// is static, so none captures anything. Each entry follows the same two steps: fill a
        /// JsonPropertyInfoValues&lt;T&gt; for the field's CLR type, then hand it to
        /// JsonMetadataServices.CreatePropertyInfo, which binds it to the options.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] CreateApiKeyResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length is fixed at 11 and each index is written exactly once below, so adding or
            // removing a serialized field means changing both this size and the index assignments;
            // a slot left unassigned stays null in the returned array.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[11];

            // The generic argument must be the field's exact CLR type, string here, because the
            // getter returns it and the setter receives it without conversion; the same rule gives
            // DateTime, bool, string[] and int for later entries.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty false together with IsPublic true marks the member as a public field
                // rather than a property, which is why the attribute lookup below uses GetField
                // instead of GetProperty.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse)obj).secret,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse)obj).secret = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "secret",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.CreateApiKeyResponse).GetField("secret", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // CreatePropertyInfo turns the description into a JsonPropertyInfo tied to these
            // options, and the slot index sets this field's position among the type's members.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // From here on every accessor casts to ApiKeyData, so the same object serialized as a
            // CreateApiKeyResponse must also be castable to ApiKeyData for these ten entries to
            // read or write it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).id,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // DateTime is a non-nullable value type, so an unassigned createdAt is written as
            // default(DateTime), 0001-01-01T00:00:00, rather than as null, unless the options
            // ignore default values.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).createdAt,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).createdAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "createdAt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("createdAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info2);

            // A bool field reads and writes only JSON true or false; when the enabled key is
            // absent on input the setter is not called, and the field keeps its existing value.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).enabled,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).enabled = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "enabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("enabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).key,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).key = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).lastUsed,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).lastUsed = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "lastUsed",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("lastUsed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).name,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // roles is a string array, so each element goes through the options' string handling,
            // and a JSON null stores a null array rather than an empty one.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).roles,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).roles = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "roles",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("roles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).updatedAt,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).updatedAt = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "updatedAt",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("updatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info8);

            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).user,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).user = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "user",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("user", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info9);

            // NumberHandling null defers to the options, so under default options version must
            // appear as a JSON number; a quoted "3" fails to read unless the options allow reading
            // numbers from strings.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).version,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData)obj).version = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "version",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestUserCommunication.ApiKeyData).GetField("version", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info10);

            // The caller receives the array as built; its order matches the index assignments
            // above, secret first and version last.
            return properties;
        }
    }
}
