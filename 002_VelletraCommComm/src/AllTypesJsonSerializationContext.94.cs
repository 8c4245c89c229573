/*
 * Describes to System.Text.Json how RoomMemberRest objects and arrays of them map to JSON. The
 * public properties look up metadata through Options and keep the first result. Options then calls
 * Create_RoomMemberRest, which either takes metadata from a converter or builds object metadata.
 * In the second case, RoomMemberRestPropInit supplies the per-field accessors when the serializer
 * first needs them. Each field's JSON name is the C# field name, passed through any naming policy
 * in the options.
 */
#nullable disable
namespace Velletra.Comm.Comm;

partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest> RoomMemberRest
    {
        // The ??= runs the lookup only while the backing field is null, so later reads return the
        // same instance without asking Options again. The cast is needed because GetTypeInfo
        // returns the non-generic base type.
        get => _RoomMemberRest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest));
    }

    /// <summary>
    /// Builds the metadata for RoomMemberRest that Options asks for, and marks this context as its
    /// source. Both branches end at the same two assignments after the if block.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest> Create_RoomMemberRest(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When the options hold a converter for RoomMemberRest, the metadata built around that
        // converter is used and the field-by-field description below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RoomMemberRest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest> jsonTypeInfo))
        {
            // Describes how to create an instance and where its members come from, without
            // reflecting over the type at run time.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RoomMemberRest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RoomMemberRest>
            {
                // Deserialization starts from the parameterless constructor and then assigns each
                // field from JSON through the setters below. Fields missing from the JSON keep
                // their constructor values.
                ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RoomMemberRest(),
                PropertyMetadataInitializer = _ => RoomMemberRestPropInit(options),
                ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
            };
            // Combines the creator and the member initializer with the options into a typed
            // JsonTypeInfo.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest>(options, objectInfo);
            // With null, this type sets no number handling of its own, so the behaviour set in the
            // options applies.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set in both branches, so the metadata records this context as the resolver that produced
        // it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Returns one JsonPropertyInfo per serialized field, six in all. The metadata from
    /// Create_RoomMemberRest calls it lazily through PropertyMetadataInitializer, using the options
    /// captured there rather than the lambda's argument. Every entry describes a public instance
    /// field, because IsProperty is false. Each has no custom converter, so the options supply the
    /// converter for the member type.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RoomMemberRestPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The array size must match the number of entries filled below. A larger size would leave
        // null slots, and a smaller one would throw IndexOutOfRangeException.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];
        // The email string field. A null value reads and writes as JSON null. The ! operators only
        // quiet nullability warnings and do nothing at run time.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // Each getter and setter casts the object to RoomMemberRest, so it is only valid on
            // instances of that type.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).email!,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).email = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "email",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        // The array index sets the order in which the members are listed in this metadata.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        // The status string field, described the same way as email.
        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            // AttributeProviderFactory finds the field by name through reflection when attributes
            // on it are requested. Renaming the C# field requires changing PropertyName and the
            // GetField string together.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).status!,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).status = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "status",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("status", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // The hidden bool field. It has no null state, so JSON null cannot be assigned to it.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // This type uses no Converter, so the options' bool converter handles true and false.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).hidden,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).hidden = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "hidden",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("hidden", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);
        // The inviteDate field is a nullable DateTime, so JSON null sets it to null. A present
        // value goes through the options' DateTime converter, which reads and writes ISO 8601 text
        // by default.
        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
        {
            // The getter returns the DateTime? value as is. A null field is written as JSON null
            // because IgnoreCondition is null.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).inviteDate,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).inviteDate = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "inviteDate",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("inviteDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime?>(options, info3);
        // The lastAccess field, a nullable DateTime handled like inviteDate.
        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).lastAccess,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).lastAccess = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "lastAccess",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("lastAccess", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime?>(options, info4);
        // The watermarkEnabled bool field, handled like hidden.
        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            // When the JSON has no watermarkEnabled member, the setter is not called and the field
            // keeps its constructor value.
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).watermarkEnabled,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RoomMemberRest)obj).watermarkEnabled = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "watermarkEnabled",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest).GetField("watermarkEnabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
        };
        // This fills the last slot, index 5, so all six positions are now set.
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
        // The caller receives the array and uses it as the complete member list of RoomMemberRest.
        return properties;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest[]> RoomMemberRestArray
    {
        // Same caching pattern as RoomMemberRest, but for arrays. The array metadata obtained from
        // Options uses the element metadata above for each item.
        get => _RoomMemberRestArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RoomMemberRest[]>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RoomMemberRest[]));
    }
}
