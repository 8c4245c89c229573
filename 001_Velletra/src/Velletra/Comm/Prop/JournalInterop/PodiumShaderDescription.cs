/*
 * Describes the Podium shader to the material property system: a fixed render order of 2000, one
 * color and two scalar properties, and empty lists for every other property kind. Each entry pairs
 * a display name with the shader's property name, a starting value and editing metadata.
 */
using System.Collections.Generic;
using Velletra.Base.Math;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.ScalarProp;
#pragma warning disable CS0162

namespace Velletra.Comm.Prop.JournalInterop
{
    public class PodiumShaderDescription : IShaderDescription
    {
	    /// <summary>
	    /// Ignores currKeywords and always returns 2000, the lowest of the three descriptions here.
	    /// </summary>
	    public int CalculateRenderOrder(string[] currKeywords)
	    {
		    return 2000;
        }
	
        /// <summary>
        /// The body is empty, so gma is left unchanged.
        /// </summary>
        public void UpgradeOldShaderKeywords(Holo.HoloComponents.GenericMaterialAssetHoloStreamComponent gma)
        {
			
        }
        
        public static string ShaderGraph_Name => "Custom/Podium";
        public string Key => ShaderGraph_Name;
        
        /// <summary>
        /// The display name Color maps to the shader property _Tint, starting at opaque white (1,
        /// 1, 1, 1). HDR values are disallowed and alpha is edited.
        /// </summary>
        public List<ColorMatPropInfo> ColorPropAndShaderKeys { get; } = new List<ColorMatPropInfo>()
        {
            new ColorMatPropInfo("Color", "_Tint", new Color4F(1f, 1f, 1f, 1f), new ColorPropertyMetadata() { Name = "Color", Category = WellKnownPropertyCategories.Material, Edit = new ColorEditingMetadata { AllowHdr = false, UsesAlpha = true }})
		};
        public List<VectorMatPropInfo> VectorPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
        public List<TextureMatPropInfo> TexturePropAndShaderKeys { get; } = new List<TextureMatPropInfo>();
        public List<VectorMatPropInfo> UvPropAndShaderKeys { get; } = new List<VectorMatPropInfo>();
        /// <summary>
        /// ThresholdMin starts at 0.45 and ThresholdMax at 0.55, a gap of 0.1. Both leave the UI
        /// range and increment null, so no slider bounds are given here.
        /// </summary>
        public List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; } = new List<ScalarMatPropInfo>()
        {
            new ScalarMatPropInfo("ThresholdMin", "_ThresholdMin", 0.45f, new ScalarPropertyMetadata() { Name = "ThresholdMin", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null, SupportsDynamicTimer = false} }),
			new ScalarMatPropInfo("ThresholdMax", "_ThresholdMax", 0.55f, new ScalarPropertyMetadata() { Name = "ThresholdMax", Category = WellKnownPropertyCategories.Material, Edit = new ScalarEditingMetadata { ScalarType = ScalarEditingMetadata.ScalarInterpretationEnum.Normal, UiRangeMin = null, UiRangeMax = null, UiIncrement = null, SupportsDynamicTimer = false} })
        };
        public List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; } = new List<BooleanMatPropInfo>();
        public List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; } = new List<KeywordMatPropInfo>();
        public List<CustomMatPropInfo> CustomPropAndShaderKeys { get; } = new List<CustomMatPropInfo>();
    }
}
#pragma warning restore CS0162 // Unreachable code
