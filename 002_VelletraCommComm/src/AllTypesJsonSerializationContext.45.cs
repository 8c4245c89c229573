/*
 * Supplies System.Text.Json metadata for UploadObjectRequest on this serializer context. The
 * public property asks Options for the type info once and caches it. Create_UploadObjectRequest
 * builds that info: it uses a converter registered in the options if there is one, and otherwise
 * describes an object made by its parameterless constructor, with properties from
 * UploadObjectRequestPropInit.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<RestContentCommunication.UploadObjectRequest>? _UploadObjectRequest;
        /// <summary>
        /// The first read resolves the info through Options and stores it in the field, and later
        /// reads return the stored instance.
        /// </summary>
        public JsonTypeInfo<RestContentCommunication.UploadObjectRequest> UploadObjectRequest => _UploadObjectRequest ??= (JsonTypeInfo<RestContentCommunication.UploadObjectRequest>)Options.GetTypeInfo(typeof(RestContentCommunication.UploadObjectRequest));
        private JsonTypeInfo<RestContentCommunication.UploadObjectRequest> Create_UploadObjectRequest(JsonSerializerOptions options)
        {
            // When the options hold a converter for this type, the info built around that
            // converter is kept and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<RestContentCommunication.UploadObjectRequest>(options, out JsonTypeInfo<RestContentCommunication.UploadObjectRequest> jsonTypeInfo))
            {
                JsonObjectInfoValues<RestContentCommunication.UploadObjectRequest> objectInfo = new()
                {
                    ObjectCreator = () => new RestContentCommunication.UploadObjectRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UploadObjectRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(RestContentCommunication.UploadObjectRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<RestContentCommunication.UploadObjectRequest>(options, objectInfo);
                // A null value leaves number handling to the options.
                jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
