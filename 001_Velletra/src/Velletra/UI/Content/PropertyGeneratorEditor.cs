/*
 * Configures a generator property editor by seeding its "Overridden" flag as false and binding
 * "ShowingAdvancedOptions" to the user's setting, then hands off to the inherited Setup overload.
 */
using System;
using Velletra.Base.Settings;
using Velletra.Comm;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.Gen.Inspectors;
using Velletra.Comm.Prop.Gen.Rules;
using Velletra.EngineConnector;
using Velletra.Holo;
using Velletra.LR;
using Velletra.LR.Room;
using TMPro;
using UnityEngine;

namespace Velletra.UI.Content
{
    public class PropertyGeneratorEditor : PropertyEditorLine
    {
        public void Setup(GeneratorEditingModel generator, Action<bool> alertChange, int depth,
            PropertySetManager propertyContext)
        {
            bools["Overridden"] = new Setting<bool>(false);
            bools["ShowingAdvancedOptions"] = UserSettings.Instance.ShowAdvancedPropertyOptions;
            // The fourth argument is a fresh setting that starts false and is not shared with any
            // caller.
            Setup(generator, alertChange, depth, new Setting<bool>(false), propertyContext);
        }
    }
}
