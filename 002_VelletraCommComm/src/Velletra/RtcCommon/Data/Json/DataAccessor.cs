/*
 * Serializes objects to JSON text, a stream or UTF-8 bytes. Each call builds fresh options that
 * include fields, add SpecialDoubleConverter and resolve types through a PackingContractResolver
 * for the given processor metadata. The class also keeps one lazily built options instance shared
 * by all callers; its resolver chain holds one PackingJsonTypeInfoResolver__T_CACHE for each
 * distinct target in the processor metadata provider.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Velletra.RtcCommon.Data.Json
{
    public static class DataAccessor
    {
        public static string SerializeObject(object obj, ProcessorMetadata processorMetadata)
        {
            var options = new JsonSerializerOptions { IncludeFields = true };
            options.Converters.Add(new SpecialDoubleConverter());

            options.TypeInfoResolver = new PackingContractResolver(processorMetadata);

            return JsonSerializer.Serialize(obj, options);
        }

        /// <summary>
        /// Uses the same options as SerializeObject but writes directly into the given stream
        /// instead of returning text.
        /// </summary>
        public static void HackSerializeObject(Stream next, object obj, ProcessorMetadata processorMetadata)
        {
            var options = new JsonSerializerOptions { IncludeFields = true };
            options.Converters.Add(new SpecialDoubleConverter());

            options.TypeInfoResolver = new PackingContractResolver(processorMetadata);

            JsonSerializer.Serialize(next, obj, options);
        }



        public static byte[] SerializeBytes(object obj, ProcessorMetadata processorMetadata)
        {
            var options = new JsonSerializerOptions { IncludeFields = true };
            options.Converters.Add(new SpecialDoubleConverter());

            options.TypeInfoResolver = new PackingContractResolver(processorMetadata);

            return JsonSerializer.SerializeToUtf8Bytes(obj, options);
        }

        /// <summary>
        /// Set in the same block as optimized_T_cache on first use.
        /// </summary>
        static string optimized_T_cache_namespace;
        static JsonSerializerOptions optimized_T_cache;

        public static string GetOptimizedTCacheAssemblyNamespace()
        {
            CheckInitOptimizedTCache();

            return optimized_T_cache_namespace;
        }

        public static JsonSerializerOptions GetOptimizedTCache()
        {
            CheckInitOptimizedTCache();

            return optimized_T_cache;
        }

        /// <summary>
        /// Builds the shared options once, when optimized_T_cache is still null, so later calls to
        /// either getter return the same instance. Distinct keeps one resolver per target, and
        /// resolvers are consulted in the order they were added to the chain.
        /// </summary>
        static void CheckInitOptimizedTCache()
        {
            if (optimized_T_cache == null)
            {
                var options = new JsonSerializerOptions { IncludeFields = true };
                options.Converters.Add(new SpecialDoubleConverter());

                foreach (var function in Processors.ProcessorMetadataProvider.ProcessorMetadata.Select(md => md.Target).Distinct())
                    options.TypeInfoResolverChain.Add(new PackingJsonTypeInfoResolver__T_CACHE(function));

                optimized_T_cache = options;

                optimized_T_cache_namespace = "Velletra.Comm.Comm.RestApi";
            }
        }
    }
}
