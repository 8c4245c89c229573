/*
 * Describes the PredatorLaser shader: a fixed render order of 3000, a laser color, a laser texture
 * with its UV offset, and three scalars for scroll speed and fade. Each entry pairs a display name
 * with a shader property name, a starting value and editing metadata. Property kinds the shader
 * lacks get empty lists.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;
#pragma warning disable CS0162

namespace Velletra.Comm.Prop.JournalInterop
{
    public class PredatorLaserShaderDescription : IShaderDescription
    {
	    /// <summary>
	    /// Returns 3000 for any keyword set, since currKeywords is not read. This is the highest
	    /// value among the descriptions here, above Podium (2000) and Plants (2450).
	    /// </summary>
	    public int CalculateRenderOrder(string[] currKeywords)
	    {
		    return 3000;
        }
	
        public void UpgradeOldShaderKeywords(Holo.HoloComponents.GenericMaterialAssetHoloStreamComponent gma)
        {
			
        }
        
        public static string ShaderGraph_Name => "Custom/PredatorLaser";
        public string Key => ShaderGraph_Name;
        
        /// <summary>
        /// Laser Color binds to _Color and starts as opaque red (1, 0, 0, 1), with alpha editable
        /// and HDR off.
        /// </summary>
        public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>()
        {
            new ColorMatPropInfo("Laser Color", "_Color", new Color4F(1f, 0f, 0f, 1f), new ColorPropertyMetadata() { Name = "Laser Color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = false, UsesAlpha = true }})
		};
        public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
        /// <summary>
        /// The display name Laser Texture maps to _MainTex as Color data, starting from
        /// PropertyId.Empty.
        /// </summary>
        public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>()
		{
		    new TextureMatPropInfo("Laser Texture", "_MainTex", PropertyId.Empty, new LinkPropertyMetadata() { Name = "Laser Texture", Category = WellKnownPropertyCategories.Material, Edit = new LinkEditingMetadata { ContentType = new Content.TextureContentType { Usage = Content.TextureContentType.TextureType.Color }}})
        };
        /// <summary>
        /// The UV entry uses the same shader key, _MainTex, as Laser Texture. Its value is a
        /// generator reference to the sanitized property path _Uvs, edited as a two-component
        /// vector and marked Advanced.
        /// </summary>
        public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>()
		{
		    new VectorMatPropInfo("Laser Texture_Uvs", "_MainTex", new VectorGeneratorRef(new PropertyId(PropertyId.SanitizePropertyPathName("_Uvs"))), new VectorPropertyMetadata() { Name = "Laser Texture UV Offset", Category = WellKnownPropertyCategories.Material, Edit = new VectorEditingMetadata { Usage = Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum.Vector2, SupportsDynamicTimer = false}, Advanced = true} )
        };
        /// <summary>
        /// Scroll Speed starts at 1 with no UI bounds. Fade Start (0.8) lies below Fade End (1),
        /// and both stay inside a 0 to 1 UI range.
        /// </summary>
        public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>()
        {
            new ScalarMatPropInfo("Scroll Speed", "_Speed", 1f, new ScalarPropertyMetadata() { Name = "Scroll Speed", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null, SupportsDynamicTimer = false} }),
			new ScalarMatPropInfo("Fade Start", "_FadeStart", 0.8f, new ScalarPropertyMetadata() { Name = "Fade Start", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = 0f, UiRangeMax = 1f, UiIncrement = null, SupportsDynamicTimer = false} }),
			new ScalarMatPropInfo("Fade End", "_FadeEnd", 1f, new ScalarPropertyMetadata() { Name = "Fade End", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = 0f, UiRangeMax = 1f, UiIncrement = null, SupportsDynamicTimer = false} })
        };
        public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>();
        public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>();
        public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>();
    }
}
#pragma warning restore CS0162 // Unreachable code
