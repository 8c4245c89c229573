/*
 * A property holding a bool, built with the default it shows before any assignment.
 */
namespace Velletra.Comm.Prop.BoolProp
{
    public interface IBooleanProperty : IPropertyValue<bool>
    {
    }

    public class BooleanProperty : Property<bool>, IBooleanProperty
    {
        public BooleanProperty(bool defaultValue) : base(defaultValue) { }
    }
}
