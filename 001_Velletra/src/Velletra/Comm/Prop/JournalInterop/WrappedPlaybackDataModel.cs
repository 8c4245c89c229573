using Velletra.Base.Settings;
using Velletra.Comm.Prop.ScalarProp;

namespace Velletra.Comm.Prop.JournalInterop
{
    /// <summary>
    /// The playback state read from a container's time, length and loop properties: the play state
    /// and speed of the time property's playback generator, and its position, wrapped into the length
    /// when the loop mode is "Loop".
    /// </summary>
    public class WrappedPlaybackDataModel
    {
        private readonly Setting<double> evaluatedPlayTime = new Setting<double>();
        private readonly Setting<double> speed = new Setting<double>(1);
        private readonly Setting<bool> playing = new Setting<bool>();

        public WrappedPlaybackDataModel(PropertySetManager container, string timeName, string lengthName, string loopName)
        {
            var time = container.GetScalarProperty(timeName);
            var length = container.GetScalarProperty(lengthName);
            var loop = container.GetStringProperty(loopName);

            void Evaluate()
            {
                var playback = time.Current.Value.Source as ScalarGeneratorPlaybackBasic;
                double position = time.Current.Value.Value, clipLength = length.Current.Value.Value;
                // Position and speed are set before the play state, so a listener to Playing reads
                // the new position.
                evaluatedPlayTime.Value = loop.Current.Value.Value == "Loop" && clipLength > 0 ? position % clipLength : position;
                speed.Value = playback?.Speed ?? 1;
                playing.Value = playback?.Playing ?? false;
            }

            // A new generator on the time property can change the play state without moving the
            // position; the length and loop matter only when their values change.
            time.Current.ChangedEvent += (now, before) => Evaluate();
            length.Bind(value => Evaluate());
            loop.Bind(value => Evaluate());
        }

        public IReadonlySetting<double> EvaluatedPlayTime => evaluatedPlayTime;
        public IReadonlySetting<double> Speed => speed;
        public IReadonlySetting<bool> Playing => playing;
    }
}
