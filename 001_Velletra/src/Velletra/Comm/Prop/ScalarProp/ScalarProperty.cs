/*
 * The double-valued property that DefineScalarProperty creates and that GetScalarProperty finds
 * through its interface.
 */
namespace Velletra.Comm.Prop.ScalarProp
{
    public interface IScalarProperty : IPropertyValue<double>
    {
    }

    public class ScalarProperty : Property<double>, IScalarProperty
    {
        public ScalarProperty(double defaultValue) : base(defaultValue) { }
    }
}
