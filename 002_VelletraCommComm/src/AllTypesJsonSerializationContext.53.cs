/*
 * Supplies System.Text.Json metadata for ProductInfo, ProductPlatform, ProductsList and
 * ProductType, and for arrays of ProductInfo and ProductPlatform, without reflecting over those
 * types at runtime. Each public property caches the JsonTypeInfo it obtains through
 * Options.GetTypeInfo. Each Create_ method first lets a converter registered on the options handle
 * the type. Otherwise it builds default metadata: array info for the two array types, string-based
 * enum converters for ProductPlatform and ProductType, and object info for ProductsList, whose
 * single `products` field is described by ProductsListPropInit and typed as ProductInfo[].
 */
#pragma warning disable 0219, 0162

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Backing cache for ProductInfoArray; it stays null until the property is first read.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]>? _ProductInfoArray;
        /// <summary>
        /// Get-only, so it can only be assigned in a constructor; unlike its neighbours it has no
        /// lazy backing field and no Create_ method in this part of the class.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo> ProductInfo { get; }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]> ProductInfoArray
        {
            // The ??= operator means only the first read that finds the field null goes through
            // Options.GetTypeInfo. If two threads read it first at the same moment, both may
            // resolve, and the later assignment is kept. The cast expects the options to return
            // metadata typed for exactly ProductInfo[].
            get => _ProductInfoArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]> Create_ProductInfoArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this returns true, jsonTypeInfo has already been filled from a converter
            // registered on the options, and the default array metadata below is skipped. The
            // OriginatingResolver assignment after the if still runs on both paths.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]>? jsonTypeInfo))
            {
                // A null ObjectCreator and a null SerializeHandler leave construction and writing
                // to the array converter that CreateArrayInfo chooses.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo>(options, objectInfo);
                // NumberHandling is nullable, so default is null here, the same value the
                // ProductsList path assigns explicitly.
                jsonTypeInfo.NumberHandling = default;
            }
            // Marks the metadata as built by this context on both branches, including when it came
            // from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazy cache for ProductPlatform metadata, filled on first access just as
        /// _ProductInfoArray is.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>? _ProductPlatform;
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform> ProductPlatform
        {
            get => _ProductPlatform ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform> Create_ProductPlatform(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>? jsonTypeInfo))
            {
                // JsonStringEnumConverter<T> reads and writes enum members as their names rather
                // than as numbers. It is passed through ExpandConverter so that CreateValueInfo
                // receives the converter for the concrete enum type.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>(), options, true);
                // Value info describes the type as one scalar handled entirely by the converter,
                // with no properties of its own.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazy cache for ProductPlatformArray.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]>? _ProductPlatformArray;
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]> ProductPlatformArray
        {
            get => _ProductPlatformArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]> Create_ProductPlatformArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Same override check as the ProductInfo[] path: a converter registered on the options
            // wins over the default array metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]>? jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform[]> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = null,
                };

                // Element handling for each array item comes from the ProductPlatform metadata, so
                // items are written as enum names.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductPlatform>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazy cache for ProductsList metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList>? _ProductsList;
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList> ProductsList
        {
            get => _ProductsList ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList> Create_ProductsList(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Object metadata below is built only when no runtime converter claims ProductsList.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList>? jsonTypeInfo))
            {
                // Deserialization creates an empty instance through the parameterless constructor
                // and then sets members. No parameterized constructor is used, so
                // ConstructorParameterMetadataInitializer stays null.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductsListPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                // PropertyMetadataInitializer ignores its argument and calls ProductsListPropInit
                // with the captured options, so property metadata is built against the same
                // options as the type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList>(options, objectInfo);
                // Null leaves number handling for this type to the options rather than overriding
                // it.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds property metadata for ProductsList. The array length must match the number of
        /// serialized members, which is one: the `products` field.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProductsListPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Sized for exactly one entry, the `products` field filled at index 0.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // IsProperty is false because `products` is a field. The getter and setter cast the
            // boxed instance back to ProductsList. The setter's null-forgiving operator only
            // silences the nullability warning, so a JSON null is stored as null. JsonPropertyName
            // is null, so the JSON key is derived from PropertyName under the options' naming
            // policy. AttributeProviderFactory looks up the field by reflection only when its
            // attributes are requested.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]> info0 = new()
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList)obj).products,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList)obj).products = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "products",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductsList).GetField("products", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // The element type ProductInfo[] links this field to the ProductInfoArray metadata
            // when the value is read or written.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductInfo[]>(options, info0);

            // Returned to CreateObjectInfo's initializer, which reads it when ProductsList
            // metadata is configured.
            return properties;
        }

        /// <summary>
        /// Lazy cache for ProductType metadata.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>? _ProductType;
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType> ProductType
        {
            get => _ProductType ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType));
        }
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType> Create_ProductType(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>? jsonTypeInfo))
            {
                // Like ProductPlatform, ProductType values are written as their member names, and
                // the factory converter is expanded for the concrete enum type.
                global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>(), options, true);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.ProductType>(options, converter);
            }
            // Set on both the runtime-converter path and the default path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore 0219, 0162
