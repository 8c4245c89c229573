/*
 * Supplies System.Text.Json metadata for two admin REST payload types, RoomThumbnailAssignment and
 * UpdateRoomMetadataRequest, as part of a serializer context. Each public property returns a
 * cached JsonTypeInfo, fetched once through the context's Options. Each Create_ method first
 * defers to a converter registered in the options at runtime. Otherwise it describes the type as
 * an object made by its parameterless constructor, with members supplied by a property-init
 * helper. Either way, the result is marked with this context as its originating resolver.
 */
namespace Velletra.Comm.Comm {
	internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
	{
		public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment> RoomThumbnailAssignment
		{
			// The null-coalescing assignment caches the first lookup, so later reads return the
			// same instance. The cast holds because GetTypeInfo is asked for exactly this type.
			get => _RoomThumbnailAssignment ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment));
		}

		private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment> Create_RoomThumbnailAssignment(global::System.Text.Json.JsonSerializerOptions options)
		{
			// When the options carry a custom converter for this type, the helper yields type info
			// built around it, and the object description below is skipped.
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment> jsonTypeInfo))
			{
				var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment>
				{
					// Deserialization creates an instance with the parameterless constructor and
					// then fills its members one at a time. No parameterized constructor is
					// described.
					ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment(),
					ObjectWithParameterizedConstructorCreator = null,
					PropertyMetadataInitializer = _ => RoomThumbnailAssignmentPropInit(options),
					ConstructorParameterMetadataInitializer = null,
					ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment>(options, objectInfo);
				// Null means no type-level override, so number handling falls back to whatever the
				// options specify.
				jsonTypeInfo.NumberHandling = null;
			}

			// This runs on both branches, so even converter-backed info records this context as
			// its source.
			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}

		private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] RoomThumbnailAssignmentPropInit(global::System.Text.Json.JsonSerializerOptions options)
		{
			// The array has a single slot because the type contributes exactly one member.
			var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

			var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
			{
				// IsProperty false marks filename as a field. The getter and setter below cast the
				// boxed object and read or write that field directly.
				IsProperty = false,
				IsPublic = true,
				IsVirtual = false,
				DeclaringType = typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment),
				Converter = null,
				Getter = static obj => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment)obj).filename,
				Setter = static (obj, value) => ((global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment)obj).filename = value!,
				IgnoreCondition = null,
				HasJsonInclude = false,
				IsExtensionData = false,
				NumberHandling = null,
				PropertyName = "filename",
				JsonPropertyName = null,
				AttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.RoomThumbnailAssignment).GetField("filename", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
			};
			properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

			return properties;
		}

		public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest> UpdateRoomMetadataRequest
		{
			// This uses the same lazy, cached lookup as the RoomThumbnailAssignment property,
			// keyed to UpdateRoomMetadataRequest.
			get => _UpdateRoomMetadataRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest));
		}

		private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest> Create_UpdateRoomMetadataRequest(global::System.Text.Json.JsonSerializerOptions options)
		{
			// This mirrors Create_RoomThumbnailAssignment: a runtime converter wins; otherwise the
			// type gets object metadata from its parameterless constructor, with members from
			// UpdateRoomMetadataRequestPropInit.
			if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest> jsonTypeInfo))
			{
				var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest>
				{
					ObjectCreator = () => new global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest(),
					ObjectWithParameterizedConstructorCreator = null,
					PropertyMetadataInitializer = _ => UpdateRoomMetadataRequestPropInit(options),
					ConstructorParameterMetadataInitializer = null,
					ConstructorAttributeProviderFactory = () => typeof(global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
					SerializeHandler = null
				};

				jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.RestApi.RestAdminCommunication.UpdateRoomMetadataRequest>(options, objectInfo);
				jsonTypeInfo.NumberHandling = null;
			}

			// As above, both paths tag the info with this context before returning it.
			jsonTypeInfo.OriginatingResolver = this;
			return jsonTypeInfo;
		}
	}
}
