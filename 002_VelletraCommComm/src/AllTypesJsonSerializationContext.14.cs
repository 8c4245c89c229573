/*
 * Supplies System.Text.Json source-generated contract metadata for UserAvatarSelectionData as one
 * piece of the partial serializer context. The public property caches the type info it gets from
 * Options on first access and returns that cached instance afterwards.
 * Create_UserAvatarSelectionData builds that metadata from the given options, unless the runtime
 * custom converter helper already yields it.
 */
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS1591
#pragma warning disable IL2026 // Suppress warnings about calling members annotated with 'RequiresUnreferencedCodeAttribute' when trimming
#pragma warning disable IL3050 // Suppress warnings about calling members annotated with 'RequiresDynamicCodeAttribute' when publishing Native AOT
#pragma warning disable SYSLIB1034
#pragma warning disable SYSLIB1223
#nullable disable annotations // Nullable annotations are missing, and so this file may produce nullability warnings.
#nullable enable warnings

namespace Velletra.Comm.Comm
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    using JsonCollectionOfTFloat = global::System.Collections.Generic.IList<float>;
    using JsonCollectionOfTPaginatedResponse = Velletra.Comm.Comm.RestApi.PaginatedResponse<Velletra.Comm.Comm.RestApi.UserProfileInfoRest>;
    using JsonCollectionOfTRoomMetadataRest = global::System.Collections.Generic.List<Velletra.Comm.Comm.RestApi.RoomMetadataRest>;
    using JsonCollectionOfTRoomMetadataRestArray = Velletra.Comm.Comm.RestApi.RoomMetadataRest[];
    using JsonCollectionOfTUserProfileInfoRest = global::System.Collections.Generic.List<Velletra.Comm.Comm.RestApi.UserProfileInfoRest>;
    using JsonDictionaryOfTStringString = global::System.Collections.Generic.IDictionary<string, string>;

    internal partial class AllTypesJsonSerializationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData> UserAvatarSelectionData => _UserAvatarSelectionData ??= (JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData>)Options.GetTypeInfo(typeof(global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData))!;
        /// <summary>
        /// Whichever branch supplies the info, it ends up tagged with this context as its
        /// originating resolver.
        /// </summary>
        private JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData> Create_UserAvatarSelectionData(JsonSerializerOptions options)
        {

            // When this helper returns true, its jsonTypeInfo is used as is and none of the object
            // metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData>(options, out JsonTypeInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData> jsonTypeInfo))
            {
                // With no parameterized-constructor creator and no constructor parameter metadata,
                // deserialization constructs the object parameterlessly and then sets properties;
                // a null SerializeHandler means serialization goes through property metadata
                // rather than a fast path.
                JsonObjectInfoValues<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData> objectInfo = new JsonObjectInfoValues<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData>
                {
                    // The property initializer captures options, so it is not static like this
                    // creator and ignores its own argument.
                    ObjectCreator = static () => new global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserAvatarSelectionDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, Array.Empty<global::System.Type>(), null),
                    SerializeHandler = null
                };

                // The constructor attribute provider above finds the parameterless constructor of
                // any visibility by reflection.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Velletra.Comm.Comm.LiveTypes.UserAvatarSelectionData>(options, objectInfo);
                // A null value leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so converter-derived info is attributed to this context too.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
