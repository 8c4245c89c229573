/*
 * Supplies System.Text.Json source-generated metadata for two types in one part of a serializer
 * context. Float4PropInit builds the member list the serializer reads and writes for the Float4
 * struct. That list holds four settable properties X, Y, Z and W, a read-only XYZ property of type
 * Float3, and four lowercase fields x, y, z and w, each reached through static accessor delegates.
 * The CollabSessionFileInfo property returns the type metadata for that global type, resolving it
 * through the context's options on first use and reusing it afterwards.
 */
namespace Velletra.Comm.Comm
{
    internal partial class AllTypesJsonSerializationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Each of the nine slots gets one JsonPropertyInfoValues record, turned into a
        /// JsonPropertyInfo bound to the given options. Array order is the order in which members
        /// are written when no explicit ordering applies, so X, Y, Z, W and XYZ come before x, y, z
        /// and w. No JsonPropertyName override is set, so the options' naming policy decides the
        /// final JSON names, and X and x stay distinct names only while that policy keeps their
        /// case apart.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] Float4PropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size 9 must match the number of info blocks below. Adding or removing a Float4
            // member means changing this count and the indexes together: a smaller array throws
            // IndexOutOfRangeException, and a larger one leaves null slots.
            var props = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];

            // The getter casts the boxed object to Float4 and reads X. The setter uses
            // Unsafe.Unbox to get a reference into the boxed struct itself and assigns through it.
            // A plain cast would copy the struct, so the assignment would change only the copy and
            // never reach the object being deserialized.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                // Converter and NumberHandling are null, so the float converter and number
                // handling come from the options passed in rather than from this member.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).X,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).X = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "X",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetProperty("X", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(float), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo<float> combines the values above with the options. Its type
            // argument matches the JsonPropertyInfoValues<float> record and the float property
            // type.
            props[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info0);

            // Y, Z and W repeat the X block with only the member name changed. In each block, the
            // Getter cast, the Unbox setter, PropertyName and the GetProperty name must all refer
            // to the same member, since nothing here checks that they agree.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                // AttributeProviderFactory looks up the public or non-public instance property
                // with this name whose type is float and which takes no index arguments. It is a
                // lambda, so the reflection lookup happens only when it is invoked, not while this
                // metadata is built.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).Y,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).Y = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Y",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetProperty("Y", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(float), global::System.Array.Empty<global::System.Type>(), null),
            };
            props[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).Z,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).Z = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Z",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetProperty("Z", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(float), global::System.Array.Empty<global::System.Type>(), null),
            };
            props[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).W,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).W = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "W",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetProperty("W", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(float), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 3 completes the four settable float properties; slot 4 below is the only
            // property of another type.
            props[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info3);

            // XYZ is typed Float3, so it is written through whatever metadata the options supply
            // for Float3, not as a float. Setter is null, so the serializer can write XYZ but has
            // no way to assign it while reading.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Velletra.Base.Math.Float3>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).XYZ,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "XYZ",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetProperty("XYZ", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Velletra.Base.Math.Float3), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The generic argument here is Float3 rather than float, matching info4 and the XYZ
            // property type.
            props[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Velletra.Base.Math.Float3>(options, info4);

            // From here the members are fields. IsProperty is false, and AttributeProviderFactory
            // calls GetField instead of GetProperty, with no type or parameter filter because
            // fields have none. Reads still cast the boxed value, and writes still go through
            // Unsafe.Unbox so they land in the boxed struct.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).x,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).x = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "x",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetField("x", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            // Slots 5 to 8 hold x, y, z and w. Output therefore carries both the uppercase and the
            // lowercase keys, each read through its own member.
            props[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info5);

            // y, z and w repeat the x block with only the field name changed. As with the
            // properties, the accessor members and the GetField name must match PropertyName.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).y,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).y = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "y",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetField("y", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            props[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).z,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).z = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "z",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetField("z", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            props[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Velletra.Base.Math.Float4),
                Converter = null,
                Getter = static (obj) => ((global::Velletra.Base.Math.Float4)obj).w,
                Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Velletra.Base.Math.Float4>(obj).w = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "w",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Velletra.Base.Math.Float4).GetField("w", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic),
            };
            // Index 8 is the last valid slot of the length-9 array, so every slot is filled before
            // the return.
            props[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info8);

            // Every element in the returned array was built against the same options instance
            // passed in.
            return props;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CollabSessionFileInfo> CollabSessionFileInfo
        {
            // The ??= operator reads the backing field and, only when it is null, asks
            // Options.GetTypeInfo for the metadata of the global CollabSessionFileInfo type. It
            // then casts the untyped JsonTypeInfo to the generic form, stores it and returns it,
            // and later reads return the stored object without another lookup. Because ??= is not
            // atomic, two first reads on different threads can each do the lookup, and the last
            // assignment is kept.
            get => _CollabSessionFileInfo ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::CollabSessionFileInfo>)Options.GetTypeInfo(typeof(global::CollabSessionFileInfo));
        }
    }
}
