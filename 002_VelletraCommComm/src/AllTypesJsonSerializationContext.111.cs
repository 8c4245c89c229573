/*
 * Supplies System.Text.Json metadata for protobuf repeated fields, string-keyed dictionaries, a
 * list of co-presence record entries and DateTime values, so these types can be serialized through
 * this context. Each public property fetches its JsonTypeInfo from Options.GetTypeInfo on first
 * read and caches it in a backing field, so later reads reuse that one instance. Each Create_
 * method builds the metadata for one type from a JsonSerializerOptions. It first lets
 * TryGetTypeInfoForRuntimeCustomConverter supply the info, and it describes the collection or
 * value itself only when that helper returns false. Both paths end by recording this context as
 * the OriginatingResolver.
 */
using Velletra.Comm.Comm.LiveTypes;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        // Collection types
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>> RepeatedFieldMetadataEntry
        {
            // The ??= fetches metadata only while the cached field is null. Options.GetTypeInfo
            // returns the non-generic JsonTypeInfo, so the cast narrows it to the typed form this
            // property exposes.
            get => _RepeatedFieldMetadataEntry ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>>)Options.GetTypeInfo(typeof(global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>));
        }

        /// <summary>
        /// Returns metadata that treats RepeatedField&lt;MetadataEntry&gt; as a JSON array whose
        /// items are MetadataEntry objects.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>> Create_RepeatedFieldMetadataEntry(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper returns true, its jsonTypeInfo is used unchanged apart from
            // OriginatingResolver, and none of the collection setup below runs.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>> jsonTypeInfo))
            {
                // JsonCollectionInfoValues carries only what the serializer cannot work out for
                // itself: how to make an empty instance and an optional fast serialization
                // routine. Because SerializeHandler is left null, writing goes through the
                // ordinary converter path.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>>
                {
                    // Deserialization needs an empty instance to fill. For a JSON array holding
                    // two objects, the serializer calls this creator once and then adds the two
                    // parsed entries in order. The lambda is static and captures nothing, so one
                    // delegate serves every call.
                    ObjectCreator = static () => new global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>(),
                    SerializeHandler = null,
                };

                // CreateIListInfo is used because RepeatedField<T> is handled through its IList<T>
                // form. The second type argument names the element type read or written for each
                // array item.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIListInfo<global::Google.Protobuf.Collections.RepeatedField<global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>, global::Velletra.Comm.Comm.LiveTypes.MetadataEntry>(options, objectInfo);
                // A null NumberHandling means there is no per-type override, so whatever number
                // handling the options carry applies to this collection.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            // This runs on both branches, so metadata returned by the helper is also marked as
            // coming from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<string>> RepeatedFieldString
        {
            // Uses the same lazy caching as RepeatedFieldMetadataEntry, here for repeated string
            // fields.
            get => _RepeatedFieldString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<string>>)Options.GetTypeInfo(typeof(global::Google.Protobuf.Collections.RepeatedField<string>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<string>> Create_RepeatedFieldString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Google.Protobuf.Collections.RepeatedField<string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Google.Protobuf.Collections.RepeatedField<string>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Google.Protobuf.Collections.RepeatedField<string>>
                {
                    // For ["x","y"], the creator yields an empty RepeatedField<string> and the two
                    // strings are then added, giving Count 2. An empty array [] still produces an
                    // instance, left with Count 0.
                    ObjectCreator = static () => new global::Google.Protobuf.Collections.RepeatedField<string>(),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIListInfo<global::Google.Protobuf.Collections.RepeatedField<string>, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>> DictionaryStringProvider
        {
            // Caches metadata for a dictionary keyed by string whose values are
            // RestMetaCommunication.Provider objects.
            get => _DictionaryStringProvider ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>> Create_DictionaryStringProvider(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>>
                {
                    // For a JSON object with properties "a" and "b", the creator gives an empty
                    // dictionary. Each property then becomes one entry, with its name as the key
                    // and its value read as a Provider.
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>(),
                    SerializeHandler = null,
                };

                // CreateDictionaryInfo takes the dictionary, key and value types in that order.
                // String keys map directly to JSON property names in both directions.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>, string, global::Velletra.Comm.Comm.RestApi.RestMetaCommunication.Provider>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> DictionaryStringString
        {
            // Caches metadata for a plain string-to-string map.
            get => _DictionaryStringString ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<string, string>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> Create_DictionaryStringString(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<string, string>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.Dictionary<string, string>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<string, string>(),
                    SerializeHandler = null,
                };

                // Same dictionary shape as the Provider map but with string values, so {"k":"v"}
                // reads back as one entry with key k and value v.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<string, string>, string, string>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>> ListCoPresenceRecordEntry
        {
            // Caches metadata for the list of CoPresenceRecordEntry items.
            get => _ListCoPresenceRecordEntry ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>> Create_ListCoPresenceRecordEntry(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>>
                {
                    ObjectCreator = static () => new global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>(),
                    SerializeHandler = null,
                };

                // CreateListInfo is used here for List<T> itself, whereas the repeated fields
                // above go through CreateIListInfo. The creator and element type play the same
                // roles as in those methods.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Velletra.Comm.Content.CoPresenceRecordEntry>, global::Velletra.Comm.Content.CoPresenceRecordEntry>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // DateTime and nullable support
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> DateTime
        {
            // Unlike the collection properties above, this one caches metadata for a single value
            // type rather than a container.
            get => _DateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime>)Options.GetTypeInfo(typeof(global::System.DateTime));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime> Create_DateTime(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the helper supplies nothing, DateTime falls back to the library's built-in
            // converter below instead of any collection setup.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.DateTime>(options, out var jsonTypeInfo))
            {
                // CreateValueInfo wraps one converter, JsonMetadataServices.DateTimeConverter,
                // which reads and writes DateTime as an ISO 8601 string. No creator or element
                // type is needed because a DateTime is one JSON value.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.DateTime>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DateTimeConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?> NullableDateTime
        {
            // Caches metadata for DateTime?, which additionally accepts JSON null. Its result is
            // narrowed from Options.GetTypeInfo in the same way as the other properties.
            get => _NullableDateTime ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.DateTime?>)Options.GetTypeInfo(typeof(global::System.DateTime?));
        }
    }
}
