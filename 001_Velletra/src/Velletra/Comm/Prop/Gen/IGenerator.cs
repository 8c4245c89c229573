namespace Velletra.Comm.Prop.Gen
{
    /// <summary>Produces a property's value when the property evaluates its winning assignment.</summary>
    public interface IGenerator<out T>
    {
        T Evaluate();
    }
}
