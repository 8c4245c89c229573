/*
 * Describes the Forcefield shader graph through IShaderDescription with a single exposed property,
 * an edge color, while the other seven property lists are created empty in the constructor. Key
 * forwards to the static ShaderGraph_Name, and the render order is a constant 3000 whatever
 * keywords are passed.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Holo.HoloComponents;

public class ForcefieldShaderDescription : IShaderDescription
{
    public int CalculateRenderOrder(string[] currKeywords) => 3000;

    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    public static string ShaderGraph_Name => "Shader Graphs/Forcefield";
    /// <summary>
    /// Because Key only forwards to the static name, the instance key and ShaderGraph_Name can
    /// never differ.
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

    public ForcefieldShaderDescription()
    {
        // The edge color defaults to components (0, 1, 1, 1). Its metadata sets both AllowHdr and
        // UsesAlpha to true, and its Name repeats the entry's display name.
        ColorPropAndShaderKeys = new List<ColorMatPropInfo>
        {
            new("Invisibility Edge Color", 
                "Color_4F387EE7",
                    new Color4F(0.0000000000f,
                    1.0000000000f,
                    1.0000000000f,
                    1.0000000000f ), new ColorPropertyMetadata
                    {
                        Name = "Invisibility Edge Color",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ColorEditingMetadata
                        {
                            AllowHdr = true,
                            UsesAlpha = true,
                        }
                    })
        };
        // These seven lists are empty rather than null, so each property still returns a list that
        // can be iterated.
        VectorPropAndShaderKeys = new List<VectorMatPropInfo>();
        TexturePropAndShaderKeys = new List<TextureMatPropInfo>();
        UvPropAndShaderKeys = new List<VectorMatPropInfo>();
        ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>();
        BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>();
        KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>();
        CustomPropAndShaderKeys = new List<CustomMatPropInfo>();
    }
}
