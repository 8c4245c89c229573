/*
 * Supplies System.Text.Json metadata for admin REST request types so they can be read and written
 * without reflection-based discovery. The typed properties cache type info resolved through
 * Options, and the Create method builds object metadata for PasswordChangeRequest. The PropInit
 * methods describe each public field with typed getter and setter delegates. For
 * PasswordChangeRequest, the field metadata is built only when the serializer first needs the
 * properties, because it is passed as a deferred initializer rather than built up front.
 */
#pragma warning disable CS0649
#pragma warning disable CS1591
#pragma warning disable CS3021
#pragma warning disable CA1018
#pragma warning disable CA1050
#pragma warning disable IDE1006
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Text.Encodings.Web;
using System;
using Velletra.Comm.Comm;
using Velletra.Comm.Comm.RestApi;
using Velletra.Base;
using Velletra.Comm.Content;

#nullable disable
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the field metadata for AdminLoginRequest: email, password and mfaToken, all
        /// strings, in that order.
        /// </summary>
        private static JsonPropertyInfo[] AdminLoginRequestPropInit(JsonSerializerOptions options)
        {
            // The array size must match the number of fields filled below, since any unset slot
            // stays null.
            var properties = new JsonPropertyInfo[3];

            // IsProperty is false because email is a field, not a property; the getter and setter
            // cast the untyped object to read or write it directly. With JsonPropertyName null,
            // the JSON name comes from PropertyName and whatever naming policy the options carry.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).email,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).email = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest).GetField("email", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            // Binds the description to the given options, so converters and policies from those
            // options apply to this field.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).password,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).password = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "password",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest).GetField("password", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // With IgnoreCondition null, whether a null mfaToken is written is left to the
            // options' default ignore setting.
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).mfaToken,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest)obj).mfaToken = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "mfaToken",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminLoginRequest).GetField("mfaToken", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // The array index order is the order the fields are written in JSON, unless other
            // ordering settings in the options override it.
            return properties;
        }

        /// <summary>
        /// Typed entry point for PasswordChangeRequest metadata; the first access resolves it and
        /// later accesses reuse it.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest> PasswordChangeRequest
        {
            // The ??= stores the first non-null result in _PasswordChangeRequest. GetTypeInfo goes
            // through the options' resolver rather than calling Create_PasswordChangeRequest
            // directly, so a resolver configured on the options decides what comes back. The cast
            // works because the result is requested by the same type.
            get => _PasswordChangeRequest ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest));
        }

        /// <summary>
        /// Produces the type info for PasswordChangeRequest on request from the resolver, using the
        /// options it receives.
        /// </summary>
        private JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest> Create_PasswordChangeRequest(JsonSerializerOptions options)
        {
            // If the options hold a custom converter for this type, this returns type info
            // wrapping that converter, and the object metadata below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest> jsonTypeInfo))
            {
                // Deserialization creates the object with its parameterless constructor and then
                // fills fields one by one; no parameterized constructor is used.
                JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PasswordChangeRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Array.Empty<System.Type>(), modifiers: null),
                    SerializeHandler = null,
                };

                // SerializeHandler null leaves no fast path, so writing always walks the field
                // metadata from PasswordChangeRequestPropInit.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest>(options, objectInfo);
                // Null means the type takes its number handling from the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both the converter and the metadata branch, so either result is marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the field metadata for PasswordChangeRequest: currentPassword then newPassword,
        /// both strings.
        /// </summary>
        private static JsonPropertyInfo[] PasswordChangeRequestPropInit(JsonSerializerOptions options)
        {
            // Two slots for the two fields below; the count and the indexes have to stay in step
            // if a field is added.
            var properties = new JsonPropertyInfo[2];

            // The reflection lookup in AttributeProviderFactory finds the field by name across
            // public and non-public instance members, and runs only when attribute data is
            // requested.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest)obj).currentPassword,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest)obj).currentPassword = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "currentPassword",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest).GetField("currentPassword", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            // Each CreatePropertyInfo call depends only on its own description, so the two fields
            // can be reordered by swapping their indexes.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest),
                Converter = null,
                Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest)obj).newPassword,
                Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest)obj).newPassword = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "newPassword",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PasswordChangeRequest).GetField("newPassword", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!,
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            return properties;
        }

        /// <summary>
        /// Typed entry point for PatchObjectMetadataRequestAdmin metadata, cached the same way as
        /// PasswordChangeRequest.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin> PatchObjectMetadataRequestAdmin
        {
            // The first non-null result is kept in _PatchObjectMetadataRequestAdmin, and the
            // options' resolver produces the value.
            get => _PatchObjectMetadataRequestAdmin ??= (JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin));
        }
    }
}
#pragma warning restore CS0649
#pragma warning restore CS1591
#pragma warning restore CS3021
#pragma warning restore CA1018
#pragma warning restore CA1050
#pragma warning restore IDE1006
#nullable restore
