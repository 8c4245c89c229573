/*
 * Describes to System.Text.Json how the ten public instance fields of ObjectInstantiationRequest
 * are read and written, without reflecting over members at run time.
 * ObjectInstantiationRequestPropInit takes the serializer options and fills one
 * JsonPropertyInfoValues record per field, with a typed getter, a setter and a JSON name.
 * JsonMetadataServices.CreatePropertyInfo then turns each record into a JsonPropertyInfo bound to
 * those options. The resulting array is the field list the serialization context uses for this
 * type, so its order is the order in which members are written. No state is kept between calls,
 * and every call builds fresh metadata for the options it is given.
 */
#pragma warning disable
#nullable enable

namespace Velletra.Comm.Comm {
    using global::Velletra.Comm.Comm.RestApi;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver {
        /// <summary>
        /// Each created property info resolves its converter, naming and number handling against
        /// the options passed here. Passing a different options instance yields metadata bound to
        /// that instance instead.
        /// </summary>
        private static JsonPropertyInfo[] ObjectInstantiationRequestPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of filled slots. Adding a field to the request type
            // means growing this to eleven and adding a matching info block; otherwise a slot
            // stays null or the new index throws IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[10];

            // Each block follows one pattern, shown here for instanceOwner. IsProperty false,
            // together with the GetField lookup below, marks a field rather than a property. The
            // getter and setter cast the boxed object to the request type, so handing them any
            // other object throws InvalidCastException. JsonPropertyName null makes PropertyName
            // the JSON key, subject to any naming policy on the options; with no policy the key is
            // exactly instanceOwner.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).instanceOwner,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).instanceOwner = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "instanceOwner",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("instanceOwner", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // A JSON null for this string passes through the setter as null; the ! only silences
            // the nullable warning and adds no check. If the key is absent when reading, the
            // setter is not called and the field keeps its initial value.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // objectMetadata maps to a JSON object whose members are all string pairs. For
            // example, {"a":"1"} becomes a dictionary holding key a with value 1.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
            {
                // Converter null leaves the dictionary converter to be chosen from the options by
                // type, so a converter registered there for Dictionary<string, string> applies
                // here too.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).objectMetadata,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).objectMetadata = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "objectMetadata",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("objectMetadata", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // A JSON null assigns null to objectMetadata, while an object with zero members yields
            // an empty dictionary rather than null.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, string>>(options, info1);

            // keyword1, keyword2 and keyword3 are three separate string fields, each with its own
            // key. They are not combined into an array, so the JSON must name them one by one.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword1,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword1 = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "keyword1",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("keyword1", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // The index written here fixes this field's position, making keyword1 the third member
            // written when a request is serialized.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // This block has the same shape as keyword1; only the name used in the getter, the
            // setter, PropertyName and GetField differs. All four must agree, or the attribute
            // lookup finds a different field or none.
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword2,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword2 = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "keyword2",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("keyword2", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // properties[3] must receive info3. Pairing an index with the wrong info still
            // compiles, but it writes the fields in a different order.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // AttributeProviderFactory is a deferred reflection call: GetField runs only when
            // something asks this property for its attribute provider, not while the array is
            // built.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword3,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).keyword3 = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "keyword3",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("keyword3", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // keyword3 ends up fifth in the output. When reading, a payload may list keys in any
            // order because matching is by name, with case sensitivity following
            // PropertyNameCaseInsensitive on the options.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // The BindingFlags include NonPublic as well as Public, so the lookup finds the field
            // by name whatever its accessibility. Reading and writing still go through the
            // compiled lambdas, not through that FieldInfo.
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).name,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).name = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // IgnoreCondition default leaves it to the options' default ignore condition whether a
            // null name is written as null or left out.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // userSet and userCategory are plain strings as well, and no conversion or validation
            // of their content happens at this level.
            var info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userSet,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userSet = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "userSet",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("userSet", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // The setter lambdas are static, so they cannot capture locals or the options and
            // depend only on their two arguments.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // IsExtensionData is false on every entry, so none of these fields collects unmatched
            // JSON keys. Such keys are skipped or rejected according to the options' unmapped
            // member handling.
            var info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userCategory,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userCategory = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "userCategory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("userCategory", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // userCategory is the eighth member written.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

            // userSort is the only numeric field, and NumberHandling default leaves number
            // handling to the options. With no handling set, only a JSON number such as 3 is
            // accepted, while a quoted "3" or a value beyond Int32 range fails with JsonException.
            var info8 = new JsonPropertyInfoValues<int>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userSort,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).userSort = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "userSort",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("userSort", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // For this int field the ! on value has no effect. A JSON null cannot be converted to
            // int, so deserialization fails rather than storing zero.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            // quickaccess is read and written as the JSON literals true and false. Other tokens
            // such as 1 or "true" are not converted to bool.
            var info9 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).quickaccess,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest)obj).quickaccess = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "quickaccess",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetField("quickaccess", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic),
            };

            // This is the last slot; after it, all ten indices from 0 through 9 are filled.
            properties[9] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info9);

            // The caller receives a new array each time. Nothing here caches it, so any sharing of
            // the metadata across calls happens outside this method.
            return properties;
        }
    }
}
