/*
 * Describes a dissolve-edge PBR shader graph material to the material system as a fixed table. The
 * table holds a lookup key plus one list per property type, and each entry pairs an editor-facing
 * name with the shader's property name, a default value and editing metadata. A consumer picks the
 * list for a property type and maps each entry between the editor property and the shader
 * property. The lists are created once per instance and are getter-only, although their contents
 * can still be changed. Neither the render order nor the keyword upgrade depends on its input.
 */
using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;
using System.Collections.Generic;

#region PBRDissolveEdgeShader

#region PBRDissolveEdge Shader
/// <summary>
/// Each instance builds its own copies of every list through the property initializers, so changes
/// made to one instance's lists do not reach another instance.
/// </summary>
public class PBRDissolveEdgeShaderDescription : IShaderDescription
{
    /// <summary>
    /// Static, so the name can be read without an instance; Key returns this same string, so
    /// editing it also changes the lookup key.
    /// </summary>
    public static string ShaderGraph_Name => "Shader Graphs/PBRDissolveEdge";

    public string Key => ShaderGraph_Name; // This could be a shader, or a shadergraph material. Doesn't matter as long as the material's FUNCTIONALLY equivalent
    /// <summary>
    /// Two entries. "transparent color" defaults to an alpha of 0 and disallows HDR. Edge_Color's
    /// default red channel of 4 lies above the 0–1 range, which matches AllowHdr = true on that
    /// entry.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new() { new ColorMatPropInfo("transparent color", "_transparent_color", new Color4F(0.333970767f, 0.525605321f, 0.896226704f, 0.00000f), new ColorPropertyMetadata { Name = "transparent color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = false, UsesAlpha = true } }), new ColorMatPropInfo("Edge_Color", "Edge_Color", new Color4F(4.00000f, 0.141176477f, 0.141176477f, 1.00000f), new ColorPropertyMetadata { Name = "Edge_Color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = true, UsesAlpha = true } }), };
    /// <summary>
    /// An empty list rather than null, so a caller can iterate it without a null check and simply
    /// finds no vector properties.
    /// </summary>
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new() { };
    /// <summary>
    /// Seven texture entries, each starting with PropertyId.Empty as its link. Metallic is tagged
    /// Smoothness_Metallic and Normal is tagged Normal. The other five are tagged Albedo, including
    /// the three unity_ lightmap and shadow mask entries, whose display and shader names are
    /// identical.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new() { new TextureMatPropInfo("Albedo", "_Albedo", PropertyId.Empty, new LinkPropertyMetadata { Name = "Albedo", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Albedo } } }), new TextureMatPropInfo("Metallic", "_Metallic", PropertyId.Empty, new LinkPropertyMetadata { Name = "Metallic", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Smoothness_Metallic } } }), new TextureMatPropInfo("Normal", "_Normal", PropertyId.Empty, new LinkPropertyMetadata { Name = "Normal", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Normal } } }), new TextureMatPropInfo("Texture2D", "_Texture2D", PropertyId.Empty, new LinkPropertyMetadata { Name = "Texture2D", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Albedo } } }), new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps", PropertyId.Empty, new LinkPropertyMetadata { Name = "unity_Lightmaps", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Albedo } } }), new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd", PropertyId.Empty, new LinkPropertyMetadata { Name = "unity_LightmapsInd", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Albedo } } }), new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks", PropertyId.Empty, new LinkPropertyMetadata { Name = "unity_ShadowMasks", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new TextureContentType { Usage = TextureContentType.TextureType.Albedo } } }), };
    /// <summary>
    /// UV properties are held in a separate VectorMatPropInfo list from the one above; this one is
    /// also empty.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new() { };
    /// <summary>
    /// Seven float scalars. Only transition (-0.1 to 1, default 0.78) and Smoothness (0 to 1,
    /// default 0.5) set UI ranges; the rest leave the range and increment null. The fresnel power
    /// and transition literals carry an f suffix and the others are doubles, so the default-value
    /// parameter must accept double.
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new() { new ScalarMatPropInfo("fresnel power", "_fresnel_power", 1.22000003f, new ScalarPropertyMetadata { Name = "fresnel power", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }), new ScalarMatPropInfo("noise size", "_noise_size", 50.0000000, new ScalarPropertyMetadata { Name = "noise size", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }), new ScalarMatPropInfo("transition", "_transition", 0.779999971f, new ScalarPropertyMetadata { Name = "transition", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = -0.100000001f, UiRangeMax = 1.00000000f, UiIncrement = null } }), new ScalarMatPropInfo("Smoothness", "Smoothness", 0.500000000, new ScalarPropertyMetadata { Name = "Smoothness", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = 0.000000000, UiRangeMax = 1.00000000, UiIncrement = null } }), new ScalarMatPropInfo("Noise_Color", "Noise_Color", 0.000000000, new ScalarPropertyMetadata { Name = "Noise_Color", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }), new ScalarMatPropInfo("Edge_Width", "Edge_Width", 0.0500000007450580597, new ScalarPropertyMetadata { Name = "Edge_Width", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }), new ScalarMatPropInfo("Emission_Int", "Emission_Int", 0.000000000, new ScalarPropertyMetadata { Name = "Emission_Int", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Float, UiRangeMin = null, UiRangeMax = null, UiIncrement = null } }), };
    /// <summary>
    /// No boolean, keyword or custom properties are exposed; these three lists start empty like the
    /// vector ones.
    /// </summary>
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new() { };
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new() { };
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new() { };
    /// <summary>
    /// Ignores currKeywords, so every keyword set, whether empty or null, yields the same order of
    /// 2450.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 2450;
    /// <summary>
    /// The body is empty, so the passed component is left exactly as it was.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }
}
#endregion

#endregion
