/*
 * Editor metadata for colour properties, with switches for HDR and alpha editing.
 */
namespace Velletra.Comm.Prop.ColorProp
{
    public class ColorPropertyMetadata : PropertyMetadata
    {
        public ColorEditingMetadata Edit { get; set; }
    }

    public class ColorEditingMetadata
    {
        public bool AllowHdr { get; set; }
        public bool UsesAlpha { get; set; }
    }
}
