/*
 * Supplies System.Text.Json with metadata for two request types, UploadReleaseRequest and
 * CopyRoomRequest, built from explicit delegates instead of letting the serializer discover their
 * members. Each Create_ method first calls TryGetTypeInfoForRuntimeCustomConverter for the type.
 * Only when that returns false does it build object metadata from a parameterless constructor plus
 * a member list. UploadReleaseRequestPropInit supplies the upload member list as four string
 * fields, read and written through static lambdas. The CopyRoomRequest property caches whatever
 * Options resolves for its type, and both Create_ methods set this context as the originating
 * resolver before returning.
 */
namespace Velletra.Comm.Comm;

internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// The options argument is captured by the member initializer below, so member metadata is
    /// built against these same options rather than against the argument the library passes to that
    /// initializer.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest> Create_UploadReleaseRequest(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When this returns true, jsonTypeInfo already holds the out value and the object-building
        // branch is skipped. Only the resolver assignment after the block then applies to it.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest> jsonTypeInfo))
        {
            // ObjectCreator calls the parameterless constructor, so deserialization starts from an
            // empty instance and assigns fields one by one. The initializer lambda is not static
            // because it closes over options and ignores its own argument. The constructor lookup
            // by reflection runs only when its factory is invoked.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest> objectInfo = new()
            {
                ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest(),
                PropertyMetadataInitializer = _ => UploadReleaseRequestPropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest>(options, objectInfo);
            // Null sets no number handling at type level, so the setting on options governs.
            jsonTypeInfo.NumberHandling = null;
        }

        // This runs after both branches, so metadata from either path reports this context as its
        // resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Builds metadata for four members in a fixed order: version, product, updateMessage,
    /// filename. The array length of 4 and the indexes must change together if a member is added.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UploadReleaseRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // IsProperty false marks version as a field, which is why the attribute factory looks
            // it up with GetField. With JsonPropertyName null, the JSON name comes from
            // PropertyName, subject to any naming policy on options.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).version,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).version = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "version",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest).GetField("version", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
        };

        // Converter is null, so the string converter is taken from options when this info is
        // created.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // Maps the product field the same way. The null-forgiving operator in the Setter
            // changes no value, so whatever the converter yields, including null, is assigned.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).product,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).product = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "product",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest).GetField("product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
        };

        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // Renaming the updateMessage field means changing the Getter, Setter, PropertyName and
            // the GetField string together. The string lookup is not checked at compile time.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).updateMessage,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).updateMessage = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "updateMessage",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest).GetField("updateMessage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
        };

        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // No entry sets an order, so members are written in array order, and filename comes
            // last.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).filename,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest)obj).filename = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "filename",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.UploadReleaseRequest).GetField("filename", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
        };

        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        return properties;
    }

    /// <summary>
    /// The first read asks Options for CopyRoomRequest metadata and stores it in _CopyRoomRequest.
    /// Later reads return the stored instance without consulting Options again.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest> CopyRoomRequest
    {
        get => _CopyRoomRequest ?? (_CopyRoomRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest)));
    }

    /// <summary>
    /// Mirrors Create_UploadReleaseRequest for CopyRoomRequest, with the same converter check,
    /// parameterless construction and resolver assignment. Its member list comes from
    /// CopyRoomRequestPropInit.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest> Create_CopyRoomRequest(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest> jsonTypeInfo))
        {
            // The initializer captures options just as for uploads, so CopyRoomRequestPropInit
            // receives the options this method was called with.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest> objectInfo = new()
            {
                ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest(),
                PropertyMetadataInitializer = _ => CopyRoomRequestPropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.CopyRoomRequest>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
