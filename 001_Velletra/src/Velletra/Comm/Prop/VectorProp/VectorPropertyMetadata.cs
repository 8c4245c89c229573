/*
 * Editing hints for a vector property: how its values are used and whether a dynamic timer may
 * drive it.
 */
namespace Velletra.Comm.Prop.VectorProp
{
    public class VectorPropertyMetadata : PropertyMetadata
    {
        public VectorEditingMetadata Edit { get; set; }
    }

    public class VectorEditingMetadata
    {
        public Velletra.Comm.Comm.LiveTypes.VectorEditingMetadata.Types.VectorInterpretationEnum Usage { get; set; }
        public bool SupportsDynamicTimer { get; set; }
    }
}
