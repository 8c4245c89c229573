using System;
using Velletra.Base.Settings;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;

namespace Velletra.UI.Content
{
    /// <summary>
    /// One line of the property editor: the generator it edits at its nesting depth, in its
    /// container, and whom to tell when an edit changes it.
    /// </summary>
    public class PropertyEditorLine : MenuBindingsAttachment
    {
        public GeneratorEditingModel Generator { get; private set; }
        public Action<bool> AlertChange { get; private set; }
        public int Depth { get; private set; }
        public ISetting<bool> Expanded { get; private set; }
        public PropertySetManager PropertyContext { get; private set; }

        public void Setup(GeneratorEditingModel generator, Action<bool> alertChange, int depth, ISetting<bool> expanded, PropertySetManager propertyContext)
        {
            Generator = generator;
            AlertChange = alertChange;
            Depth = depth;
            Expanded = expanded;
            PropertyContext = propertyContext;
        }
    }
}
