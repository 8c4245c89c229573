/*
 * Describes the "Custom/BillboardScalableAdditive" shader to the material system through
 * IShaderDescription. It reports a fixed render order, has no keyword upgrade step, and lists the
 * shader's properties by kind. Each entry pairs a property name with a shader property name, a
 * default and editor metadata. It exposes a tint color, one 2D texture with its UV offset, and a
 * "Base Size" scalar, and leaves every other kind empty.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;

public class BillboardScalableAdditiveShaderDescription : IShaderDescription
{
    /// <summary>
    /// The order is the constant 3000 whatever keywords are active, because currKeywords is never
    /// read.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        return 3000;
    }

    /// <summary>
    /// Materials using this shader get no keyword rewriting; gma is left untouched.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    /// <summary>
    /// Static so the name can be read without an instance; Key returns the same string, so both
    /// lookups agree.
    /// </summary>
    public static string ShaderGraph_Name => "Custom/BillboardScalableAdditive";
    public string Key => ShaderGraph_Name;

    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new()
    {
        new ColorMatPropInfo(
            "Tint", "_BaseColor", new Color4F(1, 1, 1, 1),
            new ColorPropertyMetadata
            {
                Name = "Tint",
                Category = WellKnownPropertyCategories.Material,
                Edit = new ColorEditingMetadata {AllowHdr = true, UsesAlpha = true },
            }),
    };

    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new()
    {
    };

    /// <summary>
    /// PropertyId.Empty sits in the argument where the color and scalar entries pass their default
    /// values.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new()
    {
        new TextureMatPropInfo("Texture", "_MainTex", PropertyId.Empty,
            new LinkPropertyMetadata
            {
                Name = "Texture",
                Category = WellKnownPropertyCategories.Material,
                Edit = new LinkEditingMetadata {ContentType = new TextureContentType{Usage = TextureContentType.TextureType.Texture2D}},
            }),
    };

    /// <summary>
    /// This entry shares the "_MainTex" shader key with the texture entry, which ties the offset to
    /// that texture. Its default is a vector generator reference built from the sanitized "_Uvs"
    /// path, and it is shown as Uv4 under the Advanced flag.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new()
    {
        new VectorMatPropInfo("Texture_Uvs", "_MainTex", new VectorGeneratorRef(new PropertyId(PropertyId.SanitizePropertyPathName("_Uvs"))),
            new VectorPropertyMetadata
            {
                Name = "Texture UV Offset",
                Category = WellKnownPropertyCategories.Material,
                Edit = new VectorEditingMetadata {Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Uv4},
                Advanced = true
            }), 
    };

    /// <summary>
    /// Defaults to 1, and the null range and increment leave the editor without UI limits or a
    /// fixed step.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new()
    {
        new ScalarMatPropInfo("Base Size", "_Size", 1,
            new ScalarPropertyMetadata
            {
                Name = "Base Size",
                Category = WellKnownPropertyCategories.Material,
                Edit = new ScalarEditingMetadata {ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatValue,
                UiRangeMin = null, UiRangeMax = null, UiIncrement = null}
            }),
    };

    /// <summary>
    /// This list and the two after it are empty, so the shader declares no boolean, keyword or
    /// custom properties.
    /// </summary>
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new()
    {
    };

    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new()
    {
    };

    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new()
    {
    };
}
