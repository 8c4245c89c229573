namespace Velletra.Comm.Prop.VectorProp
{
    /// <summary>A vector value taken from the generator at another property's id.</summary>
    public class VectorGeneratorRef
    {
        public PropertyId Reference { get; }

        public VectorGeneratorRef(PropertyId reference)
        {
            Reference = reference;
        }
    }
}
