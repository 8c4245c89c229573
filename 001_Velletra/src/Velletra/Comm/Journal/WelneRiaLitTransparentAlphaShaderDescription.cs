/*
 * Describes one shader graph's material properties as fixed tables, looked up through Key, which
 * returns the graph's name. Each table entry pairs a display name with a shader property name, a
 * default value and editor metadata, and the entries are grouped into lists by value kind. The
 * constructor fills every list once. The properties have no setters, so each instance returns the
 * same list objects for its lifetime. The render order is a constant, and the keyword upgrade does
 * nothing.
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
using UnityEngine;

namespace Velletra.Comm.Journal
{
	#region Shader Graphs
	/// <summary>
	/// Implements IShaderDescription for a transparent lit graph. The entries are built per
	/// instance, in the constructor, rather than shared statically.
	/// </summary>
	public class WelneRiaLitTransparentAlphaShaderDescription: IShaderDescription
	{
		/// <summary>
		/// The keyword array is never read, so the result is the same constant for any input,
		/// including null or empty arrays.
		/// </summary>
		public int CalculateRenderOrder(string[] currKeywords)
		{
			return 3000;
		}

		/// <summary>
		/// Intentionally empty: no old keywords are migrated for this shader, and the component
		/// passed in is left unchanged.
		/// </summary>
		public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma) { }

		/// <summary>
		/// Static, so the name can be read without an instance. Key returns this same string, so
		/// lookups by Key and by name agree.
		/// </summary>
		public static string ShaderGraph_Name => "Shader Graphs/WelneRiaLitTransparentAlpha";

		public string Key => ShaderGraph_Name;

		/// <summary>
		/// Each of these lists is assigned exactly once in the constructor and is never null, even
		/// when it holds no entries.
		/// </summary>
		public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
		public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
		public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
		public List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
		public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
		public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
		public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
		public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }

		public WelneRiaLitTransparentAlphaShaderDescription()
		{
			// In every entry, the first string matches the metadata Name and the second is the
			// shader property name. Both colors default to opaque white (1,1,1,1) and both expose
			// alpha in the editor. Only EmissionColor allows HDR values, while MainColor is
			// limited to the standard range.
			ColorPropAndShaderKeys = new List<ColorMatPropInfo>()
			{
				new ColorMatPropInfo("MainColor","_MainColor",new Color4F(1f,1f,1f,1f),
					new ColorPropertyMetadata()
					{
						Name = "MainColor",
						Category = WellKnownPropertyCategories.Material,
						Edit = new ColorEditingMetadata()
						{
							AllowHdr = false,
							UsesAlpha = true
						}
					}
				),
				new ColorMatPropInfo("EmissionColor","_EmissionColor",new Color4F(1f,1f,1f,1f),
					new ColorPropertyMetadata()
					{
						Name = "EmissionColor",
						Category = WellKnownPropertyCategories.Material,
						Edit = new ColorEditingMetadata()
						{
							AllowHdr = true,
							UsesAlpha = true
						}
					}
				),
			};

			// The default (1,1,0,0) means the first two components are 1 and the last two are 0,
			// and the editor treats the vector as generic.
			VectorPropAndShaderKeys = new List<VectorMatPropInfo>()
			{
				new VectorMatPropInfo("TilingOffset", "TilingOffset", new Float4(1, 1, 0, 0),
					new VectorPropertyMetadata
					{
						Name = "TilingOffset",
						Category = WellKnownPropertyCategories.Material,
						Edit = new VectorEditingMetadata
						{
							Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Generic
						}
					}
				)
			};

			// Every texture defaults to PropertyId.Empty, so no content is linked until one is
			// assigned. Only NormalMap is tagged with Normal usage, and all the others are
			// Generic. For the three unity_ entries, the display name and the shader property name
			// are the same string.
			TexturePropAndShaderKeys = new List<TextureMatPropInfo>()
			{
				new TextureMatPropInfo("AlbedoMap","_AlbedoMap",PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "AlbedoMap",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
				new TextureMatPropInfo("NormalMap","_NormalMap",PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "NormalMap",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Normal
							}
						}
					}
				),
				new TextureMatPropInfo("Mtl - Smth - Occl","_MetalSmoothOcclusionMap",PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "Mtl - Smth - Occl",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
				new TextureMatPropInfo("EmissionMap", "_EmissionMap", PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "EmissionMap",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
				new TextureMatPropInfo("unity_Lightmaps", "unity_Lightmaps", PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "unity_Lightmaps",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
				new TextureMatPropInfo("unity_LightmapsInd", "unity_LightmapsInd", PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "unity_LightmapsInd",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
				new TextureMatPropInfo("unity_ShadowMasks", "unity_ShadowMasks", PropertyId.Empty,
					new LinkPropertyMetadata()
					{
						Name = "unity_ShadowMasks",
						Category = WellKnownPropertyCategories.Material,
						Edit = new LinkEditingMetadata()
						{
							ContentType = new TextureContentType()
							{
								Usage = TextureContentType.TextureType.Generic
							}
						}
					}
				),
			};

			// This graph has no UV properties, so consumers iterate an empty list rather than
			// meeting null.
			UvPropAndShaderKeys = new List<VectorMatPropInfo>();

			// NormalStrength defaults to 1.0 and has no UI range. Metal (0.0), Smoothness (0.5)
			// and Occlusion (1.0) each limit the editor slider to 0–1.
			ScalarPropAndShaderKeys = new List<ScalarMatPropInfo>()
			{
				new ScalarMatPropInfo("NormalStrength", "_NormalStrength", 1.0,
					new ScalarPropertyMetadata
					{
						Name = "NormalStrength",
						Category = WellKnownPropertyCategories.Material,
						Edit = new ScalarEditingMetadata
						{
							ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic,
						}
					}
				),
				new ScalarMatPropInfo("Metal","_Metal",0.0,
					new ScalarPropertyMetadata
					{
						Name = "Metal",
						Category = WellKnownPropertyCategories.Material,
						Edit=new ScalarEditingMetadata
						{
							ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic,
							UiRangeMin = 0,
							UiRangeMax = 1
						}
					}
				),
				new ScalarMatPropInfo("Smoothness","_Smoothness",0.5,
					new ScalarPropertyMetadata
					{
						Name = "Smoothness",
						Category = WellKnownPropertyCategories.Material,
						Edit=new ScalarEditingMetadata
						{
							ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic,
							UiRangeMin = 0,
							UiRangeMax = 1
						}
					}),
				new ScalarMatPropInfo("Occlusion","_Occlusion",1.0,
					new ScalarPropertyMetadata
					{
						Name = "Occlusion",
						Category = WellKnownPropertyCategories.Material,
						Edit=new ScalarEditingMetadata
						{
							ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic,
							UiRangeMin = 0,
							UiRangeMax = 1
						}
					}
				),
			};
			// These three lists are left empty on purpose, because the graph has no boolean,
			// keyword or custom properties to describe.
			BooleanPropAndShaderKeys = new List<BooleanMatPropInfo>();
			KeywordPropAndShaderKeys = new List<KeywordMatPropInfo>();
			CustomPropAndShaderKeys = new List<CustomMatPropInfo>();
		}
	}
	#endregion
}
