/*
 * Declares the editable material properties of a wobbling flame shader graph, grouped into eight
 * lists that the constructor fills once. It defines one color tint, one albedo texture with its UV
 * offset entry, and three scalars that set the wobble. Key and CalculateRenderOrder return fixed
 * values, and the remaining lists are built empty rather than left null. The texture and its UV
 * entry are linked only by sharing the shader property name _MainTex.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.Properties;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;
using Velletra.Utility;

/// <summary>
/// Follows the same layout as FireShaderDescription; only the shader name and the list contents
/// differ.
/// </summary>
public class FlameWobbleWithAlbedoMaskedShaderDescription : IShaderDescription
{
    /// <summary>
    /// Returns 3000 whatever the keywords, the same constant FireShaderDescription uses;
    /// currKeywords is never read, so null or empty input gives the same result.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 3000;
    /// <summary>
    /// Empty body, so gma is left untouched by this call.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }
    /// <summary>
    /// Key forwards to this literal, so both always report the same shader name.
    /// </summary>
    public static string ShaderGraph_Name => "Custom/FlameWobbleWithAlbedoMasked";
    public string Key => ShaderGraph_Name;
    /// <summary>
    /// Holds one entry, "_Color", defaulting to opaque white (1, 1, 1, 1), with alpha editable and
    /// HDR disabled.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
    /// <summary>
    /// Holds a single Albedo-tagged texture on _MainTex, with PropertyId.Empty as its third
    /// argument.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
    /// <summary>
    /// Holds a single entry pointing at _MainTex, matching the texture entry above, and referring
    /// to the "_Uvs" vector generator. It is marked Advanced.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
    /// <summary>
    /// Holds three scalars, all on float sliders with no bounds or increment: amplitude, speed 3
    /// and noise scale 2. The amplitude literal 0.05000000074505806 is the exact double value of
    /// the single-precision 0.05, so narrowing it to float gives 0.05f exactly.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }
    /// <summary>
    /// Every property is assigned here exactly once. VectorPropAndShaderKeys,
    /// BooleanPropAndShaderKeys, KeywordPropAndShaderKeys and CustomPropAndShaderKeys receive empty
    /// lists.
    /// </summary>
    public FlameWobbleWithAlbedoMaskedShaderDescription()
    {
        // Color property info
        this.ColorPropAndShaderKeys = new List<ColorMatPropInfo>
        {
            new ColorMatPropInfo(
                "Color Tint",
                "_Color",
                new Color4F(1f, 1f, 1f, 1f),
                new ColorPropertyMetadata
                {
                    Name = "Color Tint",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ColorEditingMetadata
                    {
                        AllowHdr = false,
                        UsesAlpha = true,
                    },
                }
            ),
        };

        // Vector property info
        this.VectorPropAndShaderKeys = new List<VectorMatPropInfo>
        {
        };

        // Texture property info
        this.TexturePropAndShaderKeys = new List<TextureMatPropInfo>
        {
            new TextureMatPropInfo(
                "Albedo (RGB)",
                "_MainTex",
                PropertyId.Empty,
                new LinkPropertyMetadata
                {
                    Name = "Albedo (RGB)",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Albedo,
                        },
                    },
                }
            ),
        };

        // UV property info
        this.UvPropAndShaderKeys = new List<VectorMatPropInfo>
        {
            new VectorMatPropInfo(
                "Albedo (RGB)_Uvs",
                "_MainTex",
                new VectorGeneratorRef(new PropertyId("_Uvs")),
                new VectorPropertyMetadata
                {
                    Name = "Albedo (RGB) UV Offset",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new VectorEditingMetadata
                    {
                        Usage = global::Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.IsoTransformUvs,
                    },
                    Advanced = true
                }
            ),
        };


        // Scalar property encoded keywords
        this.ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>
        {
            new ScalarMatPropInfo(
                "Wobble Amplitude",
                "_Amplitude",
                0.05000000074505806,
                new ScalarPropertyMetadata
                {
                    Name = "Wobble Amplitude",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ScalarEditingMetadata
                    {
                        ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatSlider,
                        UiRangeMin = default(double?),
                        UiRangeMax = default(double?),
                        UiIncrement = default(double?),
                    },
                }
            ),
            new ScalarMatPropInfo(
                "Wobble Speed",
                "_Speed",
                3.0,
                new ScalarPropertyMetadata
                {
                    Name = "Wobble Speed",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ScalarEditingMetadata
                    {
                        ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatSlider,
                        UiRangeMin = default(double?),
                        UiRangeMax = default(double?),
                        UiIncrement = default(double?),
                    },
                }
            ),
            new ScalarMatPropInfo(
                "Noise Scale",
                "_NoiseScale",
                2.0,
                new ScalarPropertyMetadata
                {
                    Name = "Noise Scale",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ScalarEditingMetadata
                    {
                        ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatSlider,
                        UiRangeMin = default(double?),
                        UiRangeMax = default(double?),
                        UiIncrement = default(double?),
                    },
                }
            ),
        };

        // Boolean property encoded keywords
        this.BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>
        {

        };

        // Keyword property encoded keywords
        this.KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>
        {

        };

        // Custom Declared properties
        this.CustomPropAndShaderKeys = new List<CustomMatPropInfo>
        {

        };
    }
}
