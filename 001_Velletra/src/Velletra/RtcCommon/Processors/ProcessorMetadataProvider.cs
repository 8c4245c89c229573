using System.Collections.Generic;

namespace Velletra.RtcCommon.Processors
{
    public static class ProcessorMetadataProvider
    {
        /// <summary>The processors the program packs data for, one per method target.</summary>
        public static readonly IEnumerable<ProcessorMetadata> ProcessorMetadata = new[]
        {
            new ProcessorMetadata(MethodTarget.Functions),
            new ProcessorMetadata(MethodTarget.__T_CACHE),
            new ProcessorMetadata(MethodTarget.__T_PACKING)
        };
    }
}
