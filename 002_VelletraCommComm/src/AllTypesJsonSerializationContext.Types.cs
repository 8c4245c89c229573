/*
 * Describes to System.Text.Json how each of the thirteen public instance fields of
 * UploadAssetRequest is read, written and named in JSON, so instances can be serialized and
 * deserialized through the context's metadata instead of reflection over members.
 * UploadAssetRequestPropInit builds one JsonPropertyInfoValues record per field. It turns each
 * record into a JsonPropertyInfo bound to the supplied options and stores it in an array slot.
 * That array is the whole member list of the type: a field not listed here is neither written nor
 * read, and the array order is the order members appear in written JSON.
 */
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds the member list against the given options. Each CreatePropertyInfo call binds its
        /// record to those options, so converters, naming policy, default ignore rules and number
        /// handling come from the options wherever a record leaves them unset. Every entry follows
        /// the same pattern and differs only in field type, accessors and name. Adding a field to
        /// the request means adding a record, growing the array length and giving the new entry the
        /// next index.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UploadAssetRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. Here 13 slots and indices
            // 0 through 12 are all assigned, so no slot stays null. Adding a member without
            // growing the array throws IndexOutOfRangeException at the new assignment.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[13];

            // The type argument must match the declared field type exactly. The typed getter and
            // setter lambdas are checked against it, and CreatePropertyInfo<string> resolves a
            // converter for that same type.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty false marks the member as a field, so there is no property accessor
                // to inspect. IsPublic true lets the serializer include it without JsonInclude,
                // which is why HasJsonInclude stays false.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).md5Hash,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).md5Hash = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "md5Hash",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("md5Hash", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            // Combines the record with the options into the JsonPropertyInfo for slot 0, which
            // makes md5Hash the first member written.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // Nothing here fixes how category is represented. The converter the options resolve
            // for UploadObjectInfoCategory decides its JSON form when writing and what input it
            // accepts when reading.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.UploadObjectInfoCategory>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).category,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).category = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "category",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("category", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.UploadObjectInfoCategory>(options, info1);

            // filelength is a long written as a JSON number. NumberHandling default defers to the
            // options, so a quoted value such as "1024" is rejected on reading unless the options
            // allow numbers to be read from strings.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).filelength,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).filelength = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "filelength",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("filelength", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info2);

            // aabb holds an AxisAlignedBoundingBox. Its JSON shape depends entirely on the
            // metadata or converter the options resolve for that type, because this record sets
            // none.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Base.Math.AxisAlignedBoundingBox>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).aabb,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).aabb = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "aabb",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("aabb", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Base.Math.AxisAlignedBoundingBox>(options, info3);

            // holoVersion is another plain string entry, written under the key "holoVersion" when
            // there is no naming policy, in slot 4.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).holoVersion,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).holoVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "holoVersion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("holoVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // holoMetadata is a Dictionary<string, string>, so it is written as a JSON object with
            // one string value per entry. The naming policy can rename the member key
            // "holoMetadata", but it does not rename the keys inside the object; only the options'
            // DictionaryKeyPolicy affects those.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).holoMetadata,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).holoMetadata = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "holoMetadata",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("holoMetadata", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, string>>(options, info5);

            // moduleName and the moduleVersion entry after it fill slots 6 and 7, which keeps the
            // two module fields next to each other in written JSON.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).moduleName,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).moduleName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "moduleName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("moduleName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).moduleVersion,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).moduleVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "moduleVersion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("moduleVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

            // nothumbnailgen is a bool written as true or false. A non-nullable bool cannot take a
            // JSON null, so reading null for it makes the serializer throw a JsonException.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).nothumbnailgen,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).nothumbnailgen = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "nothumbnailgen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("nothumbnailgen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);

            // nolodgen repeats the bool pattern in slot 9. The null-forgiving operator on its
            // setter has no effect, because bool cannot hold null.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).nolodgen,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).nolodgen = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "nolodgen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("nolodgen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info9);

            // assetCategory uses ObjectAssetCategoryEnum, a different type from category's
            // UploadObjectInfoCategory. The two fields therefore get separately resolved
            // converters, even though both carry a category.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.ObjectAssetCategoryEnum>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetCategory,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetCategory = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("assetCategory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetCategoryEnum>(options, info10);

            // The last two entries, assetParameter and assetCategoryParameter, are strings handled
            // exactly like md5Hash and fill slots 11 and 12.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetParameter,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetParameter = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetParameter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("assetParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetCategoryParameter,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)obj).assetCategoryParameter = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetCategoryParameter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest).GetField("assetCategoryParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)!,
            };

            // Index 12 is the last slot, which matches the array length of 13 set at the start.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);

            // Returns the array as built. Its order sets the member order in the output, from
            // md5Hash at index 0 to assetCategoryParameter at index 12.
            return properties;
        }
    }
}
