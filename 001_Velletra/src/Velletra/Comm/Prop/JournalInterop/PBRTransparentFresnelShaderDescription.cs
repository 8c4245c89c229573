/*
 * Describes the editable material properties of one shader graph so other code can build, show and
 * edit materials for it. Key and ShaderGraph_Name both give the graph's path. CalculateRenderOrder
 * gives a fixed order, and UpgradeOldShaderKeywords does nothing. The constructor fills eight
 * property lists, one per kind of value. Each entry pairs a display name with the shader's
 * property name, a default value and editing metadata. The list properties have no setters, so the
 * lists themselves are fixed after construction, but their contents can still be changed through
 * the references.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Holo.HoloComponents;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>
    /// Holds no state beyond the lists built in the constructor, so any number of instances
    /// describe the same shader identically.
    /// </summary>
    public class PBRTransparentFresnelShaderDescription : IShaderDescription
    {

        /// <summary>
        /// The result is 3000 whatever keywords are passed, because currKeywords is never read; a
        /// null or empty array gives the same 3000.
        /// </summary>
        public int CalculateRenderOrder(string[] currKeywords)
        {
            return 3000;
        }
        /// <summary>
        /// The body is empty, so the component passed in is left exactly as it was and a null
        /// argument is not touched.
        /// </summary>
        public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
        {
        }
        /// <summary>
        /// Being static, this name can be read without an instance; Key returns the same string, so
        /// the two always agree.
        /// </summary>
        public static string ShaderGraph_Name => "Shader Graphs/PBRTransparentFresnel";
        public string Key => ShaderGraph_Name;

        /// <summary>
        /// These get-only auto-properties can only be assigned in the constructor, which sets all
        /// eight.
        /// </summary>
        public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
        public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
        public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
        public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }

        public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
        public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
        public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
        public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }
        public PBRTransparentFresnelShaderDescription()
        {
            // The arguments are display name, shader property name, default colour and UI
            // metadata. The transparent colour defaults to alpha 0 with UsesAlpha true and
            // AllowHdr false. Edge_Color defaults to a red channel of 4.0, above 1, and has
            // AllowHdr true.
            ColorPropAndShaderKeys = new List<ColorMatPropInfo>
            {
                new ColorMatPropInfo("transparent color", "_transparent_color", new Color4F(0.3339711f, 0.5256053f, 0.8962264f, 0f), new ColorPropertyMetadata { Name = "transparent color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = false, UsesAlpha = true } }),
                new ColorMatPropInfo("Edge_Color", "Edge_Color", new Color4F(4.000000f, 0.1411765f, 0.1411765f, 1.000000f), new ColorPropertyMetadata { Name = "Edge_Color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = true, UsesAlpha = true } }),

            };
            // Lists with no entries are still created rather than left null, so callers can
            // enumerate every list without null checks.
            VectorPropAndShaderKeys = new List<VectorMatPropInfo>
            {
            };
            // Every texture defaults to PropertyId.Empty, so no texture is linked until one is
            // set. Only the Usage value differs between entries: Metallic uses Single, Normal uses
            // NormalMap, and the other six use Color.
            TexturePropAndShaderKeys = new List<TextureMatPropInfo>
            {
                new TextureMatPropInfo("Albedo", "_Albedo", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "Albedo",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),
                new TextureMatPropInfo("Metallic", "_Metallic", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "Metallic",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Single,
                        }
                    }
                }),
                new TextureMatPropInfo("Normal", "_Normal", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "Normal",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.NormalMap,
                        }
                    }
                }),
                new TextureMatPropInfo("AO", "_AO", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "AO",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),
                new TextureMatPropInfo("Texture2D", "_Texture2D", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "Texture2D",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),
                new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "unity_Lightmaps",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),
                new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "unity_LightmapsInd",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),
                new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks", PropertyId.Empty, new LinkPropertyMetadata
                {
                    Name = "unity_ShadowMasks",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Color,
                        }
                    }
                }),

            };
            // There are no UV entries; the list is empty but non-null, like the vector list.
            UvPropAndShaderKeys = new List<VectorMatPropInfo>
            {
            };
            // Defaults are doubles; for example 1.22000002861023 is what float 1.22f becomes when
            // widened to double. A null UiRangeMin or UiRangeMax means no bound is given. Only
            // transition (-0.1 to 1.0, default 0.78) and Smoothness (0 to 1, default 0.5) carry
            // ranges, and both defaults lie inside them. Noise_Color is stored as a scalar here,
            // not in the colour list, with default 0.
            ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>
            {
                new ScalarMatPropInfo("fresnel power", "_fresnel_power", 1.22000002861023, new ScalarPropertyMetadata() { Name = "fresnel power", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }),
                new ScalarMatPropInfo("noise size", "_noise_size", 50.0, new ScalarPropertyMetadata() { Name = "noise size", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }),
                new ScalarMatPropInfo("transition", "_transition", 0.779999971389771, new ScalarPropertyMetadata() { Name = "transition", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = -0.100000001490116, UiRangeMax = 1.0, UiIncrement = null } }),
                new ScalarMatPropInfo("Smoothness", "Smoothness", 0.5, new ScalarPropertyMetadata() { Name = "Smoothness", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = 0.0, UiRangeMax = 1.0, UiIncrement = null } }),
                new ScalarMatPropInfo("Noise_Color", "Noise_Color", 0.0, new ScalarPropertyMetadata() { Name = "Noise_Color", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }),
                new ScalarMatPropInfo("Edge_Width", "Edge_Width", 0.0500000007450581, new ScalarPropertyMetadata() { Name = "Edge_Width", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }),
                new ScalarMatPropInfo("Emission_Int", "Emission_Int", 0.0, new ScalarPropertyMetadata() { Name = "Emission_Int", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }),

            };
            // Boolean, keyword and custom property lists are created empty.
            BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>
            {
            };
            // The keyword list is empty, so this description exposes no keyword toggles,
            // consistent with CalculateRenderOrder ignoring its keywords.
            KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>
            {
            };
            // The custom list is created empty like the others, which completes the eight
            // assignments the get-only properties need.
            CustomPropAndShaderKeys = new List<CustomMatPropInfo>
            {
            };
        }

    }
}
