/*
 * Describes one shader graph to the material property system. It gives a fixed render order, a
 * keyword upgrade step that changes nothing, and a lookup key. It also holds typed lists that pair
 * each editor-facing property name with the shader property key it maps to, a starting value and
 * editing metadata. The lists are built by property initializers when an instance is created, so
 * each instance holds its own lists. No method here reads or writes the lists, and no member
 * depends on another except Key, which returns the static shader name.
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


/// <summary>
/// Implements IShaderDescription with data alone; most members are get-only auto-properties whose
/// initializers hold the whole description. Being get-only stops the properties from being
/// reassigned, but any caller holding one of the returned List&lt;T&gt; instances can still add,
/// remove or replace its entries.
/// </summary>
public class Dissolve_ShaderShaderDescription : IShaderDescription
{
    /// <summary>
    /// Ignores currKeywords, so the result is 2450 whatever keywords are passed. That includes an
    /// empty array and null, because the array is never dereferenced.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        return 2450;
    }

    /// <summary>
    /// The body is empty, so the component passed in leaves this call exactly as it came. A null
    /// gma raises no error here, since it is never touched.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }
    
    /// <summary>
    /// Static, so the name can be read without an instance. Key returns this same string, so the
    /// two cannot differ.
    /// </summary>
    public static string ShaderGraph_Name => "Shader Graphs/Dissolve_Shader";
    
    /// <summary>
    /// Reads ShaderGraph_Name on each access instead of storing its own copy, so a change to that
    /// name changes the key as well.
    /// </summary>
    public string Key => ShaderGraph_Name;

    /// <summary>
    /// A single color entry whose starting RGB is about 15.1 per channel, well above 1, with
    /// AllowHdr set to true in its editing metadata. Its alpha starts at 0 while UsesAlpha is true.
    /// The name "Edge Color" maps to the key "Edge_Color", following the space-to-underscore
    /// pattern most entries below share.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
        = new List<ColorMatPropInfo>
        {
            new ColorMatPropInfo
            (
                velletraPropSuffix: "Edge Color",
                shaderPropKey: "Edge_Color",
                initialValue: new Color4F(15.10469f, 15.10469f, 15.10469f, 0f),
                metadata: new ColorPropertyMetadata
                {
                    Name = "Edge Color",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new ColorEditingMetadata
                    {
                        AllowHdr = true,
                        UsesAlpha = true
                    }
                })
        };

    /// <summary>
    /// A single vector entry whose starting Float4 sets the first two components to 1 and the last
    /// two to 0. Its Usage enum value is reached through its full namespace path under
    /// Velletra.Comm.Comm.LiveTypes, not through the imported VectorEditingMetadata type used for
    /// Edit.
    /// </summary>
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
        = new List<VectorMatPropInfo>
        {
            new VectorMatPropInfo
            (
                velletraPropSuffix: "UV Tiling",
                shaderPropKey: "UV_Tiling",
                initialValue: new Float4(1f, 1f, 0f, 0f),
                metadata: new VectorPropertyMetadata
                {
                    Name = "UV Tiling",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new VectorEditingMetadata
                    {
                        Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.VectorInterpretation
                    }
                })
        };

    /// <summary>
    /// Eight texture entries, each starting at PropertyId.Empty. Normal Map is tagged NormalMap and
    /// Metallic Map is tagged Grayscale. The other six are tagged ColorAlbedo: Color Map, AO,
    /// Dissolve Map and the three unity_ entries. Names with spaces map to keys with underscores,
    /// for example "Dissolve Map" to "Dissolve_Map". The unity_ entries and AO use the same string
    /// for both name and key.
    /// </summary>
    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
        = new()
        {
            new TextureMatPropInfo
            (
                velletraPropSuffix: "Color Map",
                shaderPropKey: "Color_Map",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "Color Map",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "Normal Map",
                shaderPropKey: "Normal_Map",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "Normal Map",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.NormalMap
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "AO",
                shaderPropKey: "AO",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "AO",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "Metallic Map",
                shaderPropKey: "Metallic_Map",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "Metallic Map",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.Grayscale
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "Dissolve Map",
                shaderPropKey: "Dissolve_Map",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "Dissolve Map",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "unity_Lightmaps",
                shaderPropKey: "unity_Lightmaps",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "unity_Lightmaps",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "unity_LightmapsInd",
                shaderPropKey: "unity_LightmapsInd",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "unity_LightmapsInd",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }),
            new TextureMatPropInfo
            (
                velletraPropSuffix: "unity_ShadowMasks",
                shaderPropKey: "unity_ShadowMasks",
                initialValue: PropertyId.Empty,
                metadata: new LinkPropertyMetadata
                {
                    Name = "unity_ShadowMasks",
                    Category = WellKnownPropertyCategories.Material,
                    Edit = new LinkEditingMetadata
                    {
                        ContentType = new TextureContentType
                        {
                            Usage = TextureContentType.TextureType.ColorAlbedo
                        }
                    }
                }
            )
        };

    /// <summary>
    /// Empty, so no UV properties are described. Because it is an empty instance and not null,
    /// enumerating it yields nothing and needs no null check.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>
    {
    };

    /// <summary>
    /// Nine scalar entries, all sharing the same interpretation and leaving the UI minimum, maximum
    /// and increment null. The Edge Width value 0.05000000074505806 is exactly what 0.05f becomes
    /// when widened to double. Dissolve starts at 0.5, Noise scale at 30, and Edge Color Strength
    /// and Vert Color Direction at 1; the other five start at 0. The key mapping is not purely
    /// mechanical: "Vert Color Direction?" maps to "Vert_Color_Direction" with the question mark
    /// dropped, while "Noise scale" keeps its lower-case s as "Noise_scale".
    /// </summary>
    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } =
        new List<ScalarMatPropInfo>
        {
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Edge Width",
                    shaderPropKey: "Edge_Width",
                    initialValue: 0.05000000074505806d,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Edge Width",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Edge Color Strength",
                    shaderPropKey: "Edge_Color_Strength",
                    initialValue: 1,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Edge Color Strength",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Noise scale",
                    shaderPropKey: "Noise_scale",
                    initialValue: 30.0,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Noise scale",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Dissolve",
                    shaderPropKey: "Dissolve",
                    initialValue: 0.5,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Dissolve",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Vert Color Direction?",
                    shaderPropKey: "Vert_Color_Direction",
                    initialValue: 1,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Vert Color Direction?",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Custom Metallic",
                    shaderPropKey: "Custom_Metallic",
                    initialValue: 0,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Custom Metallic",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Metallic",
                    shaderPropKey: "Metallic",
                    initialValue: 0,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Metallic",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Smoothness",
                    shaderPropKey: "Smoothness",
                    initialValue: 0,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Smoothness",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                ),
            new ScalarMatPropInfo
                (
                    velletraPropSuffix: "Custom Dissolve Map",
                    shaderPropKey: "Custom_Dissolve_Map",
                    initialValue: 0,
                    metadata: new ScalarPropertyMetadata()
                    {
                        Name = "Custom Dissolve Map",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new ScalarEditingMetadata
                        {
                            ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.ScalarInterpretation,
                            UiRangeMin = null,
                            UiRangeMax = null,
                            UiIncrement = null
                        }
                    }
                )
        };

    
    /// <summary>
    /// Empty, so no boolean properties are described. Like the other empty lists, it is an empty
    /// instance and not null.
    /// </summary>
    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>
    {
    };

    /// <summary>
    /// Empty, so no keyword properties are described. The two keyword-related methods above
    /// likewise make no use of their input.
    /// </summary>
    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>
    {
        
    };

    /// <summary>
    /// Empty, so no custom properties are described. Every entry this class defines therefore sits
    /// in the color, vector, texture and scalar lists, which hold one, one, eight and nine entries
    /// respectively.
    /// </summary>
    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>
    {
        
    };
}
