/*
 * Describes two shader graphs as plain data so materials can be edited through property metadata.
 * Each class gives a fixed render order, a lookup key taken from a static shader graph name, and
 * one list per property kind. Each list entry pairs an editor-facing name with the shader-side
 * property key, a default value and editing metadata. Neither class keeps state beyond these
 * lists, and neither needs calls in any particular order.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;
using LiveTypes = Velletra.Comm.Comm.LiveTypes;

/// <summary>
/// Trail shader description. Most of its shader-side keys differ from the display names, so any
/// lookup against the shader must use the second constructor argument, not the first.
/// </summary>
public class TrailAnimationUnlitShaderDescription : IShaderDescription
{
    /// <summary>
    /// The keywords argument is ignored, so every material using this shader gets order 3000
    /// whatever keywords it has, which is 1000 above the triplanar description.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 3000;

    /// <summary>
    /// Left empty, so calling it leaves the component unchanged.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }//Unnecessary

    /// <summary>
    /// Static, so the name can be read without an instance. Key returns this same string, and
    /// changing it changes the key that this description is matched by.
    /// </summary>
    public static string ShaderGraph_Name { get; } = "Shader Graphs/TrailAnimationUnlit";
    public string Key => ShaderGraph_Name;

    /// <summary>
    /// Instance auto-property initializers run per object, so each description instance owns its
    /// own lists, and changing one instance's list does not affect another. The first argument
    /// repeats the metadata Name, and both colours default to fully transparent black with HDR and
    /// alpha editing enabled.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>
    {
        new ColorMatPropInfo("Color", "Color_F7987286", new Color4F(0f, 0f, 0f, 0f), new ColorPropertyMetadata()
        {
            Name = "Color",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ColorEditingMetadata()
            {
                AllowHdr = true,
                UsesAlpha = true,
            }
        }),
        new ColorMatPropInfo("Color (1)", "Color_60E158D3", new Color4F(0f, 0f, 0f, 0f), new ColorPropertyMetadata()
        {
            Name = "Color (1)",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ColorEditingMetadata()
            {
                AllowHdr = true,
                UsesAlpha = true,
            }
        }),
    };

    /// <summary>
    /// Each default sets only the x component. For example, TrailSpeed starts at (-0.1, 0, 0, 0)
    /// and BreakUpOffsetX at (-1, 0, 0, 0), while TrailHorizontalTiling starts at all zeros.
    /// </summary>
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>
    {
        new VectorMatPropInfo("TrailHorizontalTiling", "Vector2_A5291EA2", new Float4(0f, 0f, 0f, 0f), new VectorPropertyMetadata()
        {
            Name = "TrailHorizontalTiling",
            Category = WellKnownPropertyCategories.Material,
            Edit = new VectorEditingMetadata()
            {
                Usage = LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Vector,
            }
        }),
        new VectorMatPropInfo("TrailSpeed", "Vector2_F91AB9F4", new Float4(-0.1f, 0, 0, 0), new VectorPropertyMetadata()
        {
            Name = "TrailSpeed",
            Category = WellKnownPropertyCategories.Material,
            Edit = new VectorEditingMetadata()
            {
                Usage = LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Vector,
            }
        }),
        new VectorMatPropInfo("BreakUpOffsetX", "Vector2_F9A6A0BE", new Float4(-1f, 0, 0, 0), new VectorPropertyMetadata()
        {
            Name = "BreakUpOffsetX",
            Category = WellKnownPropertyCategories.Material,
            Edit = new VectorEditingMetadata()
            {
                Usage = LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Vector,
            }
        }),
    };

    /// <summary>
    /// The default value is PropertyId.Empty, so no texture is linked until one is assigned. The
    /// content type restricts the link to textures of usage Normal.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>
    {
        new TextureMatPropInfo("TrailTex", "Texture2D_716D9CA8", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "TrailTex",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Normal,
                },
            },
        }),
    };

    /// <summary>
    /// Empty lists here and below, rather than null, so a caller that enumerates them simply gets
    /// no entries.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>
    {
    };

    /// <summary>
    /// AlphaMultiply defaults to 0 and sets no UI range or increment, so the editor is given no
    /// bounds for it.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>
    {
        new ScalarMatPropInfo("AlphaMultiply", "Vector1_F1C2A79A", 0, new ScalarPropertyMetadata()
        {
            Name = "AlphaMultiply",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = null,
                UiRangeMax = null,
                UiIncrement = null,
            },
        }),
    };

    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>
    {
    };

    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>
    {
    };

    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>
    {
    };


}

/// <summary>
/// Triplanar description. Unlike the trail shader, most of its shader keys equal their display
/// names; Blend, whose key is "_Blend", is the one difference.
/// </summary>
public class TriplanarTwirlShaderDescription : IShaderDescription
{
    /// <summary>
    /// Keywords are ignored here too, giving a constant order of 2000 for every material using this
    /// shader.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 2000;

    /// <summary>
    /// A no-op, matching the trail description.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { } // Unnecessary

    /// <summary>
    /// Supplies Key in the same way as the trail class, so the two descriptions are told apart only
    /// by these strings.
    /// </summary>
    public static string ShaderGraph_Name { get; } = "Shader Graphs/TriplanarTwirl";
    public string Key => ShaderGraph_Name;

    /// <summary>
    /// No colour or vector properties are exposed, so both lists stay empty.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>
    {
    };

    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>
    {
    };

    /// <summary>
    /// All five textures default to PropertyId.Empty. NormalMap is the only entry whose content
    /// type uses TextureType.Map; the other four, including the three unity_ entries, use
    /// TextureType.Normal.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>
    {
        new TextureMatPropInfo("TriPlanarTex", "TriPlanarTex", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "TriPlanarTex",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Normal,
                },
            },

        }),
        new TextureMatPropInfo("NormalMap", "NormalMap", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "NormalMap",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Map,
                },
            },
        }),
        new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "unity_Lightmaps",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Normal,
                },
            },
        }),
        new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "unity_LightmapsInd",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Normal,
                },
            },
        }),
        new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks", PropertyId.Empty, new LinkPropertyMetadata()
        {
            Name = "unity_ShadowMasks",
            Category = WellKnownPropertyCategories.Material,
            Edit = new LinkEditingMetadata()
            {
                ContentType = new TextureContentType()
                {
                    Usage = TextureContentType.TextureType.Normal,
                },
            },
        }),
    };

    /// <summary>
    /// Empty, so no UV properties are described for this shader.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>
    {
    };

    /// <summary>
    /// Tile and Blend both default to 2 and TwirlSpeed to 0.02, with no editor bounds. Metallic and
    /// Smoothness are limited in the UI to 0..1 and start at 1, the top of that range.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>
    {
        new ScalarMatPropInfo("Tile", "Tile", 2, new ScalarPropertyMetadata()
        {
            Name = "Tile",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = null,
                UiRangeMax = null,
                UiIncrement = null,
            },
        }),
        new ScalarMatPropInfo("Blend", "_Blend", 2, new ScalarPropertyMetadata()
        {
            Name = "Blend",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = null,
                UiRangeMax = null,
                UiIncrement = null,
            },
        }),
        new ScalarMatPropInfo("TwirlSpeed", "TwirlSpeed", 0.02f, new ScalarPropertyMetadata()
        {
            Name = "TwirlSpeed",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = null,
                UiRangeMax = null,
                UiIncrement = null,
            },
        }),
        new ScalarMatPropInfo("Metallic", "Metallic", 1, new ScalarPropertyMetadata()
        {
            Name = "Metallic",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = 0,
                UiRangeMax = 1,
                UiIncrement = null,
            },
        }),
        new ScalarMatPropInfo("Smoothness", "Smoothness", 1, new ScalarPropertyMetadata()
        {
            Name = "Smoothness",
            Category = WellKnownPropertyCategories.Material,
            Edit = new ScalarEditingMetadata()
            {
                ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float,
                UiRangeMin = 0,
                UiRangeMax = 1,
                UiIncrement = null,
            },
        }),
    };

    /// <summary>
    /// The remaining three lists are empty, so this shader exposes no boolean, keyword or custom
    /// properties.
    /// </summary>
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>
    {
    };

    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>
    {
    };

    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>
    {
    };


}
