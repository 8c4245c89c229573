/*
 * Describes the "Custom/BillboardScalableAlpha" shader to the material system through
 * IShaderDescription. It reports a constant render order and does nothing when asked to upgrade
 * old keywords. Its property lists hold a tint color, one 2D texture with a UV offset tied to it,
 * and a "Base Size" scalar. The vector, boolean, keyword and custom lists are empty.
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

public class BillboardScalableAlphaShaderDescription : IShaderDescription
{
    /// <summary>
    /// Fixed at 3000; currKeywords is ignored, so every keyword set yields the same order.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        return 3000;
    }

    /// <summary>
    /// Intentionally empty body: no keywords are rewritten on gma.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    /// <summary>
    /// Key returns this static value, keeping the instance key equal to the shader name.
    /// </summary>
    public static string ShaderGraph_Name => "Custom/BillboardScalableAlpha";
    public string Key => ShaderGraph_Name;

    /// <summary>
    /// The tint defaults to opaque white (1, 1, 1, 1), with HDR and alpha editing enabled.
    /// </summary>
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
    /// The default slot here holds PropertyId.Empty instead of the value-style defaults the other
    /// kinds use.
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
    /// Uses the same "_MainTex" shader key as the texture, so this offset belongs to it. Its
    /// default references a vector generator at the sanitized "_Uvs" path, with Uv4 editing marked
    /// Advanced.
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
