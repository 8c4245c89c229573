/*
 * Describes one shader to the material system through the IShaderDescription members: a fixed name
 * that doubles as Key, a constant render order, and eight property lists built once in the
 * constructor. Only the vector list and the texture list hold entries; the other six are empty.
 * Each entry pairs an editor-facing name with the shader's own property key, a default value and
 * editing metadata.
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
using static Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types;

public class FluxCapacitorShaderDescription : IShaderDescription
{
    /// <summary>
    /// Key returns this same string, so code holding only the type can match an instance by
    /// comparing against it.
    /// </summary>
    public static string ShaderGraph_Name => "Shader Graphs/FluxCapacitor";
    /// <summary>
    /// The keyword array is never read, so every call returns 2000, even when the array is null.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords) => 2000;

    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    public string Key => ShaderGraph_Name;
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }

    /// <summary>
    /// Every list property is get-only and assigned exactly once here, so none is null after
    /// construction, though callers can still add or remove entries.
    /// </summary>
    public FluxCapacitorShaderDescription()
    {
        ColorPropAndShaderKeys = new List<ColorMatPropInfo>();
        // Speed's default sets only the first component, to 2, and leaves the other three at 0.
        // Its metadata Name repeats the entry's first argument.
        VectorPropAndShaderKeys = new List<VectorMatPropInfo>
        {
            new(	"Speed",
                "Vector2_60A61A48",
                new Float4(2.0000000000f,
                    0.0000000000f,
                    0.0000000000f,
                    0.0000000000f ), new VectorPropertyMetadata
                    {
                        Name = "Speed",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new VectorEditingMetadata
                        {
                            Usage = VectorInterpretationEnum.General
                        }
                    })
        };
        // Albedo starts linked to PropertyId.Empty, and its metadata marks the linked content as a
        // diffuse texture.
        TexturePropAndShaderKeys = new List<TextureMatPropInfo>
        {
            new(	"Albedo",
                "Texture2D_89157914",
					                    PropertyId.Empty, new LinkPropertyMetadata
                    {
                        Name = "Albedo",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new LinkEditingMetadata
                        {
                            ContentType = new TextureContentType
                            {
                                Usage = TextureContentType.TextureType.Diffuse
                            }
                        }
                    })
        };
        UvPropAndShaderKeys = new List<VectorMatPropInfo>();
        ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>();
        BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>();
        KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>();
        CustomPropAndShaderKeys = new List<CustomMatPropInfo>();
    }
}
