/*
 * Supplies the System.Text.Json type information for AdminActualLoginRequest within this
 * serializer context. It first tries to obtain type info from a converter for the given options,
 * and only otherwise assembles object metadata from a parameterless constructor and a separate
 * property initializer.
 */
using System.Text.Json;
using Google.Protobuf;
using System.Text.Json.Serialization;
using Velletra.Comm.Content;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Comm.RestApi.Types;
using System.Runtime.CompilerServices;
using RestUserCommunication = Velletra.Comm.Comm.RestApi.RestUserCommunication;
using System;

#pragma warning disable RCS0056 // A line is too long.

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest> Create_AdminActualLoginRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this helper succeeds, the type info it outputs is kept unchanged apart from the
            // resolver stamp below; otherwise the metadata is built from scratch.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest> jsonTypeInfo))
            {
                // SerializeHandler is null, so writing goes through the property metadata from
                // AdminActualLoginRequestPropInit, which receives the same options.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest>
                {
                    // Instances come from the parameterless constructor, so reading creates the
                    // object first and then fills its properties, not through constructor
                    // parameters.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdminActualLoginRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.AdminActualLoginRequest>(options, objectInfo);
                // Null sets no number handling for this type itself.
                jsonTypeInfo.NumberHandling = null;
            }
            // This is set in both branches, so every returned instance reports this context as its
            // resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
