/*
 * Describes one shader graph to the property system as fixed data: a key equal to the graph name,
 * a render order, and one list per property kind. Each list entry pairs a shader property name
 * with a property suffix, an initial value and editing metadata in the Material category. No
 * answer depends on material state, because CalculateRenderOrder ignores its keywords and
 * UpgradeOldShaderKeywords does nothing. The name is one static string shared by all instances,
 * while each instance builds its own lists when it is constructed. Colors are stored as vectors
 * and tiling, speed and on/off settings as scalars, so the color, UV, boolean, keyword and custom
 * lists stay empty.
 */
using System.Collections.Generic;
using UnityEngine;

using Velletra.Base.Math;
using Velletra.Comm.Content;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.JournalInterop;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
using Velletra.Holo.HoloComponents;


/// <summary>
/// Implements IShaderDescription by returning constant answers and initialized lists, so the type
/// keeps no state of its own beyond the lists it hands out. The list properties are get-only but
/// return List&lt;T&gt;, so a caller can still add, remove or reorder entries. Such edits affect
/// only that instance, because every instance runs the initializers again and gets new lists.
/// Within each list, entries appear in the order they are declared here. Any code that pairs
/// entries by position therefore depends on that order staying as written.
/// </summary>
public class VertexDisplacementShader_invertedFresnel_MScrollShaderDescription : IShaderDescription
{


    /// <summary>
    /// Gives the same order for every keyword set. currKeywords is never read, so an empty array, a
    /// null array or any mix of keywords all yield 3000 without throwing. Turning a keyword on or
    /// off on a material that uses this shader cannot change the value this method reports. This
    /// body is the only place in the type where the order comes from. Changing the returned number
    /// here changes it for every material built on this shader graph at once, whatever keywords
    /// those materials carry.
    /// </summary>
    public int CalculateRenderOrder(string[] currKeywords)
    {
        
                   // 3000 equals Unity's RenderQueue.Transparent value. If this number is applied
                   // as a Unity render queue, it places these materials after opaque geometry
                   // (2000) and alpha-tested geometry (2450). It is also above 2500, the point
                   // past which Unity treats queues as transparent when it sorts objects for
                   // drawing. A value of 2500 or below would sort these materials with opaque
                   // objects instead. Because the same constant is returned for every keyword set,
                   // all materials on this graph land in the same queue.
                   return 3000;
         }


    /// <summary>
    /// Leaves gma untouched. The body is empty, so no keyword is renamed, added or removed and no
    /// property value is copied or converted. The argument is never dereferenced, so passing a null
    /// gma does not throw here. Calling this method therefore has no effect on materials built on
    /// this shader, whatever keywords they carry. Any keyword migration for such materials has to
    /// happen somewhere other than this description, and a caller that expects changes after
    /// calling it will see the material exactly as it was.
    /// </summary>
    public void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma)
    {
    }

    /// <summary>
    /// Holds the full shader graph name as an expression-bodied static property. Each read returns
    /// the same literal, and all instances share it without any per-instance copy. Key reads this
    /// property, so the lookup key and the shader graph name are always the same string. Changing
    /// the text here changes both at once. Any stored value that is compared against the old string
    /// will then stop being equal to this description's key, because string comparison does not see
    /// the two as related.
    /// </summary>
    public static string ShaderGraph_Name => "Shader Graphs/VertexDisplacementShader_invertedFresnel_MScroll";

    /// <summary>
    /// Identifies this description by the shader graph name itself rather than by a separate
    /// identifier. Two descriptions whose names return the same text would therefore also report
    /// the same key.
    /// </summary>
    public string Key => ShaderGraph_Name;

    /// <summary>
    /// Stays empty. TintColor and EmissionColor are declared in VectorPropAndShaderKeys with a
    /// ColorRGBA usage instead, so code that gathers colors only from this list finds none for this
    /// shader.
    /// </summary>
    public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>();
	/// <summary>
	/// Holds the two color properties as four-component vectors whose editing usage is ColorRGBA,
	/// so their values are read in red, green, blue, alpha order. TintColor starts at (0.5, 0.5,
	/// 0.5, 0), a mid grey with zero in the alpha component. EmissionColor starts at (1, 0, 0, 0),
	/// full red with zero in the alpha component. In both entries the shader property key, the
	/// property suffix and the metadata Name are the same string, and both belong to the Material
	/// category like every other entry in this type.
	/// </summary>
	public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo> 
		 { 
			  new VectorMatPropInfo
			  (
				       shaderPropKey: "TintColor",
				    velletraPropSuffix: "TintColor",
				         initialValue: new Float4(0.5f, 0.5f, 0.5f, 0.0f), 
				         metadata: new VectorPropertyMetadata 
				         {
				          Name = "TintColor",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new VectorEditingMetadata 
				                  { 
				                     Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.ColorRGBA
				                  } 
				  }
			  ), 
  
			  new VectorMatPropInfo
			  (
				       shaderPropKey: "EmissionColor",
				    velletraPropSuffix: "EmissionColor",
				         initialValue: new Float4(1.0f, 0.0f, 0.0f, 0.0f), 
				         metadata: new VectorPropertyMetadata 
				         {
				          Name = "EmissionColor",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new VectorEditingMetadata 
				                  { 
				                     Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.ColorRGBA
				                  } 
				  }
			  ), 
  
			 
		}; 
	/// <summary>
	/// Lists ten texture links, each with PropertyId.Empty as its initial value and a
	/// LinkPropertyMetadata that states what kind of texture it takes. The TextureType usage is the
	/// only part that varies between them. MetalicTexture is Metallic, NormalTexture is Normals and
	/// OpacityMask is Alpha. The other seven are Color: BaseTexture, AOTexture, DistortionTexture,
	/// ErosionTexture and the three unity_ entries for lightmaps and shadow masks. Every entry uses
	/// one string for its shader key, its property suffix and its metadata Name. Renaming one of
	/// them while keeping that pattern means changing all three places together.
	/// </summary>
	public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo> 
		 { 
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "BaseTexture",
				    velletraPropSuffix: "BaseTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "BaseTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "MetalicTexture",
				    velletraPropSuffix: "MetalicTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "MetalicTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Metallic 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "NormalTexture",
				    velletraPropSuffix: "NormalTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "NormalTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Normals 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "AOTexture",
				    velletraPropSuffix: "AOTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "AOTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "DistortionTexture",
				    velletraPropSuffix: "DistortionTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "DistortionTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "ErosionTexture",
				    velletraPropSuffix: "ErosionTexture",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "ErosionTexture",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "OpacityMask",
				    velletraPropSuffix: "OpacityMask",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "OpacityMask",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Alpha 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "unity_Lightmaps",
				    velletraPropSuffix: "unity_Lightmaps",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "unity_Lightmaps",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "unity_LightmapsInd",
				    velletraPropSuffix: "unity_LightmapsInd",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "unity_LightmapsInd",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			  new TextureMatPropInfo
			  (
				       shaderPropKey: "unity_ShadowMasks",
				    velletraPropSuffix: "unity_ShadowMasks",
				         initialValue: PropertyId.Empty, 
				         metadata: new LinkPropertyMetadata 
				         {
				          Name = "unity_ShadowMasks",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				  	   	Edit = new LinkEditingMetadata 
				  	   	{ 
				  	   		ContentType = new TextureContentType 
				  	   		{ 
				  	   			Usage = TextureContentType.TextureType.Color 
				  	             } 
				  	   	} 
				  }
			  ), 
  
			 
		}; 
	/// <summary>
	/// Stays empty even though the shader has tiling and speed settings. Those are declared as
	/// separate _X and _Y scalars in ScalarPropAndShaderKeys, so each axis is stored and edited as
	/// its own number rather than as one vector. BaseTextureTiling_X and BaseTextureTiling_Y start
	/// at 1.0. ErosionTiling and OpacityMaskTiling start at 0.0 on both axes. All six speed
	/// scalars, BaseTextureSpeed, ErosionSpeed and OpacityMaskSpeed on both axes, start at 0.0.
	/// Code that expects a UV vector for any of these finds nothing in this list.
	/// </summary>
	public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo> 
 { 
 }; 
	/// <summary>
	/// Declares 37 scalar properties, all in the Material category with the Generic interpretation.
	/// Only five carry an editor range, from 0 to 1: TintIntensity, MetalicIntensity,
	/// NormalIntensity, AOIntensity and EmissionColorIntensity. Every other entry leaves minimum,
	/// maximum and increment null, so no range is stated for them here. AOIntensity starts at 0.0,
	/// and the other four ranged intensities start at 1.0. Initial values are doubles. The only
	/// entry whose suffix differs from its shader key is Float, whose suffix is _Float while its
	/// key and Name are Float.
	/// </summary>
	public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo> 
		 { 
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "TintIntensity",
				    velletraPropSuffix: "TintIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "TintIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = 0.0, 
				           UiRangeMax = 1.0, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BaseTextureTiling_X",
				    velletraPropSuffix: "BaseTextureTiling_X",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BaseTextureTiling_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BaseTextureTiling_Y",
				    velletraPropSuffix: "BaseTextureTiling_Y",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BaseTextureTiling_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BaseTextureSpeed_X",
				    velletraPropSuffix: "BaseTextureSpeed_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BaseTextureSpeed_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BaseTextureSpeed_Y",
				    velletraPropSuffix: "BaseTextureSpeed_Y",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BaseTextureSpeed_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BasicTextureManualScroll_On",
				    velletraPropSuffix: "BasicTextureManualScroll_On",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BasicTextureManualScroll_On",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "BasicTextureManualScroll",
				    velletraPropSuffix: "BasicTextureManualScroll",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "BasicTextureManualScroll",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "MetalicIntensity",
				    velletraPropSuffix: "MetalicIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "MetalicIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = 0.0, 
				           UiRangeMax = 1.0, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "NormalIntensity",
				    velletraPropSuffix: "NormalIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "NormalIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = 0.0, 
				           UiRangeMax = 1.0, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "AOIntensity",
				    velletraPropSuffix: "AOIntensity",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "AOIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = 0.0, 
				           UiRangeMax = 1.0, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "EmissionIntensity",
				    velletraPropSuffix: "EmissionIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "EmissionIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "EmissionColorIntensity",
				    velletraPropSuffix: "EmissionColorIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "EmissionColorIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = 0.0, 
				           UiRangeMax = 1.0, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "FresnelIntensity",
				    velletraPropSuffix: "FresnelIntensity",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "FresnelIntensity",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "FresnelHardness",
				    velletraPropSuffix: "FresnelHardness",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "FresnelHardness",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionTiling_X",
				    velletraPropSuffix: "ErosionTiling_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionTiling_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionTiling_Y",
				    velletraPropSuffix: "ErosionTiling_Y",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionTiling_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionSpeed_X",
				    velletraPropSuffix: "ErosionSpeed_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionSpeed_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionSpeed_Y",
				    velletraPropSuffix: "ErosionSpeed_Y",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionSpeed_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionManualScroll_On",
				    velletraPropSuffix: "ErosionManualScroll_On",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionManualScroll_On",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "ErosionManualScroll",
				    velletraPropSuffix: "ErosionManualScroll",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "ErosionManualScroll",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityMaskTiling_X",
				    velletraPropSuffix: "OpacityMaskTiling_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityMaskTiling_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityMaskTiling_Y",
				    velletraPropSuffix: "OpacityMaskTiling_Y",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityMaskTiling_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityMaskSpeed_X",
				    velletraPropSuffix: "OpacityMaskSpeed_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityMaskSpeed_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityMaskSpeed_Y",
				    velletraPropSuffix: "OpacityMaskSpeed_Y",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityMaskSpeed_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityManualScroll_On",
				    velletraPropSuffix: "OpacityManualScroll_On",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityManualScroll_On",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "OpacityManualScroll",
				    velletraPropSuffix: "OpacityManualScroll",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "OpacityManualScroll",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveSpeed_Z",
				    velletraPropSuffix: "WaveSpeed_Z",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveSpeed_Z",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveStrength_Z",
				    velletraPropSuffix: "WaveStrength_Z",
				         initialValue: 0.20000000298023224, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveStrength_Z",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveFrenquency_Z",
				    velletraPropSuffix: "WaveFrenquency_Z",
				         initialValue: 2.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveFrenquency_Z",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveSpeed_Y",
				    velletraPropSuffix: "WaveSpeed_Y",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveSpeed_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveStrength_Y",
				    velletraPropSuffix: "WaveStrength_Y",
				         initialValue: 0.20000000298023224, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveStrength_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveFrenquency_Y",
				    velletraPropSuffix: "WaveFrenquency_Y",
				         initialValue: 2.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveFrenquency_Y",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveFrequency_X",
				    velletraPropSuffix: "WaveFrequency_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveFrequency_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveSpeed_X",
				    velletraPropSuffix: "WaveSpeed_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveSpeed_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "WaveStrength_X",
				    velletraPropSuffix: "WaveStrength_X",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "WaveStrength_X",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "Alpha",
				    velletraPropSuffix: "Alpha",
				         initialValue: 1.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "Alpha",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			  new ScalarMatPropInfo
			  (
				       shaderPropKey: "Float",
				    velletraPropSuffix: "_Float",
				         initialValue: 0.0, 
				         metadata: new ScalarPropertyMetadata 
				         {
				          Name = "Float",
				          Category = WellKnownPropertyCategories.Material,
						

				  	
				                  Edit = new ScalarEditingMetadata 
				                  { 
				                    ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Generic, 
				           UiRangeMin = null, 
				           UiRangeMax = null, 
				           UiIncrement = null 
				                  }
				  }
			  ), 
  
			 
		}; 
	/// <summary>
	/// Stays empty. The three on/off settings, BasicTextureManualScroll_On, ErosionManualScroll_On
	/// and OpacityManualScroll_On, are declared as scalars starting at 0.0. They are therefore
	/// stored and edited as numbers, and nothing here limits them to 0 or 1, since their ranges are
	/// null. Each one sits next to a matching scroll scalar (BasicTextureManualScroll,
	/// ErosionManualScroll and OpacityManualScroll), and each of those also starts at 0.0.
	/// </summary>
	public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo> 
 { 
 }; 
	/// <summary>
	/// Stays empty, so this description exposes no shader keywords at all. This is consistent with
	/// the rest of the type: CalculateRenderOrder never reads its keyword array, and
	/// UpgradeOldShaderKeywords changes nothing. No answer this description gives depends on
	/// keyword state. Adding entries here would not by itself change either method's result,
	/// because neither method looks at this list.
	/// </summary>
	public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo> 
 { 
 }; 
	/// <summary>
	/// Stays empty, so settings such as the vertex wave controls are expressed only through the
	/// scalar list. On the Y and Z axes, wave speed starts at 1.0, frequency at 2.0 and strength at
	/// 0.20000000298023224, which is exactly 0.2f widened to double rather than the double literal
	/// 0.2. WaveFrequency_X, WaveSpeed_X and WaveStrength_X all start at 0.0. The Y and Z frequency
	/// keys are spelled WaveFrenquency, while the X key is WaveFrequency. Each spelling is distinct
	/// text, so anything matching on these names must use them exactly as written.
	/// </summary>
	public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo> 
 { 
 }; 
 
}
