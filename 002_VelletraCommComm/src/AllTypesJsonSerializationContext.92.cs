/*
 * Supplies System.Text.Json metadata for two upload request types, so they are serialized through
 * precomputed getters, setters and constructors rather than by discovering members through
 * reflection. UploadObjectAssetRequestPropInit describes the five public fields of
 * UploadObjectAssetRequest. Create_UploadObjectCanonicalRequest builds the object contract for
 * UploadObjectCanonicalRequest and hands property discovery to
 * UploadObjectCanonicalRequestPropInit. The UploadObjectCanonicalRequest property resolves that
 * contract through Options once and caches it for later calls.
 */
#pragma warning disable
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.Comm.Comm;

    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
    /// <summary>
    /// Returns one descriptor per serialized field of UploadObjectAssetRequest, in the order the
    /// JSON writer will emit them: _id, md5Hash, filelength, assetParameter,
    /// assetCategoryParameter. IsProperty is false on every entry, so each getter and setter reads
    /// or writes a field directly. Because JsonPropertyName is null, each JSON name comes from
    /// PropertyName, and any naming policy in the options is applied to it.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UploadObjectAssetRequestPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled in below. Adding a field without
        // raising it throws IndexOutOfRangeException, and leaving a slot unfilled leaves a null
        // entry.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

        // The setter's value! only silences the nullable warning and adds no runtime check. If the
        // JSON carries null for _id, null is stored in the field.
        var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj)._id,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj)._id = value!,
            IgnoreCondition = default,
            HasJsonInclude = default,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "_id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest).GetField("_id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };

        // With Converter left null, CreatePropertyInfo takes the string converter from the
        // supplied options, so converters registered there apply to this field.
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

        // md5Hash is carried as a plain string, and nothing in this metadata checks its length or
        // format.
        var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).md5Hash,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).md5Hash = value!,
            IgnoreCondition = default,
            HasJsonInclude = default,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "md5Hash",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest).GetField("md5Hash", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };

        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

        // filelength is a long with default NumberHandling, so the options decide number parsing.
        // With strict options, "1024" in quotes fails to read and only the bare number 1024 is
        // accepted.
        var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>()
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).filelength,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).filelength = value!,
            IgnoreCondition = default,
            HasJsonInclude = default,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "filelength",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest).GetField("filelength", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };

        // The generic argument must match the field type long, or the getter and setter delegates
        // will not fit the descriptor.
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info2);

        // assetParameter is mapped like the other string fields, under its own field name.
        var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).assetParameter,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).assetParameter = value!,
            IgnoreCondition = default,
            HasJsonInclude = default,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "assetParameter",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest).GetField("assetParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };

        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        // assetCategoryParameter is the last of the five descriptors and fills the final slot.
        var info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).assetCategoryParameter,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest)obj).assetCategoryParameter = value!,
            IgnoreCondition = default,
            HasJsonInclude = default,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "assetCategoryParameter",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectAssetRequest).GetField("assetCategoryParameter", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };

        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

        // The finished array goes back to the code that builds the UploadObjectAssetRequest
        // contract, which turns it into that type's property list.
        return properties;
    }
        /// <summary>
        /// ??= fills the cache on the first read only. Options.GetTypeInfo routes the request back
        /// through this context's resolver, and the cast relies on it returning the generic info
        /// for exactly this type.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest> UploadObjectCanonicalRequest => _UploadObjectCanonicalRequest ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest>)Options.GetTypeInfo(typeof(Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest));
    /// <summary>
    /// Builds the contract for UploadObjectCanonicalRequest under the given options. This is either
    /// a wrapper around a runtime custom converter or a plain object contract.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest> Create_UploadObjectCanonicalRequest(global::System.Text.Json.JsonSerializerOptions options)
    {
        // If the options register a custom converter for this type, the helper yields type info
        // built around that converter, and the object contract below is never created.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest> jsonTypeInfo))
        {
            // Passing null for the parameterized creator and for constructor metadata means
            // deserialization always uses the parameterless constructor.
            // PropertyMetadataInitializer captures the same options, so the deferred call to
            // UploadObjectCanonicalRequestPropInit builds its properties under those options and
            // only when they are first needed.
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest>
            {
                // During deserialization this creates an empty instance first, and the property
                // setters fill it afterwards.
                ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => UploadObjectCanonicalRequestPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = null
            };

            // CreateObjectInfo merges the descriptor with the options into the final contract.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestWorkCommunication.UploadObjectCanonicalRequest>(options, objectInfo);
            // Default number handling on the type leaves each number to the options and to
            // per-property settings.
            jsonTypeInfo.NumberHandling = default;
        }

        // This runs on both branches, so even the converter-based info records this context as its
        // resolver.
        jsonTypeInfo.OriginatingResolver = this;
        // The caller receives either the converter-backed info or the freshly built object
        // contract.
        return jsonTypeInfo;
    }
    }
