using Velletra.Base.Settings;

namespace Velletra.Comm.Prop
{
    /// <summary>A defined property seen apart from its value type: its name, its container and how it is shown.</summary>
    public interface IProperty
    {
        IReadonlySetting<PropertyMetadata> BaseMeta { get; }
        string Identifier { get; }
        PropertySetManager Container { get; }
    }
}
