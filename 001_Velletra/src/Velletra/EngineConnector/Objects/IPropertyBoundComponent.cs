using Velletra.Comm.Prop;

namespace Velletra.EngineConnector.Objects
{
    /// <summary>A component that the object loader binds to its object's property container.</summary>
    public interface IPropertyBoundComponent
    {
        void Setup(PropertySetManager container);
        void Shutdown();
    }

    /// <summary>A component whose properties may live in another container, named by ComponentId.</summary>
    public interface IPropertyBoundComponentAlternatePath
    {
        string ComponentId { get; }
    }

    /// <summary>A component whose object is not a node of its own in the object tree.</summary>
    public interface IPropertyBoundComponentObjectIsNotANode
    {
    }
}
