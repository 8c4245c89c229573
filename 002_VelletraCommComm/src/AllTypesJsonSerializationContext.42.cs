using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Collections.Generic;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using Velletra.Comm;
using Velletra.Comm.Comm;
using Velletra.Comm.Room;

#pragma warning disable CS8618
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
    //Everything under here is auto-generated, do not edit beyond this point
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PatchObjectMetadataRequestPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[15];
        var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).filename,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).filename = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "filename",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("filename", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info0);
        var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mnx,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mnx = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mnx",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mnx", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info1);
        var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mny,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mny = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mny",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mny", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info2);
        var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mnz,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mnz = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mnz",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mnz", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info3);
        var info4 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxx,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxx = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mxx",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mxx", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info4);
        var info5 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxy,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxy = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mxy",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mxy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info5);
        var info6 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.Single>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxz,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).mxz = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "mxz",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("mxz", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.Single>>(options, info6);
        var info7 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.String>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).holoVersion,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).holoVersion = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "holoVersion",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("holoVersion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[7] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info7);
        var info8 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.String>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword1,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword1 = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "keyword1",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("keyword1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[8] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info8);
        var info9 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.String>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword2,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword2 = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "keyword2",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("keyword2", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[9] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info9);
        var info10 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.String>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword3,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).keyword3 = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "keyword3",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("keyword3", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[10] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info10);
        var info11 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.Dictionary<System.String, System.String>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).metadata,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).metadata = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "metadata",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("metadata", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[11] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.Dictionary<System.String, System.String>>(options, info11);
        var info12 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.Dictionary<System.String, System.String>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).holoMetadata,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).holoMetadata = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "holoMetadata",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("holoMetadata", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[12] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.Dictionary<System.String, System.String>>(options, info12);
        var info13 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.String>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).name,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).name = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("name", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[13] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.String>(options, info13);
        var info14 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Nullable<System.DateTime>>
        {
            IsProperty = false,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest),
            Converter = null,
            Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).createdAt,
            Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest)obj).createdAt = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "createdAt",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.PatchObjectMetadataRequest).GetField("createdAt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public),
        };
        properties[14] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Nullable<System.DateTime>>(options, info14);
        return properties;

    }}
}
