/*
 * Supplies System.Text.Json metadata so that ObjectAssetDataInfo objects, and arrays of them, can
 * be read and written through fixed accessor delegates rather than by discovering members at run
 * time. One helper builds six field descriptors: three read from ObjectAssetDataInfo and three
 * from ObjectAssetIdentifier. Another lists the six constructor parameters that deserialization
 * fills by matching their names to those fields. Array metadata is fetched lazily through Options,
 * cached in a property, and built by a factory that first defers to any converter registered on
 * the options at run time. ObjectContentInfo metadata is fetched and cached the same way.
 */
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using System;
using System.Text.Json.Serialization.Metadata;
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ObjectAssetDataInfoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size of 6 must equal the number of infoN blocks below. Each block fills the next
            // slot, from url at index 0 to assetCategoryParameter at index 5. Adding or removing a
            // field therefore means changing this size, the slot indexes and the constructor
            // parameter list together.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // IsProperty false marks url as a field, so the getter and setter are plain field
                // reads and writes, and the attribute lookup uses GetField. JsonPropertyName is
                // null, so the JSON name comes from PropertyName after any naming policy on the
                // options is applied.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).url,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).url = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "url",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo).GetField("url", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // CreatePropertyInfo ties the descriptor to these options. Because Converter is null,
            // the string converter is taken from the options rather than fixed here.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                // length is a long field. NumberHandling left at default means the options decide
                // whether quoted numbers are accepted when reading.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).length,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).length = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "length",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo).GetField("length", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // Slot 1 keeps length directly after url.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // md5Hash follows the same field pattern as url: public, non-virtual, nullable
                // string, default converter from options.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).md5Hash,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo)obj).md5Hash = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "md5Hash",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo).GetField("md5Hash", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.ObjectAssetCategoryEnum>
            {
                // From here on DeclaringType is ObjectAssetIdentifier, and the getter and setter
                // cast the instance to that type. Every ObjectAssetDataInfo passed in must
                // therefore also be an ObjectAssetIdentifier, or the cast throws
                // InvalidCastException.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetCategory,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetCategory = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier).GetField("assetCategory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // No converter is fixed for the enum, so unless the options register an enum
            // converter, assetCategory is written as its underlying number.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetCategoryEnum>(options, info3);

            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // assetParameter is read and written through the ObjectAssetIdentifier cast, like
                // assetCategory.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetParameter,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetParameter = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetParameter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier).GetField("assetParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // Slot 4 holds assetParameter; slot 5 below holds assetCategoryParameter.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The reflection lookup in AttributeProviderFactory searches public and non-public
                // instance fields. It runs only when attribute data is requested, not on every
                // read or write.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetCategoryParameter,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier)obj).assetCategoryParameter = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "assetCategoryParameter",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetIdentifier).GetField("assetCategoryParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // The array is returned fully filled; any unfilled slot would be null and break the
            // property list.
            return properties;
        }

        /// <summary>
        /// Describes the constructor used to create an ObjectAssetDataInfo during deserialization.
        /// Positions 0 to 5 follow the constructor's argument order, which differs from the
        /// property array: assetCategory is argument 0 but property slot 3. Arguments are therefore
        /// matched by name, not by index. None declares a default value. IsNullable is false only
        /// for the enum and the long, which are value types, and true for the four strings.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ObjectAssetDataInfoCtorParamInit() =>
        [
            new()
            {
                // This Name must match a property's name so that the JSON value for that property
                // is routed into this argument. Renaming the field without updating this entry
                // breaks that match.
                Name = "assetCategory",
                ParameterType = typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetCategoryEnum),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "url",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "length",
                ParameterType = typeof(long),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "md5Hash",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "assetParameter",
                ParameterType = typeof(string),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
            new()
            {
                Name = "assetCategoryParameter",
                ParameterType = typeof(string),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        ];
        /// <summary>
        /// The ??= stores the first lookup in the backing field, so later reads return the same
        /// instance. Options.GetTypeInfo asks the options' resolver chain for the metadata, and the
        /// cast assumes it comes back as the generic JsonTypeInfo for the array type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]> ObjectAssetDataInfoArray => _ObjectAssetDataInfoArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]));

        /// <summary>
        /// Builds array metadata for the given options. It is the factory behind the cached
        /// property above.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]> Create_ObjectAssetDataInfoArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options carry a converter for ObjectAssetDataInfo[] supplied at run time, the
            // helper returns its metadata and the array construction below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]> jsonTypeInfo))
            {
                var collectionInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo[]>
                {
                    // Neither a creator nor a dedicated write handler is given. The array is
                    // produced by the array converter, and writing goes through the element
                    // metadata built from the property list above.
                    ObjectCreator = null,
                    SerializeHandler = null,
                };

                // The element type is ObjectAssetDataInfo, so each element is read and written
                // using the six field descriptors defined in this class.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Velletra.Comm.Comm.RestApi.ObjectAssetDataInfo>(options, collectionInfo);
                // Default number handling on the array defers to the options, the same as on the
                // individual fields.
                jsonTypeInfo.NumberHandling = default;
            }
            // Both branches mark this context as the resolver that produced the metadata,
            // including when a runtime converter was found.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// ObjectContentInfo metadata uses the same lazy pattern: it is fetched through Options on
        /// first access and then cached in its backing field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo> ObjectContentInfo => _ObjectContentInfo ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.ObjectContentInfo>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.ObjectContentInfo));
    }
}
