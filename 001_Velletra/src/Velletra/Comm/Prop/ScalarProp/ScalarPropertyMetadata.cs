/*
 * Editing hints for a scalar property: how its number is read, the range and step the editor
 * offers, and whether a dynamic timer may drive it.
 */
namespace Velletra.Comm.Prop.ScalarProp
{
    public class ScalarPropertyMetadata : PropertyMetadata
    {
        public ScalarEditingMetadata Edit { get; set; }
    }

    public class ScalarEditingMetadata
    {
        // The shader descriptions name one plain-number meaning in several ways.
        public enum ScalarInterpretationEnum
        {
            Undefined,
            /// <summary>
            /// Each alias shares its target's value, so once stored, None cannot be told from
            /// Undefined, nor Decimal from Float.
            /// </summary>
            None = Undefined,
            Float,
            FloatSlider = Float,
            FloatValue = Float,
            General = Float,
            Generic = Float,
            Normal = Float,
            ScalarInterpretation = Float,
            Decimal = Float,
        }

        public ScalarInterpretationEnum ScalarType { get; set; }
        /// <summary>
        /// A null bound leaves that side of the range open.
        /// </summary>
        public double? UiRangeMin { get; set; }
        public double? UiRangeMax { get; set; }
        public double? UiIncrement { get; set; }
        public bool SupportsDynamicTimer { get; set; }
    }
}
