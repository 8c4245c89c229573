/*
 * Describes to System.Text.Json how to read and write the seven public fields of the admin login
 * request, and exposes a cached type-info accessor for the API-key login request. Each field gets
 * a value record holding a static getter and setter, its JSON name and a reflection lookup for its
 * attributes. Each record is turned into property metadata bound to the supplied options. The
 * array is returned in field order, and the serializer writes the JSON members in that order.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds one descriptor per field from the options it is given, so the returned array
        /// belongs to that options instance and is not shared with others. Reordering the entries
        /// changes the order of the members in serialized output.
        /// </summary>
        private static JsonPropertyInfo[] AdminActualLoginRequestPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. Adding a field means raising
            // this count and assigning the new index, or a slot stays null.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            // IsProperty false marks a field rather than a property. The getter and setter cast
            // the object to the request type, so they only work on that type. With Converter,
            // IgnoreCondition and JsonPropertyName all null, the options supply the string
            // converter, the ignore rule and any naming policy. Under the default policy, the JSON
            // name is "method".
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).method,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).method = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "method",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("method", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            // Merges the value record with the options into the metadata the serializer uses for
            // this member.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // Same shape as the first entry, bound to the email field. Only the accessor target
            // and the name strings differ.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).email,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).email = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("email", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // The password is read and written as plain string content, like every other string
            // field here.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).password,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).password = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "password",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("password", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // The MFA token is an ordinary nullable string. A missing JSON member leaves the field
            // at whatever the constructor set.
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).mfaToken,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).mfaToken = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "mfaToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("mfaToken", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // The GetField name string in each entry must match the field name exactly. After a
            // rename the lookup yields null, and the null-forgiving operator only silences the
            // warning.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).accessKey,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).accessKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "accessKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("accessKey", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // The access token maps the same way as the access key above, under its own name.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).accessToken,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).accessToken = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "accessToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("accessToken", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // The only non-string entry is a nullable int. JSON null deserializes to null and a
            // bare number such as 3600 to 3600. With NumberHandling left null, the options decide
            // whether a quoted "3600" is accepted, and the default strict handling rejects it.
            var info6 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RestAdminCommunication.AdminActualLoginRequest),
                Converter = null,
                Getter = static obj => ((RestAdminCommunication.AdminActualLoginRequest)obj).tokenTtl,
                Setter = static (obj, value) => ((RestAdminCommunication.AdminActualLoginRequest)obj).tokenTtl = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "tokenTtl",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(RestAdminCommunication.AdminActualLoginRequest).GetField("tokenTtl", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            // Fills the last slot, index 6, which completes the seven declared by the array size.
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // The caller receives all seven entries, in field order.
            return properties;
        }

        /// <summary>
        /// The first read asks the options for the metadata of this type and stores it in the
        /// backing field. Later reads return the stored instance without resolving again. The cast
        /// fails if the options resolve the type to something other than this generic metadata.
        /// </summary>
        public JsonTypeInfo<RestAdminCommunication.AdminApiKeyLoginRequest> AdminApiKeyLoginRequest => _AdminApiKeyLoginRequest ??= (JsonTypeInfo<RestAdminCommunication.AdminApiKeyLoginRequest>)Options.GetTypeInfo(typeof(RestAdminCommunication.AdminApiKeyLoginRequest));
    }
}
