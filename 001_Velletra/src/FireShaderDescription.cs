/*
 * Declares, for one particle shader graph, which material properties can be edited and which
 * shader property each one maps to, grouped by kind into eight lists. The constructor fills every
 * list once, and afterwards the getters return those same list instances. Key and
 * CalculateRenderOrder return fixed values. Each texture entry is tied to its UV offset entry only
 * by sharing a shader property name. Lists with no entries are still built, so none of the eight
 * is left null after construction.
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
/// Works from data fixed in the constructor: no member other than the constructor writes instance
/// state, so two instances hold equal but separate lists.
/// </summary>
public class FireShaderDescription : IShaderDescription
{
    /// <summary>
    /// Returns 3000 for any input, including a null or empty array, because currKeywords is never
    /// read; making the order depend on keywords would mean inspecting the array here.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 3000;
    /// <summary>
    /// Empty body: gma is neither read nor changed by this call, so any keywords a material already
    /// carries stay as they are.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }
    /// <summary>
    /// Static so the name can be read without building an instance; Key forwards to it, so the two
    /// always agree.
    /// </summary>
    public static string ShaderGraph_Name => "Stepico/Particles/Fire";
    /// <summary>
    /// Evaluated on each read, but always yields the same literal as ShaderGraph_Name.
    /// </summary>
    public string Key => ShaderGraph_Name;
    /// <summary>
    /// These get-only auto-properties can be assigned only in the constructor. The List objects
    /// themselves stay mutable, so a caller that adds or removes entries changes what every later
    /// reader of this instance sees.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
    /// <summary>
    /// Stays empty, like ColorPropAndShaderKeys: the constructor gives this shader no color or
    /// plain vector properties.
    /// </summary>
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
    /// <summary>
    /// Holds two texture links, for _MainTex and _ColorRampTex. Both pass PropertyId.Empty as the
    /// third argument, and both are tagged with the Albedo texture usage.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
    /// <summary>
    /// Each UV entry names the same shader property as one texture entry (for example "Texture_Uvs"
    /// goes with _MainTex), refers to a vector generator through the property id "_Uvs", and is
    /// marked Advanced. If a texture's shader property is renamed, its UV entry must be renamed
    /// too, or the pair no longer matches.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
    /// <summary>
    /// Holds seven scalars. Opacity defaults to 1 on a slider bounded 0 to 1. The other six are
    /// Intencity and the five HARDWARE_ entries for culling, blend source, blend destination, depth
    /// write and depth test. In that order they default to 1, 0, 5, 10, 0 and 4, and each uses a
    /// float slider with no range and no increment.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
    /// <summary>
    /// Built empty, as are KeywordPropAndShaderKeys and CustomPropAndShaderKeys, so callers get
    /// zero entries for these kinds rather than null.
    /// </summary>
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }
    /// <summary>
    /// No entry reads another list, so the order of these assignments does not affect the result.
    /// Each of the eight properties ends up holding a newly created list.
    /// </summary>
    public FireShaderDescription()
    {
        // Color property info
        this.ColorPropAndShaderKeys = new List<ColorMatPropInfo>();

        // Vector property info
        this.VectorPropAndShaderKeys = new List<VectorMatPropInfo>();

        // Texture property info
        this.TexturePropAndShaderKeys = new List<TextureMatPropInfo>
        {
            new TextureMatPropInfo(
                "Texture",
                "_MainTex",
                PropertyId.Empty,
                new LinkPropertyMetadata
                {
                    Name = "Texture",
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
            new TextureMatPropInfo(
                "Color Ramp Texture",
                "_ColorRampTex",
                PropertyId.Empty,
                new LinkPropertyMetadata
                {
                    Name = "Color Ramp Texture",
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
                "Texture_Uvs",
                "_MainTex",
                new VectorGeneratorRef(new PropertyId("_Uvs")),
                new VectorPropertyMetadata
                {
                    Name = "Texture UV Offset",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new VectorEditingMetadata
                    {
                        Usage = global::Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.IsoTransformUvs,
                    },
                    Advanced = true
                }
            ),
            new VectorMatPropInfo(
                "Color Ramp Texture_Uvs",
                "_ColorRampTex",
                new VectorGeneratorRef(new PropertyId("_Uvs")),
                new VectorPropertyMetadata
                {
                    Name = "Color Ramp Texture UV Offset",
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
                "Opacity",
                "_Opacity",
                1.0,
                new ScalarPropertyMetadata
                {
                    Name = "Opacity",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ScalarEditingMetadata
                    {
                        ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatSlider,
                        UiRangeMin = 0.0,
                        UiRangeMax = 1.0,
                        UiIncrement = default(double?),
                    },
                }
            ),
            new ScalarMatPropInfo(
                "Intencity",
                "_Intensity",
                1.0,
                new ScalarPropertyMetadata
                {
                    Name = "Intencity",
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
                "Cull faces",
                "HARDWARE_CullMode",
                0.0,
                new ScalarPropertyMetadata
                {
                    Name = "Cull faces",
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
                "Blend Source",
                "HARDWARE_BlendSrc",
                5.0,
                new ScalarPropertyMetadata
                {
                    Name = "Blend Source",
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
                "Blend Destination",
                "HARDWARE_BlendDst",
                10.0,
                new ScalarPropertyMetadata
                {
                    Name = "Blend Destination",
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
                "Depth write",
                "HARDWARE_ZWrite",
                0.0,
                new ScalarPropertyMetadata
                {
                    Name = "Depth write",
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
                "Depth test",
                "HARDWARE_ZTest",
                4.0,
                new ScalarPropertyMetadata
                {
                    Name = "Depth test",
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
