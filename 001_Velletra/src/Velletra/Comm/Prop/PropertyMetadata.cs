using Velletra.Comm.Prop.Gen;

namespace Velletra.Comm.Prop
{
    /// <summary>A group of properties in the editor, such as Material or Audio.</summary>
    public class PropertyCategory
    {
        public string Id { get; }

        public PropertyCategory(string id)
        {
            Id = id;
        }
    }

    public static class WellKnownPropertyCategories
    {
        public static readonly PropertyCategory Material = new PropertyCategory("Material");
        public static readonly PropertyCategory Audio = new PropertyCategory("Audio");
        public static readonly PropertyCategory Particles = new PropertyCategory("Particles");
    }

    /// <summary>How a property is shown and edited; an unset Order sorts last.</summary>
    public class PropertyMetadata
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public PropertyCategory Category { get; set; }
        public bool Advanced { get; set; }
        public bool ShowOnRoot { get; set; }
        public float? Order { get; set; }

        /// <summary>The rule that decides whether the editor shows the property; none shows it.</summary>
        public IGenerator<bool> UiVisibility { get; set; }
    }
}
