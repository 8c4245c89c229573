using UnityEngine;
using Velletra.Comm.Prop;
using Velletra.Comm.Prop.Gen;
using Velletra.Comm.Prop.ScalarProp;

namespace Velletra.EngineConnector.Comm
{
    /// <summary>The session this program takes part in: its property tree, its objects and its journal.</summary>
    public class SessionController
    {
        public SessionController()
        {
            Properties = new PropertySetManager("", null);
            CreateObjectController = new CreateObjectController(Properties);
        }

        /// <summary>The root container; each loaded object's container hangs below it.</summary>
        public PropertySetManager Properties { get; }

        public CreateObjectController CreateObjectController { get; }

        public LiveJournal LiveJournal { get; } = new LiveJournal();
    }

    public class LiveJournal
    {
        public PropertiesBinding PropertiesBinding { get; } = new PropertiesBinding();
    }

    public class PropertiesBinding
    {
        /// <summary>
        /// Starts a playback generator at the given session time, so that it evaluates to the position
        /// reached since then on the session clock. Other generators are returned unchanged.
        /// </summary>
        public IGenerator<double> WrapGeneratorForInitTime(IGenerator<double> generator, double initTime, IScalarProperty property) =>
            generator is ScalarGeneratorPlaybackBasic playback
                ? new ScalarGeneratorPlaybackBasic(playback.Playing, playback.Time, playback.Speed, initTime, () => Time.time)
                : generator;
    }
}
