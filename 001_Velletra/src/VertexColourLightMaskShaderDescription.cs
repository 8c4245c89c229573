/*
 * Describes one shader for the material property system, published under the key returned by Key.
 * It exposes an HDR colour with alpha and a single scalar mask power, each tied to a shader
 * property name with a default value and editor metadata. The constructor fills every property
 * list once. The vector, texture, UV, boolean, keyword and custom lists stay empty, so callers
 * enumerating them find nothing. Render order is fixed, and keyword upgrading changes nothing.
 */
using Velletra.Base.Math;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Holo.HoloComponents;
using System.Collections.Generic;
using static Velletra.Comm.Prop.ScalarProp.ScalarEditingMetadata;

public class VertexColourLightMaskShaderDescription : IShaderDescription
{
    public static string ShaderGraph_Name => "Custom/VertexColourLightMask";
    /// <summary>
    /// Forwards the static name, so the same key can be read without an instance.
    /// </summary>
    public string Key => ShaderGraph_Name;

    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }

    public VertexColourLightMaskShaderDescription()
    {
        // Each entry pairs a display name with the shader property name; the colour defaults to
        // opaque white.
        ColorPropAndShaderKeys = new List<ColorMatPropInfo>
        {
            new ColorMatPropInfo("Main Color", "_MainColor", new Color4F(1f, 1f, 1f, 1f), new ColorPropertyMetadata
            {
                Name = "Main Color",
                Category = WellKnownPropertyCategories.Material,
                Edit = new ColorEditingMetadata
                {
                    UsesAlpha = true,
                    AllowHdr = true,
                },
            }),
        };
        VectorPropAndShaderKeys = new List<VectorMatPropInfo>();
        TexturePropAndShaderKeys = new List<TextureMatPropInfo>();
        UvPropAndShaderKeys = new List<VectorMatPropInfo>();
        // Mask Power defaults to 1 and is limited in the editor to 0.01 through 5; a null
        // UiIncrement leaves the step size unset.
        ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>
        {
            new ScalarMatPropInfo("Mask Power", "_Power", 1f, new ScalarPropertyMetadata
            {
                Name = "Mask Power",
                Category = WellKnownPropertyCategories.Material,
                Edit = new ScalarEditingMetadata
                {
                    ScalarType = ScalarInterpretationEnum.Decimal,
                    UiRangeMin = 0.01f,
                    UiRangeMax = 5f,
                    UiIncrement = null,
                }
            }),
        };
        BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>();
        KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>();
        CustomPropAndShaderKeys = new List<CustomMatPropInfo>();
    }

    /// <summary>
    /// The keywords are not read, so any array, including null, yields the same order.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        return 3000; //tranparent
    }

    /// <summary>
    /// The empty body leaves gma unread and unchanged.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }
}
