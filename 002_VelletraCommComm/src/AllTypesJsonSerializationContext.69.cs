/*
 * Describes to System.Text.Json the eight public instance fields of JoinConfigResponseData so that
 * JSON can be read into and written from that type without looking up its members by reflection at
 * run time. The single method builds one entry per field. Each entry pairs a typed getter and
 * setter delegate with the field's name and with null settings, so the converter, ignore rule and
 * number handling all come from the JsonSerializerOptions passed in. A field not listed in the
 * returned array has no member entry here.
 */
namespace Velletra.Comm.Comm
{
  internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext
  {
    /// <summary>
    /// The same options object goes into every CreatePropertyInfo call below, so all eight entries
    /// share its naming policy, converters and defaults. Entries built for one options instance
    /// should not be reused with another.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] JoinConfigResponseDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
      // The length must equal the number of slots filled below. Adding a field without raising it
      // throws IndexOutOfRangeException on the extra store, and raising it without filling the
      // slot leaves a null element.
      global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
      // The generic argument is the member type the serializer uses to pick a converter. It must
      // match the field's declared type, or the getter and setter lambdas stop compiling.
      var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
      {
        // IsProperty false marks id as a field, not a property. IsPublic true lets it take part
        // without a JsonInclude attribute, which is why HasJsonInclude stays false.
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).id,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).id = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "id",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      // Because Converter is null, the string converter for this entry is resolved from options at
      // this point.
      properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
      // For the bool active, IgnoreCondition null defers to options.DefaultIgnoreCondition. With
      // WhenWritingDefault, for example, active is left out of the output whenever it is false.
      var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).active,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).active = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "active",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("active", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
      // customSlug is spelled with a capital S, so the key written depends on the naming policy.
      // Under CamelCase it stays "customSlug", since only the first character is lowered.
      var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).customSlug,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).customSlug = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "customSlug",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("customSlug", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
      // With no converter given, expiresAt uses the built-in DateTime handling, which reads and
      // writes ISO 8601 text. Input in another shape raises JsonException unless options register
      // their own DateTime converter.
      var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).expiresAt,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).expiresAt = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "expiresAt",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("expiresAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
      // guestOptions holds a nested object, so the options must be able to supply metadata for
      // JoinConfigGuestOptions as well. Its fields are described by that type's own metadata, not
      // by this array.
      var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigGuestOptions>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).guestOptions,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).guestOptions = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "guestOptions",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("guestOptions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
      // Under the default replace behaviour, reading instanceOptions builds a new
      // JoinConfigInstanceOptions and the setter stores that reference, rather than filling in an
      // instance the field already held.
      var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigInstanceOptions>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).instanceOptions,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).instanceOptions = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "instanceOptions",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("instanceOptions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
      // name is another plain string field. A missing "name" key in the input leaves the field
      // untouched, because the setter runs only for keys that are present.
      var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).name,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).name = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "name",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
      // room fills the last slot. Its key is formed from the member name under the naming policy,
      // in the same way as the other entries.
      var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
      {
        IsProperty = false,
        IsPublic = true,
        IsVirtual = false,
        DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData),
        Converter = null,
        Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).room,
        Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData)obj).room = value,
        IgnoreCondition = null,
        HasJsonInclude = false,
        IsExtensionData = false,
        NumberHandling = null,
        PropertyName = "room",
        JsonPropertyName = null,
        AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestRoomCommunication.JoinConfigResponseData).GetField("room", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
      };
      // Index 7 is the highest valid index for the eight-element array created above.
      properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
      // The array lists the fields in a fixed order, id first and room last. Each slot holds the
      // entry built from the matching info object.
      return properties;
    }
  }
}
