/*
 * Supplies System.Text.Json source-generated metadata for ObjectInstantiationRequest as one part
 * of the serialization context. The public property fetches the metadata through the context's
 * options and caches it. The private factory builds that metadata: a converter found at run time
 * takes precedence, and otherwise object metadata is assembled from a parameterless constructor
 * and a property initializer. Either way, the result is stamped with this context as its
 * originating resolver.
 */
#pragma warning disable 8618 // In this part of codegen we don't check for non-nullable members being null

#nullable enable annotations

#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8603

namespace Velletra.Comm.Comm
{
    using global::Velletra.Comm.Content;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest> ObjectInstantiationRequest
        {
            // The ??= makes the options lookup happen only while the field is null, so later reads
            // return the cached instance.
            get => _ObjectInstantiationRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest> Create_ObjectInstantiationRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this helper returns true, the metadata it yields is used as is, the object-info
            // block is skipped, and only the resolver stamp below applies.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest>
                {
                    ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ObjectInstantiationRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.ObjectInstantiationRequest>(options, objectInfo);
                // Null leaves number handling to the options-level setting.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore 8601
#pragma warning restore 8602
#pragma warning restore 8603
