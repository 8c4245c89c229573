/*
 * Checks JSON serialization under the packing processor target. It covers three things: the text
 * form, the stream form and the byte form agree; the math types keep only their components; and
 * the cached options hold one resolver per processor target and read non-finite doubles back from
 * strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Velletra.Base.Math;
using Velletra.RtcCommon;
using Velletra.RtcCommon.Data.Json;
using Velletra.RtcCommon.Processors;
using Xunit;

namespace Velletra.Tests
{
    public class JsonPackingTests
    {
        /// <summary>
        /// Each member defaults to a value the tests check. The three doubles start non-finite, and
        /// Scratch is marked NonSerialized.
        /// </summary>
        public class Sample
        {
            public double Value = double.NaN;
            public double High = double.PositiveInfinity;
            public double? Low = double.NegativeInfinity;
            public double Plain { get; set; } = 1.5;
            [NonSerialized] public int Scratch = 7;
        }

        [Fact]
        public void SerializesThroughThePackingContractAsStringStreamAndBytes()
        {
            var processor = new ProcessorMetadata(MethodTarget.__T_PACKING);

            string text = DataAccessor.SerializeObject(new Sample(), processor);
            var stream = new MemoryStream();
            DataAccessor.HackSerializeObject(stream, new Sample(), processor);
            byte[] bytes = DataAccessor.SerializeBytes(new Sample(), processor);

            // The property Plain comes before the fields. NaN and the infinities are written as
            // strings, and Scratch is left out.
            Assert.Equal("{\"Plain\":1.5,\"Value\":\"NaN\",\"High\":\"Infinity\",\"Low\":\"-Infinity\"}", text);
            Assert.True(stream.CanWrite);
            // The stream receives the same UTF-8 text and is still writable afterwards.
            Assert.Equal(text, Encoding.UTF8.GetString(stream.ToArray()));
            Assert.Equal(text, Encoding.UTF8.GetString(bytes));
        }

        [Fact]
        public void MathTypesRoundTripWithoutTheirComputedProperties()
        {
            var processor = new ProcessorMetadata(MethodTarget.__T_PACKING);

            string float4 = DataAccessor.SerializeObject(new Float4(1, 2, 3, 4), processor);
            string float3 = DataAccessor.SerializeObject(new Float3(5, 6, 7), processor);

            // Only the x, y, z and w components appear, with no computed members.
            Assert.Equal("{\"x\":1,\"y\":2,\"z\":3,\"w\":4}", float4);
            Assert.Equal(new Float4(1, 2, 3, 4), JsonSerializer.Deserialize<Float4>(float4, DataAccessor.GetOptimizedTCache()));
            Assert.Equal(new Float3(5, 6, 7), JsonSerializer.Deserialize<Float3>(float3, DataAccessor.GetOptimizedTCache()));
        }

        [Fact]
        public void OptimizedTCacheHasOneResolverPerProcessorTargetAndReadsNonFiniteDoublesBack()
        {
            JsonSerializerOptions options = DataAccessor.GetOptimizedTCache();

            var targets = ProcessorMetadataProvider.ProcessorMetadata.Select(md => md.Target).Distinct();
            // The resolver chain holds one resolver per distinct processor target, in the order
            // the provider lists them.
            Assert.Equal(targets, options.TypeInfoResolverChain.Cast<PackingContractResolver>().Select(r => r.Processor.Target));
            Assert.All(options.TypeInfoResolverChain, r => Assert.Equal("PackingJsonTypeInfoResolver__T_CACHE", r.GetType().Name));
            // A second call returns the same cached options instance.
            Assert.Same(options, DataAccessor.GetOptimizedTCache());
            Assert.Equal("Velletra.Comm.Comm.RestApi", DataAccessor.GetOptimizedTCacheAssemblyNamespace());

            Sample back = JsonSerializer.Deserialize<Sample>("{\"Value\":\"-Infinity\",\"High\":2.5,\"Low\":\"NaN\",\"Scratch\":3}", options);
            Assert.Equal(double.NegativeInfinity, back.Value);
            Assert.Equal(2.5, back.High);
            Assert.True(double.IsNaN(back.Low.Value));
            // Scratch in the JSON is ignored, so it keeps its default of 7.
            Assert.Equal(7, back.Scratch);
        }
    }
}
