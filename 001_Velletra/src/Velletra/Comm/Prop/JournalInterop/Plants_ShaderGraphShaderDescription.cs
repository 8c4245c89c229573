/*
 * Describes one shader to the material property system: its name, a fixed render order, and one
 * list per kind of property. Each entry pairs a display name with a shader property name, a
 * starting value and editing metadata. Key, the render order and the list contents are set when
 * the instance is built, and nothing here changes them.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
#pragma warning disable CS0162

namespace Velletra.Comm.Prop.JournalInterop
{
    public class Plants_ShaderGraphShaderDescription : IShaderDescription
    {
	    /// <summary>
	    /// Returns 2450 whatever keywords are passed, since currKeywords is never read. That places
	    /// it between Podium (2000) and PredatorLaser (3000).
	    /// </summary>
	    public int CalculateRenderOrder(string[] currKeywords)
	    {
		    return 2450;
        }
	
        /// <summary>
        /// The body is empty, so gma is left as it is.
        /// </summary>
        public void UpgradeOldShaderKeywords(Holo.HoloComponents.GenericMaterialAssetHoloStreamComponent gma)
        {
			
        }
        
        public static string ShaderGraph_Name => "Shader Graphs/Plants_ShaderGraph";
        /// <summary>
        /// Key returns the same string as the static ShaderGraph_Name, so code holding only the
        /// type and code holding an instance share one identifier.
        /// </summary>
        public string Key => ShaderGraph_Name;
        
        /// <summary>
        /// Each list is a get-only property built per instance, so it is never null. An empty list
        /// like this one means the shader has no color properties, and callers can enumerate it
        /// without checks.
        /// </summary>
        public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>();
        /// <summary>
        /// Wind Direction starts at (2, 0, 0, 0) and is edited as a direction.
        /// </summary>
        public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>()
        {
            new VectorMatPropInfo("Wind Direction", "_Wind_Direction", new Float4(2f, 0f, 0f, 0f), new VectorPropertyMetadata() { Name = "Wind Direction", Category = WellKnownPropertyCategories.Material, Edit = new VectorEditingMetadata { Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Direction }})
            };
        /// <summary>
        /// Every texture's third argument is PropertyId.Empty. The TextureType is Color for
        /// BaseColor and Mask, Single for Metallic and Normal for Normal Map.
        /// </summary>
        public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>()
		{
		    new TextureMatPropInfo("BaseColor", "_BaseColor", PropertyId.Empty, new LinkPropertyMetadata() { Name = "BaseColor", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new Content.TextureContentType { Usage = Content.TextureContentType.TextureType.Color }}}),
			new TextureMatPropInfo("Metallic", "_Metallic", PropertyId.Empty, new LinkPropertyMetadata() { Name = "Metallic", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new Content.TextureContentType { Usage = Content.TextureContentType.TextureType.Single }}}),
			new TextureMatPropInfo("Normal Map", "_Normal_Map", PropertyId.Empty, new LinkPropertyMetadata() { Name = "Normal Map", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new Content.TextureContentType { Usage = Content.TextureContentType.TextureType.Normal }}}),
			new TextureMatPropInfo("Mask", "_Mask", PropertyId.Empty, new LinkPropertyMetadata() { Name = "Mask", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new Content.TextureContentType { Usage = Content.TextureContentType.TextureType.Color }}})
        };
        public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
        /// <summary>
        /// Both scalars share a UI range of 0 to 1, with no increment and no dynamic timer.
        /// Smoothness starts at 0 and Wind Speed at 1.2.
        /// </summary>
        public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>()
        {
            new ScalarMatPropInfo("Smoothness", "_Smoothness", 0f, new ScalarPropertyMetadata() { Name = "Smoothness", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = 0f, UiRangeMax = 1f, UiIncrement = null, SupportsDynamicTimer = false} }),
			new ScalarMatPropInfo("Wind Speed", "_Wind_Speed", 1.2f, new ScalarPropertyMetadata() { Name = "Wind Speed", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = 0f, UiRangeMax = 1f, UiIncrement = null, SupportsDynamicTimer = false} })
        };
        public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>();
        public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>();
        public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>();
    }
}
#pragma warning restore CS0162 // Unreachable code
