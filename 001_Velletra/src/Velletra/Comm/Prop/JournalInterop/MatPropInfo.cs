/*
 * Describes editable material properties as immutable records whose four values are set once in
 * the constructor. Each subclass fixes the value and metadata types for one kind of property:
 * Color4F colours, Float4 vectors, PropertyId texture links, double scalars and bool flags. A
 * vector may instead start from a generator reference. KeywordMatPropInfo and CustomMatPropInfo
 * are empty and do not derive from the base.
 */
using Velletra.Base.Math;
using Velletra.Comm.Prop.BoolProp;
using Velletra.Comm.Prop.ColorProp;
using Velletra.Comm.Prop.LinkProp;
using Velletra.Comm.Prop.ScalarProp;
using Velletra.Comm.Prop.VectorProp;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>
    /// One editable material property: the suffix of its live property, the shader's property key,
    /// the initial value and how it is edited.
    /// </summary>
    public abstract class MatPropInfo<TValue, TMetadata>
    {
        public string VelletraPropSuffix { get; }
        public string ShaderPropKey { get; }
        public TValue InitialValue { get; }
        public TMetadata Metadata { get; }

        protected MatPropInfo(string velletraPropSuffix, string shaderPropKey, TValue initialValue, TMetadata metadata)
        {
            VelletraPropSuffix = velletraPropSuffix;
            ShaderPropKey = shaderPropKey;
            InitialValue = initialValue;
            Metadata = metadata;
        }
    }

    public class ColorMatPropInfo : MatPropInfo<Color4F, ColorPropertyMetadata>
    {
        public ColorMatPropInfo(string velletraPropSuffix, string shaderPropKey, Color4F initialValue, ColorPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, initialValue, metadata) { }
    }

    /// <summary>A vector starts either at a constant or, for UV offsets, from a referenced generator.</summary>
    public class VectorMatPropInfo : MatPropInfo<Float4, VectorPropertyMetadata>
    {
        /// <summary>
        /// This is null when the constant constructor is used.
        /// </summary>
        public VectorGeneratorRef InitialGenerator { get; }

        public VectorMatPropInfo(string velletraPropSuffix, string shaderPropKey, Float4 initialValue, VectorPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, initialValue, metadata) { }

        /// <summary>
        /// InitialValue is default(Float4) here, so only InitialGenerator carries the starting
        /// value.
        /// </summary>
        public VectorMatPropInfo(string velletraPropSuffix, string shaderPropKey, VectorGeneratorRef initialValue, VectorPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, default, metadata)
        {
            InitialGenerator = initialValue;
        }
    }

    /// <summary>
    /// The initial value is a PropertyId, which is a link to another container, not the texture
    /// data itself.
    /// </summary>
    public class TextureMatPropInfo : MatPropInfo<PropertyId, LinkPropertyMetadata>
    {
        public TextureMatPropInfo(string velletraPropSuffix, string shaderPropKey, PropertyId initialValue, LinkPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, initialValue, metadata) { }
    }

    public class ScalarMatPropInfo : MatPropInfo<double, ScalarPropertyMetadata>
    {
        public ScalarMatPropInfo(string velletraPropSuffix, string shaderPropKey, double initialValue, ScalarPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, initialValue, metadata) { }
    }

    public class BooleanMatPropInfo : MatPropInfo<bool, BooleanPropertyMetadata>
    {
        public BooleanMatPropInfo(string velletraPropSuffix, string shaderPropKey, bool initialValue, BooleanPropertyMetadata metadata)
            : base(velletraPropSuffix, shaderPropKey, initialValue, metadata) { }
    }

    public class KeywordMatPropInfo
    {
    }

    public class CustomMatPropInfo
    {
    }
}
