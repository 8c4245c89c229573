/*
 * Supplies System.Text.Json metadata for the REST avatar types without reflecting over them at
 * runtime. AvatarDataRestPropInit turns each of the eight public instance fields of AvatarDataRest
 * into a property descriptor with static getter and setter delegates, built against the caller's
 * options. Its first field holds an AvatarSelectionDataRest, so serializing it needs that type's
 * metadata, which the AvatarSelectionDataRest property resolves through Options and caches. The
 * context is also an IJsonTypeInfoResolver, so options can ask it for type metadata.
 */
#pragma warning disable 1591 // undocumented XML

using System;
using System.Diagnostics.CodeAnalysis;


using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Interface;

using System.Text.Json.Nodes;

using Velletra.Comm.Comm.RestApi;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the member list for AvatarDataRest from the given options. Each slot pairs a
        /// JsonPropertyInfoValues record (field name, declaring type, accessors, defaults) with
        /// JsonMetadataServices.CreatePropertyInfo, whose generic argument must equal the field's
        /// type. The array index sets the order in which members are handled, so avatarBodyV2 is
        /// written first and handsScale last.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AvatarDataRestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. Adding a field without
            // raising it throws IndexOutOfRangeException, and removing one leaves a null slot.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
            // avatarBodyV2 is a nested object, not a scalar. Because Converter is null, its
            // converter is resolved from the options for AvatarSelectionDataRest, the type whose
            // cached metadata is exposed at the end of this class.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Comm.Comm.RestApi.AvatarSelectionDataRest>
            {
                // False because these members are fields; IsVirtual stays false for the same
                // reason.
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).avatarBodyV2,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).avatarBodyV2 = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "avatarBodyV2",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("avatarBodyV2", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Binding happens here: options supply the converter and naming policy that the bare
            // values above leave at their defaults.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Comm.Comm.RestApi.AvatarSelectionDataRest>(options, info0);
            // avatarHands is a plain string field. The value! in its setter only silences a
            // nullable warning, so a JSON null can still be stored.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).avatarHands,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).avatarHands = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "avatarHands",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("avatarHands", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Same binding step as for slot 0, using the string converter.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // primaryColor carries its colour as text, so any format check is left to the code
            // that reads the field.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).primaryColor,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).primaryColor = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "primaryColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("primaryColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Stored at index 2, directly before secondaryColor.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // secondaryColor mirrors primaryColor: a string field with default handling and an
            // auto-derived name.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).secondaryColor,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).secondaryColor = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "secondaryColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("secondaryColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Index 3 completes the four reference-typed members; the remaining four are value
            // types.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            // showHandsLocal is a bool, so the default converter accepts only JSON true or false
            // tokens. The value! in the setter has no effect on a non-nullable value type.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).showHandsLocal,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).showHandsLocal = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "showHandsLocal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("showHandsLocal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Index 4; showHandsRemote follows with the same layout.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);
            // Paired with showHandsLocal and built the same way.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).showHandsRemote,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).showHandsRemote = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "showHandsRemote",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("showHandsRemote", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Index 5, the last bool member.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
            // bodyScale is a float. NumberHandling is default, so the options decide whether a
            // quoted number such as "1.5" is accepted. Under strict handling only a bare 1.5 is
            // read.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).bodyScale,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).bodyScale = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "bodyScale",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("bodyScale", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Index 6; the float converter is taken from the options.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info6);
            // handsScale follows the same float rules as bodyScale.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).handsScale,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.AvatarDataRest)obj).handsScale = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "handsScale",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.AvatarDataRest).GetField("handsScale", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance)
            };
            // Index 7 is the last slot, matching the array length of 8.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info7);
            // The caller receives the array with every index filled and owns it from here.
            return properties;
        }

        /// <summary>
        /// Exposes metadata for AvatarSelectionDataRest, the type of avatarBodyV2. The first read
        /// calls Options.GetTypeInfo and stores the result in _AvatarSelectionDataRest; later reads
        /// return that cached instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.AvatarSelectionDataRest> AvatarSelectionDataRest
        {
            // The ??= is not atomic, so two threads reading this at once may both resolve
            // metadata. The later store then replaces the earlier one.
            get => _AvatarSelectionDataRest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.AvatarSelectionDataRest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.AvatarSelectionDataRest));
        }
    }
}
