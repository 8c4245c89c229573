using System.Collections.Generic;
using Velletra.Holo.HoloComponents;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>
    /// The editable properties of one material shader, each paired with its shader key, and its
    /// render queue. Each description also has a static ShaderGraph_Name, which Key returns.
    /// </summary>
    public interface IShaderDescription
    {
        int CalculateRenderOrder(string[] currKeywords);
        void UpgradeOldShaderKeywords(GenericMaterialAssetHoloStreamComponent gma);
        string Key { get; }
        List<ColorMatPropInfo> ColorPropAndShaderKeys { get; }
        List<VectorMatPropInfo> VectorPropAndShaderKeys { get; }
        List<TextureMatPropInfo> TexturePropAndShaderKeys { get; }
        List<VectorMatPropInfo> UvPropAndShaderKeys { get; }
        List<ScalarMatPropInfo> ScalarPropAndShaderKeys { get; }
        List<BooleanMatPropInfo> BooleanPropAndShaderKeys { get; }
        List<KeywordMatPropInfo> KeywordPropAndShaderKeys { get; }
        List<CustomMatPropInfo> CustomPropAndShaderKeys { get; }
    }
}
