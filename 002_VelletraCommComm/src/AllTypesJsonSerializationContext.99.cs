/*
 * Supplies System.Text.Json metadata for two nested types of RoomMetadataRestAdmin, the customer
 * and owner records, so the serializer can read and write them without discovering their members
 * by reflection. Each public property lazily fetches and caches its type info through
 * Options.GetTypeInfo. Each Create_ method either takes a runtime custom converter registered in
 * the options or builds object metadata from a parameterless constructor plus a member-initializer
 * callback. The initializer, such as RoomMetadataAdminCustomerPropInit, describes each field with
 * a getter and setter delegate.
 */
using System;
using System.Reflection;
using System.Text.Json;
using Velletra.Comm.Comm.RestApi;
using System.Text.Json.Serialization.Metadata;
using System.Text.Json.Serialization;

namespace Velletra.Comm.Comm;

#nullable disable

internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
{
    public JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminCustomer> RoomMetadataAdminCustomer
    {
        get
        {
            // The first access resolves the metadata through Options and stores it, and later
            // reads return the stored instance. If two threads race here, both resolve, and the
            // last assignment wins.
            return _RoomMetadataAdminCustomer ?? (_RoomMetadataAdminCustomer = (JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminCustomer>)Options.GetTypeInfo(typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer)));
        }
    }

    private JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminCustomer> Create_RoomMetadataAdminCustomer(JsonSerializerOptions options)
    {
        // If the options carry a custom converter for this type, that converter's type info is
        // used as is, and the field-based description below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<RoomMetadataRestAdmin.RoomMetadataAdminCustomer>(options, out JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminCustomer> jsonTypeInfo))
        {
            // Instances come from the parameterless constructor, and the fields are assigned
            // afterwards through setters, so no constructor parameters are bound. Member metadata
            // is built lazily, only when the serializer calls PropertyMetadataInitializer.
            JsonObjectInfoValues<RoomMetadataRestAdmin.RoomMetadataAdminCustomer> infoValues = new JsonObjectInfoValues<RoomMetadataRestAdmin.RoomMetadataAdminCustomer>
            {
                ObjectCreator = () => new RoomMetadataRestAdmin.RoomMetadataAdminCustomer(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (JsonSerializerContext _) => RoomMetadataAdminCustomerPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RoomMetadataRestAdmin.RoomMetadataAdminCustomer>(options, infoValues);
            // A null NumberHandling leaves number handling to whatever the options specify.
            jsonTypeInfo.NumberHandling = null;
        }
        // Both branches mark this context as the resolver that produced the metadata.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the two public string fields, _id and name, in that order. Because IsProperty is
    /// false, the accessors read and write fields directly.
    /// </summary>
    private static JsonPropertyInfo[] RoomMetadataAdminCustomerPropInit(JsonSerializerOptions options)
    {
        // Slot 0 is filled inline for _id. Slot 1 starts as null and is filled at the end once the
        // name descriptor is ready, so the array has no null left when it is returned.
        JsonPropertyInfo[] obj = new JsonPropertyInfo[2]
        {
            JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer),
                Converter = null,
                Getter = (object obj) => ((RoomMetadataRestAdmin.RoomMetadataAdminCustomer)obj)._id,
                Setter = delegate(object obj, string value)
                {
                    ((RoomMetadataRestAdmin.RoomMetadataAdminCustomer)obj)._id = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "_id",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer).GetField("_id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            }),
            null
        };
        // JsonPropertyName is null, so there is no attribute-supplied name override. The JSON name
        // derives from "name", subject to any naming policy in the options.
        JsonPropertyInfoValues<string> infoValues = new JsonPropertyInfoValues<string>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer),
            Converter = null,
            Getter = (object obj) => ((RoomMetadataRestAdmin.RoomMetadataAdminCustomer)obj).name,
            Setter = delegate(object obj, string value)
            {
                ((RoomMetadataRestAdmin.RoomMetadataAdminCustomer)obj).name = value;
            },
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "name",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(RoomMetadataRestAdmin.RoomMetadataAdminCustomer).GetField("name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        };
        // Fills the reserved second slot. Without this step, the serializer would receive a null
        // entry for name.
        obj[1] = JsonMetadataServices.CreatePropertyInfo(options, infoValues);
        return obj;
    }

    public JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminOwner> RoomMetadataAdminOwner
    {
        get
        {
            return _RoomMetadataAdminOwner ?? (_RoomMetadataAdminOwner = (JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminOwner>)Options.GetTypeInfo(typeof(RoomMetadataRestAdmin.RoomMetadataAdminOwner)));
        }
    }

    private JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminOwner> Create_RoomMetadataAdminOwner(JsonSerializerOptions options)
    {
        // This is the same converter check as for the customer type. Only when no converter
        // applies are the owner's fields described through RoomMetadataAdminOwnerPropInit.
        if (!TryGetTypeInfoForRuntimeCustomConverter<RoomMetadataRestAdmin.RoomMetadataAdminOwner>(options, out JsonTypeInfo<RoomMetadataRestAdmin.RoomMetadataAdminOwner> jsonTypeInfo))
        {
            JsonObjectInfoValues<RoomMetadataRestAdmin.RoomMetadataAdminOwner> infoValues = new JsonObjectInfoValues<RoomMetadataRestAdmin.RoomMetadataAdminOwner>
            {
                ObjectCreator = () => new RoomMetadataRestAdmin.RoomMetadataAdminOwner(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = (JsonSerializerContext _) => RoomMetadataAdminOwnerPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(RoomMetadataRestAdmin.RoomMetadataAdminOwner).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RoomMetadataRestAdmin.RoomMetadataAdminOwner>(options, infoValues);
            jsonTypeInfo.NumberHandling = null;
        }
        // The resolver is set on both the converter-based and the constructed metadata before it
        // is returned.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
