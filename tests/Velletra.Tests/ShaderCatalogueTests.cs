/*
 * Checks the shader description catalogue that startup fills. Each concrete IShaderDescription
 * type in the start assembly must be found by its static ShaderGraph_Name, a few descriptions are
 * probed for their property lists, defaults and editing metadata, and three are probed for their
 * render queue. Every test builds the catalogue the same way: it runs the start component's Awake
 * on a throwaway GameObject and then reads the static ShaderDescriptions.Instance.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Velletra;
using Velletra.Comm.Content;
using Velletra.Comm.Prop.JournalInterop;
using Xunit;
using VectorUsage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum;

namespace Velletra.Tests
{
    /// <summary>
    /// Puts this class in the named xUnit collection, so its tests run one after another with any
    /// other class in that collection rather than in parallel.
    /// </summary>
    [Collection("VelletraStart")]
    public class ShaderCatalogueTests
    {
        /// <summary>
        /// Awake registers the descriptions, and the object is destroyed right after. The test
        /// relies on the static Instance staying filled once startup has run.
        /// </summary>
        private static ShaderDescriptions StartedCatalogue()
        {
            var app = new GameObject("Velletra");
            app.AddComponent<VelletraStart>();
            app.SendMessage("Awake");
            UnityEngine.Object.Destroy(app);
            return ShaderDescriptions.Instance;
        }

        [Fact]
        public void StartRegistersEveryDescriptionUnderItsShaderName()
        {
            var catalogue = StartedCatalogue();
            // Reflection over the assembly that holds VelletraStart collects every non-abstract
            // type implementing IShaderDescription, which is the set the catalogue is expected to
            // cover.
            var descriptionTypes = typeof(VelletraStart).Assembly.GetTypes()
                .Where(t => typeof(IShaderDescription).IsAssignableFrom(t) && !t.IsAbstract).ToList();

            // The count is pinned, so adding or removing a description type makes this fail until
            // the number is updated.
            Assert.Equal(195, descriptionTypes.Count);
            foreach (var type in descriptionTypes)
            {
                // FlattenHierarchy lets the static name property be found even when it is declared
                // on a base type. The lookup must then return an instance of exactly this type
                // whose Key is the same name.
                var name = (string)type.GetProperty("ShaderGraph_Name", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
                var description = catalogue.GetShaderDescription(name);
                Assert.IsType(type, description);
                Assert.Equal(name, description.Key);
            }
            // A Gem lookup resolves to a description with no scalar properties, and an unknown
            // name yields null rather than an exception.
            var placeholder = catalogue.GetShaderDescription("Shader Graphs/Gem");
            Assert.IsType<GemShaderDescription>(placeholder);
            Assert.Empty(placeholder.ScalarPropAndShaderKeys);
            Assert.Null(catalogue.GetShaderDescription("Shader Graphs/NoSuchShader"));
        }

        [Fact]
        public void DescriptionsListTheirPropertiesWithShaderKeysDefaultsAndMetadata()
        {
            var catalogue = StartedCatalogue();

            var fire = catalogue.GetShaderDescription("Stepico/Particles/Fire");
            // Takes the second UV entry; the tuple compares its live suffix, shader key, the path
            // its initial generator references, the vector usage and the advanced flag in one
            // assertion.
            var uv = fire.UvPropAndShaderKeys[1];
            Assert.Equal(("Color Ramp Texture_Uvs", "_ColorRampTex", "_Uvs", VectorUsage.IsoTransformUvs, true),
                (uv.VelletraPropSuffix, uv.ShaderPropKey, uv.InitialGenerator.Reference.Path, uv.Metadata.Edit.Usage, uv.Metadata.Advanced));
            var opacity = fire.ScalarPropAndShaderKeys[0];
            // Opacity defaults to 1, with its UI slider spanning 0 to 1.
            Assert.Equal(("Opacity", "_Opacity", 1.0, 0.0, 1.0), (opacity.VelletraPropSuffix, opacity.ShaderPropKey, opacity.InitialValue, opacity.Metadata.Edit.UiRangeMin, opacity.Metadata.Edit.UiRangeMax));
            Assert.Equal(TextureContentType.TextureType.Albedo, fire.TexturePropAndShaderKeys[0].Metadata.Edit.ContentType.Usage);

            var glow = catalogue.GetShaderDescription("Shader Graphs/SG_GlowBody_001");
            // Color keys are compared in declaration order, so reordering the description's list
            // makes this fail.
            Assert.Equal(new[] { "Color_R_Bright", "Color_R_Dark", "Color_B_Bright", "Color_B_Dark" }, glow.ColorPropAndShaderKeys.Select(c => c.ShaderPropKey));
            // Compared to six decimal places, since the float -0.1 is not exact.
            Assert.Equal(-0.1f, glow.VectorPropAndShaderKeys[1].InitialValue.Y, 6);
            Assert.Equal(("Use Scroll Texture", "Use_Scroll_Texture", true), (glow.BooleanPropAndShaderKeys[3].VelletraPropSuffix, glow.BooleanPropAndShaderKeys[3].ShaderPropKey, glow.BooleanPropAndShaderKeys[3].InitialValue));

            // Named arguments: both descriptions keep the live suffix and the shader key apart.
            var edge = catalogue.GetShaderDescription("Shader Graphs/Dissolve_Shader").ColorPropAndShaderKeys.Single();
            // The red default lies far above 1, which goes with the HDR flag checked beside it.
            Assert.Equal(("Edge Color", "Edge_Color", 15.10469f, true), (edge.VelletraPropSuffix, edge.ShaderPropKey, edge.InitialValue.r, edge.Metadata.Edit.AllowHdr));
            var tint = catalogue.GetShaderDescription("Shader Graphs/VertexDisplacementShader_invertedFresnel_MScroll").VectorPropAndShaderKeys[0];
            // Here the suffix and the shader key are the same string, and the color-named value is
            // held in a vector property whose X default is 0.5.
            Assert.Equal(("TintColor", "TintColor", 0.5f), (tint.VelletraPropSuffix, tint.ShaderPropKey, tint.InitialValue.X));
        }

        /// <summary>
        /// Each case's queue must come back unchanged both with no keywords and with alpha-test and
        /// emission keywords set, so keywords do not shift the order for these three shaders.
        /// </summary>
        [Theory]
        [InlineData("Stepico/Particles/Fire", 3000)]
        [InlineData("Shader Graphs/Dissolve_Shader", 2450)]
        [InlineData("Custom/Podium", 2000)]
        public void CalculateRenderOrderGivesTheQueueWhateverTheKeywords(string shaderName, int queue)
        {
            var description = StartedCatalogue().GetShaderDescription(shaderName);

            Assert.Equal(queue, description.CalculateRenderOrder(Array.Empty<string>()));
            Assert.Equal(queue, description.CalculateRenderOrder(new[] { "_ALPHATEST_ON", "_EMISSION" }));
        }
    }
}
