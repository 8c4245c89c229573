namespace Velletra.Holo.HoloComponents
{
    /// <summary>A material asset on an object; the shader descriptions only name it.</summary>
    public class GenericMaterialAssetHoloStreamComponent
    {
    }
}
