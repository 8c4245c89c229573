/*
 * Describes the FresnelGlow shader to the material system: Key is the static shader name, the
 * render order is a constant 3000, and the constructor fills the property lists once. One color
 * and four scalars are exposed, each entry joining a display name, the shader property key, a
 * default value and editing metadata. The vector, texture, UV, boolean, keyword and custom lists
 * stay empty. The two threshold scalars form a pair whose defaults keep the minimum below the
 * maximum.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Holo.HoloComponents;

public class FresnelGlowShaderDescription : IShaderDescription
{
    /// <summary>
    /// Keywords are not inspected, so every call yields 3000, the same value the Forcefield
    /// description returns.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 3000;
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    public static string ShaderGraph_Name => "Custom/FresnelGlow";
    public string Key => ShaderGraph_Name;
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }

    public FresnelGlowShaderDescription()
    {
        // The glow color defaults to components (0, 0.8, 1, 1). Its metadata sets AllowHdr to
        // false and UsesAlpha to true, the reverse of Forcefield's HDR setting.
        ColorPropAndShaderKeys = new List<ColorMatPropInfo>
        {
            new("Glow Color",
               "_GlowColor",
                  new Color4F(0.0000f,
                  0.8000f,
                  1.0000f,
                  1.0000f),
                
                    new ColorPropertyMetadata
                    {
                        Name = "Glow Color",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ColorEditingMetadata
                        {
                            AllowHdr = false,
                            UsesAlpha = true
                        }
                    })
        };
        VectorPropAndShaderKeys = new List<VectorMatPropInfo>();
        TexturePropAndShaderKeys = new List<TextureMatPropInfo>();
        UvPropAndShaderKeys = new List<VectorMatPropInfo>();
        // The four scalars appear in this order: Glow Intensity with default 1, Fresnel Power with
        // default 3, then the minimum and maximum thresholds with defaults of about 0.2 and 0.7.
        // Only the two thresholds set UiRangeMin to 0 and UiRangeMax to 1; Glow Intensity and
        // Fresnel Power carry no range at all. Nothing in this class clamps a value to that range
        // or keeps the minimum below the maximum once either one is edited.
        ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>
        {
            new("Glow Intensity",
                "_GlowIntensity",
                    1.0000000000f,
                    new ScalarPropertyMetadata
                    {
                        Name = "Glow Intensity",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.General
                        }
                    }),
            new("Fresnel Power",
                "_FresnelPower",
                    3.0000000000f,
                    new ScalarPropertyMetadata
                    {
                        Name = "Fresnel Power",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.General
                        }
                    }),
            new("Fresnel Min Threshold",
                "_FresnelMin",
                    0.2000000030f,
                    new ScalarPropertyMetadata
                    {
                        Name = "Fresnel Min Threshold",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.General,
                            UiRangeMin = 0,
                            UiRangeMax = 1
                        }
                    }),
            new("Fresnel Max Threshold",
                "_FresnelMax",
                    0.7000000119f,
                    new ScalarPropertyMetadata
                    {
                        Name = "Fresnel Max Threshold",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.General,
                            UiRangeMin = 0,
                            UiRangeMax = 1
                        }
                    })
        };
        // The last three lists are empty rather than null, so each property still returns a list.
        BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>();
        KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>();
        CustomPropAndShaderKeys = new List<CustomMatPropInfo>();
    }
}
