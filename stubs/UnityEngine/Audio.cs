// Stand-in for the Unity engine (UnityEngine): the audio source and its clip as plain state. Nothing
// is decoded or heard; Play and Pause only switch isPlaying.
namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear,
        Custom,
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        /// <summary>A clip of lengthSamples samples per channel, so it lasts lengthSamples / frequency seconds.</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, panStereo, spatialBlend, spread, minDistance = 1, maxDistance = 500, dopplerLevel = 1, pitch = 1, time;
        public bool spatialize, loop, playOnAwake = true;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }
}
