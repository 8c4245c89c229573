using System;
using Velletra.Base.Settings;

namespace Velletra.Comm.Prop.Gen
{
    /// <summary>The properties a generator is evaluated among: those of one container.</summary>
    public class GeneratorContext
    {
        public GeneratorContext(PropertySetManager container)
        {
            Container = container;
        }

        public PropertySetManager Container { get; }
    }

    /// <summary>
    /// A generator's value in a context, for display. The generators evaluate without reading the
    /// context, so the value is taken once, when the evaluator is made, and nothing is held to release.
    /// </summary>
    public class GeneratorLiveValueEvaluator<T> : IDisposable
    {
        public GeneratorLiveValueEvaluator(IGenerator<T> generator, GeneratorContext context)
        {
            CurrentValue = new Setting<T>(generator.Evaluate());
        }

        public IReadonlySetting<T> CurrentValue { get; }

        public void Dispose() { }
    }

    /// <summary>The model of a generator being edited in the property editor.</summary>
    public class GeneratorEditingModel { }
}
