/*
 * Supplies System.Text.Json metadata for UploadAssetRequest within this serializer context. The
 * UploadAssetRequest property looks the metadata up through Options on first read and caches it.
 * Create_UploadAssetRequest builds that metadata: it uses a converter registered in the options if
 * one applies. Otherwise it describes an object made by the parameterless constructor, with
 * properties filled by UploadAssetRequestPropInit. Either way, the result is marked as coming from
 * this context.
 */
#pragma warning disable CS8669

namespace Velletra.Comm.Comm
{
	internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
	{
		private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest>? _UploadAssetRequest;
		/// <summary>
		/// Because of ??=, only the first read that finds the field null calls GetTypeInfo, and
		/// later reads return the stored instance.
		/// </summary>
		public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest> UploadAssetRequest => _UploadAssetRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest));
		private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest> Create_UploadAssetRequest(global::System.Text.Json.JsonSerializerOptions options)
		{
			// If the options hold a converter for this type, its type info is used and the object
			// description below is skipped.
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest> jsonTypeInfo))
			{
				global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest>
				{
					ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest(),
					ObjectWithParameterizedConstructorCreator = null,
					PropertyMetadataInitializer = (_) => UploadAssetRequestPropInit(options),
					ConstructorParameterMetadataInitializer = null,
					ConstructorAttributeProviderFactory = () => ((global::System.Type)typeof(global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest)).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestContentCommunication.UploadAssetRequest>(options, objectInfo);
				// A null value leaves the number handling set on the options in effect for this
				// type.
				jsonTypeInfo.NumberHandling = null;
			}

			// This is set in both branches, so info from a runtime converter is also tied to this
			// resolver.
			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}
	}
}
