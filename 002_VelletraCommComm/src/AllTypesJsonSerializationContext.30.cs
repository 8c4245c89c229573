/*
 * Supplies System.Text.Json with ready-made metadata for a paginated list of user profiles, and
 * exposes a cached lookup for the admin login request type.
 * Create_PaginatedResponseUserProfileInfoRest first gives any custom converter registered in the
 * options the chance to handle the type. Only when there is none does it build object metadata: a
 * parameterless creator plus a lazy initializer that describes the five public fields. The cached
 * property instead resolves through Options.GetTypeInfo on first access and keeps the result for
 * later calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Comm.RestApi;
using static Velletra.Comm.Comm.RestApi.RestRoomCommunication;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns the metadata the serializer uses to read and write this paginated type under the
        /// given options, with this context recorded as its source in either branch.
        /// </summary>
        private JsonTypeInfo<PaginatedResponse<UserProfileInfoRest>> Create_PaginatedResponseUserProfileInfoRest(JsonSerializerOptions options)
        {
            // A converter for this type found in the options wins, and its type info is returned
            // as-is, skipping the field metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PaginatedResponse<UserProfileInfoRest>>(options, out JsonTypeInfo<PaginatedResponse<UserProfileInfoRest>> jsonTypeInfo))
            {
                // Reading creates the instance through the parameterless constructor and then
                // assigns each field through the setters, since no parameterized creator or
                // constructor parameters are supplied.
                JsonObjectInfoValues<PaginatedResponse<UserProfileInfoRest>> jsonObjectInfoValues = new JsonObjectInfoValues<PaginatedResponse<UserProfileInfoRest>>
                {
                    ObjectCreator = () => new PaginatedResponse<UserProfileInfoRest>(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => PaginatedResponseUserProfileInfoRestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Array.Empty<Type>(), null),
                    SerializeHandler = null
                };
                // Combines the options with the values above into the object's metadata, without a
                // custom fast-path serializer because SerializeHandler is null.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, jsonObjectInfoValues);
                // Null leaves number handling to whatever the options specify rather than forcing
                // a per-type setting.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both branches, so even converter-supplied metadata reports this context as
            // the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the five instance fields of the paginated type, in the order docs, total,
        /// limit, page, pages; that array order is the order the serializer writes them in.
        /// </summary>
        private static JsonPropertyInfo[] PaginatedResponseUserProfileInfoRestPropInit(JsonSerializerOptions options)
        {
            // The size must match the five entries filled below; a sixth field would need both a
            // larger array and another entry.
            JsonPropertyInfo[] array = new JsonPropertyInfo[5];
            // Each entry marks a public, non-virtual field rather than a property, with no custom
            // converter, so the element type's own metadata handles the profile array.
            JsonPropertyInfoValues<UserProfileInfoRest[]> jsonPropertyInfoValues = new JsonPropertyInfoValues<UserProfileInfoRest[]>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PaginatedResponse<UserProfileInfoRest>),
                Converter = null,
                Getter = (object obj) => ((PaginatedResponse<UserProfileInfoRest>)obj).docs,
                Setter = delegate (object obj, UserProfileInfoRest[] value) { ((PaginatedResponse<UserProfileInfoRest>)obj).docs = value; },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "docs",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetField("docs", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            // Creating the info here binds the entry to the same options as the owning type,
            // keeping naming and number rules consistent across fields.
            array[0] = JsonMetadataServices.CreatePropertyInfo<UserProfileInfoRest[]>(options, jsonPropertyInfoValues);
            // The four int fields follow the same pattern, with NumberHandling left null so the
            // options decide, for example, whether quoted numbers like "3" are accepted.
            JsonPropertyInfoValues<int> jsonPropertyInfoValues2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PaginatedResponse<UserProfileInfoRest>),
                Converter = null,
                Getter = (object obj) => ((PaginatedResponse<UserProfileInfoRest>)obj).total,
                Setter = delegate (object obj, int value) { ((PaginatedResponse<UserProfileInfoRest>)obj).total = value; },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "total",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetField("total", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            array[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, jsonPropertyInfoValues2);
            JsonPropertyInfoValues<int> jsonPropertyInfoValues3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PaginatedResponse<UserProfileInfoRest>),
                Converter = null,
                Getter = (object obj) => ((PaginatedResponse<UserProfileInfoRest>)obj).limit,
                Setter = delegate (object obj, int value) { ((PaginatedResponse<UserProfileInfoRest>)obj).limit = value; },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "limit",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetField("limit", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            array[2] = JsonMetadataServices.CreatePropertyInfo<int>(options, jsonPropertyInfoValues3);
            JsonPropertyInfoValues<int> jsonPropertyInfoValues4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PaginatedResponse<UserProfileInfoRest>),
                Converter = null,
                Getter = (object obj) => ((PaginatedResponse<UserProfileInfoRest>)obj).page,
                Setter = delegate (object obj, int value) { ((PaginatedResponse<UserProfileInfoRest>)obj).page = value; },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "page",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetField("page", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            array[3] = JsonMetadataServices.CreatePropertyInfo<int>(options, jsonPropertyInfoValues4);
            JsonPropertyInfoValues<int> jsonPropertyInfoValues5 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PaginatedResponse<UserProfileInfoRest>),
                Converter = null,
                Getter = (object obj) => ((PaginatedResponse<UserProfileInfoRest>)obj).pages,
                Setter = delegate (object obj, int value) { ((PaginatedResponse<UserProfileInfoRest>)obj).pages = value; },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "pages",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(PaginatedResponse<UserProfileInfoRest>).GetField("pages", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance),
            };
            // The last slot is filled before returning, so every index from 0 to 4 holds an entry.
            array[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, jsonPropertyInfoValues5);
            // The serializer takes this array as the complete set of members for the type; a field
            // not listed here is neither read nor written.
            return array;
        }

        /// <summary>
        /// Gives typed access to the admin login request's metadata without the caller passing a
        /// Type.
        /// </summary>
        public JsonTypeInfo<RestAdminCommunication.AdminActualLoginRequest> AdminActualLoginRequest
        {
            // On the first read the backing field is null, so the options resolve the metadata and
            // the cast result is stored. Later reads return the stored instance directly.
            get => _AdminActualLoginRequest ?? (_AdminActualLoginRequest = (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest>)Options.GetTypeInfo(typeof(RestAdminCommunication.AdminActualLoginRequest)));
        }
    }
}
