/*
 * Describes the editable material properties of one shader graph as fixed lists, built once in the
 * constructor and exposed through getter-only properties. Each entry pairs an editor-facing name
 * with the shader property it writes, a default value and editing metadata such as category, HDR
 * and alpha use, texture usage or UI range. The render order is a constant, and the keyword
 * upgrade hook does nothing. The UV, boolean, keyword and custom lists are created empty, so those
 * kinds have no entries here.
 */
using System.Collections.Generic;
using global::Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;
using VectorInterpretation = global::Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum;
using ScalarInterpretation = global::Velletra.Comm.Prop.ScalarProp.ScalarEditingMetadata.ScalarInterpretationEnum;
using TextureType = global::Velletra.Comm.Content.TextureContentType.TextureType;

/// <summary>
/// Lists each editable property of the WelneRiaLitOpaque shader graph. Each entry pairs a property
/// name with the shader property it drives, plus a default value and edit metadata.
/// </summary>
public class WelneRiaLitOpaqueShaderDescription : IShaderDescription
{
    /// <summary>
    /// Never reads currKeywords, so every keyword set gives the same result, including an empty
    /// array or null.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        // A fixed value that no keyword changes.
        return 2000;
    }

    /// <summary>
    /// The body is empty, so calling this leaves gma and its keywords exactly as they were.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }


    /// <summary>
    /// Static so the graph name can be read without an instance; Key below returns this same
    /// string.
    /// </summary>
    public static string ShaderGraph_Name => "Shader Graphs/WelneRiaLitOpaque";
    #region BasicData
    /// <summary>
    /// The description's key is the graph name itself, so two descriptions with the same graph name
    /// would share a key.
    /// </summary>
    public string Key => ShaderGraph_Name;
    
    // Materials

    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }

    /// <summary>
    /// Like the other list properties, this one is getter-only and set once in the constructor; the
    /// list reference is fixed but its contents can still be changed by anyone holding the list.
    /// </summary>
    public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }

    public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }

    /// <summary>
    /// Uses the same entry type as the vector list but is filled with an empty list in the
    /// constructor.
    /// </summary>
    public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }

    public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }

    public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }

    public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }

    public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }
    #endregion

    public WelneRiaLitOpaqueShaderDescription()
    {
        // Both colors default to opaque white (1, 1, 1, 1) and both use alpha; only EmissionColor
        // allows HDR values.
        var colorProps = new List<ColorMatPropInfo>()
        {
        	new ColorMatPropInfo("MainColor", "_MainColor",
        		new Color4F(1f, 1f, 1f, 1f),
        			new ColorPropertyMetadata
        			{
        				Name = "MainColor",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ColorEditingMetadata
        				{
        					AllowHdr = false,
        					UsesAlpha = true,
        				}
        			}),

        	new ColorMatPropInfo("EmissionColor", "_EmissionColor",
        		new Color4F(1f, 1f, 1f, 1f),
        			new ColorPropertyMetadata
        			{
        				Name = "EmissionColor",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ColorEditingMetadata
        				{
        					AllowHdr = true,
        					UsesAlpha = true,
        				}
        			}),
        };
        ColorPropAndShaderKeys = colorProps;

        // The shader key here equals the display name, with no leading underscore unlike the
        // color, scalar and most texture keys, so the shader side must use exactly "TilingOffset".
        // Its default is (1, 1, 0, 0) and its usage is left Undefined.
        var vectorProps = new List<VectorMatPropInfo>()
        {
        	new VectorMatPropInfo("TilingOffset", "TilingOffset",
                new Float4(1f, 1f, 0f, 0f),
                    new VectorPropertyMetadata
                    {
                        Name = "TilingOffset",
                        Category = WellKnownPropertyCategories.Material,
                        Edit = new VectorEditingMetadata
                        {
                            Usage = VectorInterpretation.Undefined,
                        }
                    })
        };
        VectorPropAndShaderKeys = vectorProps;

        // Every texture starts with PropertyId.Empty as its default, so none is linked until one
        // is assigned. NormalMap is the only entry with TextureType.Normal; all others are marked
        // Color. "Mtl - Smth - Occl" is a short display name for the _MetalSmoothOcclusionMap key,
        // so lookups by name must use the short form, while the three unity_ entries use the same
        // string for name and key.
        var textureProps = new List<TextureMatPropInfo>
        {
        	new TextureMatPropInfo("AlbedoMap", "_AlbedoMap",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "AlbedoMap",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						}),

			new TextureMatPropInfo("NormalMap", "_NormalMap",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "NormalMap",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Normal
								}
							}
						}),

			new TextureMatPropInfo("Mtl - Smth - Occl", "_MetalSmoothOcclusionMap",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "Mtl - Smth - Occl",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						}),

			new TextureMatPropInfo("EmissionMap", "_EmissionMap",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "EmissionMap",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						}),

			new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "unity_Lightmaps",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						}),

			new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "unity_LightmapsInd",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						}),

			new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks",
					PropertyId.Empty,
						new LinkPropertyMetadata
						{
							Name = "unity_ShadowMasks",
							Category = WellKnownPropertyCategories.Material,
							Edit = new LinkEditingMetadata
							{
								ContentType = new TextureContentType
								{
									Usage = TextureType.Color
								}
							}
						})
		};
        TexturePropAndShaderKeys = textureProps;

		// Holds no entries, so this description defines no separate UV properties.
		var uvProperties = new List<VectorMatPropInfo>
		{
		};
        UvPropAndShaderKeys = uvProperties;
        
        // NormalStrength defaults to 1 and sets no UI range, since both bounds are null. Metal
        // (default 0), Smoothness (default 0.5) and Occlusion (default 1) each give a UI range of
        // 0 to 1. No entry sets an increment, and every scalar type is Undefined.
        var scalarProps = new List<ScalarMatPropInfo>()
        {
        	new ScalarMatPropInfo("NormalStrength", "_NormalStrength",
        		1.000000d,
        			new ScalarPropertyMetadata
        			{
        				Name = "NormalStrength",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ScalarEditingMetadata
        				{
        					ScalarType = ScalarInterpretation.Undefined,
        					UiRangeMin = null,
        					UiRangeMax = null,
        					UiIncrement = null,
        				}
        			}),

        	new ScalarMatPropInfo("Metal", "_Metal",
        		0.000000d,
        			new ScalarPropertyMetadata
        			{
        				Name = "Metal",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ScalarEditingMetadata
        				{
        					ScalarType = ScalarInterpretation.Undefined,
        					UiRangeMin = 0,
        					UiRangeMax = 1,
        					UiIncrement = null,
        				}
        			}),

        	new ScalarMatPropInfo("Smoothness", "_Smoothness",
        		0.500000d,
        			new ScalarPropertyMetadata
        			{
        				Name = "Smoothness",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ScalarEditingMetadata
        				{
        					ScalarType = ScalarInterpretation.Undefined,
        					UiRangeMin = 0,
        					UiRangeMax = 1,
        					UiIncrement = null,
        				}
        			}),

        	new ScalarMatPropInfo("Occlusion", "_Occlusion",
        		1.000000d,
        			new ScalarPropertyMetadata
        			{
        				Name = "Occlusion",
        				Category = WellKnownPropertyCategories.Material,
        				Edit = new ScalarEditingMetadata
        				{
                            ScalarType = ScalarInterpretation.Undefined,
        					UiRangeMin = 0,
        					UiRangeMax = 1,
        					UiIncrement = null,
        				}
        			}),
        };
        ScalarPropAndShaderKeys = scalarProps;

        // The boolean, keyword and custom lists are assigned as empty lists rather than left null,
        // so reading any of them gives zero entries instead of null.
        BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>()
        {
        };

        KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>()
        {
        };

		CustomPropAndShaderKeys = new List<CustomMatPropInfo>
        {
        };
    }
}
