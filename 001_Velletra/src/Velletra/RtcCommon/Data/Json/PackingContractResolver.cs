using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Velletra.RtcCommon.Data.Json
{
    /// <summary>
    /// The contract a processor packs objects with: the default System.Text.Json contract less the
    /// fields marked [NonSerialized], which Json.NET's contract resolvers leave out as well.
    /// </summary>
    public class PackingContractResolver : DefaultJsonTypeInfoResolver
    {
        public readonly ProcessorMetadata Processor;

        public PackingContractResolver(ProcessorMetadata processor)
        {
            Processor = processor;
        }

        // Default is MethodTarget.Functions
        protected virtual MethodTarget? GetTargetForCustomOpcodes()
        {
            return MethodTarget.Functions;
        }

        public override JsonTypeInfo GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            JsonTypeInfo info = base.GetTypeInfo(type, options);
            if (info.Kind == JsonTypeInfoKind.Object)
            {
                for (int i = info.Properties.Count - 1; i >= 0; i--)
                {
                    if (info.Properties[i].AttributeProvider is FieldInfo field && (field.Attributes & FieldAttributes.NotSerialized) != 0)
                        info.Properties.RemoveAt(i);
                }
            }
            return info;
        }
    }

    /// <summary>The packing contract generated for the type-cache target, for the processor target given.</summary>
    public abstract class ProcessingJsonTypeInfoResolver__T_CACHE : PackingContractResolver
    {
        protected ProcessingJsonTypeInfoResolver__T_CACHE(MethodTarget target) : base(new ProcessorMetadata(target))
        {
        }
    }

    /// <summary>The packing contract generated for the packing target, for the processor target given.</summary>
    public abstract class ProcessingJsonTypeInfoResolver__T_PACKING : PackingContractResolver
    {
        protected ProcessingJsonTypeInfoResolver__T_PACKING(MethodTarget target) : base(new ProcessorMetadata(target))
        {
        }
    }

    partial class PackingJsonTypeInfoResolver__T_CACHE
    {
        public PackingJsonTypeInfoResolver__T_CACHE(MethodTarget target) : base(target)
        {
        }
    }

    partial class PackingJsonTypeInfoResolver__T_PACKING
    {
        public PackingJsonTypeInfoResolver__T_PACKING(MethodTarget target) : base(target)
        {
        }
    }
}
