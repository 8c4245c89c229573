namespace Velletra.Comm.Content
{
    /// <summary>Content that a texture link accepts, by the texture's use.</summary>
    public class TextureContentType
    {
        // The shader descriptions name the same uses in several ways.
        public enum TextureType
        {
            Generic,
            Normal = Generic,
            Texture2D = Generic,
            Imported2d = Generic,
            Single = Generic,
            Color,
            Albedo = Color,
            ColorAlbedo = Color,
            Diffuse = Color,
            Map,
            NormalMap = Map,
            Normals = Map,
            Grayscale,
            Alpha = Grayscale,
            Metallic = Grayscale,
            Smoothness_Metallic = Grayscale,
        }

        public TextureType Usage { get; set; }
    }
}
