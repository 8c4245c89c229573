/*
 * Describes the "Custom/BillboardScalableAdditiveSoft" shader to the material system through
 * IShaderDescription. It matches the plain additive billboard description in tint, texture, UV
 * offset and "Base Size", and adds a second scalar, the soft particles factor. The render order is
 * fixed, there is no keyword upgrade step, and each property list pairs a property name with a
 * shader property name, a default and editor metadata.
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

public class BillboardScalableAdditiveSoftShaderDescription : IShaderDescription
{
    /// <summary>
    /// Always returns 3000; the keyword array is not consulted, so keyword changes never move this
    /// shader in the order.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        return 3000;
    }

    /// <summary>
    /// No upgrade work is done, so older keyword sets on gma stay as they are.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    /// <summary>
    /// Key forwards to this static name, so the registry key and the shader name cannot drift
    /// apart.
    /// </summary>
    public static string ShaderGraph_Name => "Custom/BillboardScalableAdditiveSoft";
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
        new ScalarMatPropInfo("Soft Particles Factor", "_SoftFactor", 1,
            new ScalarPropertyMetadata
            {
                Name = "Soft Particles Factor",
                Category = WellKnownPropertyCategories.Material,
                Edit = new ScalarEditingMetadata {ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.FloatValue,
                    UiRangeMin = 0.01f, UiRangeMax = 10, UiIncrement = null}
            }),
    };

    /// <summary>
    /// Empty, as are the keyword and custom lists below, so only color, texture, UV and scalar
    /// properties exist.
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
