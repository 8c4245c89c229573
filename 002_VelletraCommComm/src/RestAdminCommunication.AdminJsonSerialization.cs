/*
 * Supplies System.Text.Json metadata for the PatchObjectMetadataRequestAdmin request as part of a
 * serializer context. Create_PatchObjectMetadataRequestAdmin uses a converter-based type info when
 * TryGetTypeInfoForRuntimeCustomConverter yields one, and otherwise builds object metadata from a
 * parameterless constructor and a property initializer; either result is marked as coming from
 * this context.
 */
using Velletra.Comm.Comm.RestApi;
using Velletra.Comm.Content;
using System.CodeDom.Compiler;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.Comm.Comm
{
	internal partial
	class AllTypesJsonSerializationContext: JsonSerializerContext, IJsonTypeInfoResolver
	{
		public JsonTypeInfo<RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin>
			PatchObjectMetadataRequestAdmin
		{
			get;
		}

		private JsonTypeInfo<RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin>
			Create_PatchObjectMetadataRequestAdmin(
				JsonSerializerOptions options)
		{

			if (
				!TryGetTypeInfoForRuntimeCustomConverter<RestApi.RestAdminCommunication.
					PatchObjectMetadataRequestAdmin>(
					options, out JsonTypeInfo<RestApi.RestAdminCommunication.
						PatchObjectMetadataRequestAdmin> jsonTypeInfo))
			{
				// No fast-path SerializeHandler is set, so serialization goes through the property
				// metadata, and with no constructor-parameter metadata, instances come from the
				// parameterless constructor.
				JsonObjectInfoValues<RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin>
					objectInfo =
						new JsonObjectInfoValues<
							RestApi.RestAdminCommunication.PatchObjectMetadataRequestAdmin>
						{
							ObjectCreator =
								() => new RestApi.RestAdminCommunication.
									PatchObjectMetadataRequestAdmin(),
							PropertyMetadataInitializer =
								_ => PatchObjectMetadataRequestAdminPropInit(
									options),
							ConstructorParameterMetadataInitializer =
								null,
							ConstructorAttributeProviderFactory =
								() => typeof(
										RestApi.RestAdminCommunication.
											PatchObjectMetadataRequestAdmin)
									.GetConstructor(
										System.Reflection
											.BindingFlags.Public |
										System.Reflection
											.BindingFlags.Instance |
										System.Reflection
											.BindingFlags.NonPublic,
										null,
										System.Array
											.Empty<System.
												Type>(),
										null),
							SerializeHandler =
								null
						};

				jsonTypeInfo = JsonMetadataServices
					.CreateObjectInfo<RestApi.RestAdminCommunication.
						PatchObjectMetadataRequestAdmin>(
						options, objectInfo);
				// Default number handling is strict, so numeric properties are read and written
				// only as JSON numbers, not quoted strings.
				jsonTypeInfo.NumberHandling = default;
			}

			// This is set on both paths, including the converter-based one.
			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}
	}
}
