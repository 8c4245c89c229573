/*
 * Editor metadata for bool properties; the editing part carries no options.
 */
namespace Velletra.Comm.Prop.BoolProp
{
    public class BooleanPropertyMetadata : PropertyMetadata
    {
        public BooleanEditingMetadata Edit { get; set; }
    }

    public class BooleanEditingMetadata
    {
    }
}
