/*
 * Stand-in for the Unity engine's audio: AudioClip, AudioSource and AudioListener hold their
 * state (which clip, volume, loop, playing); no sound is made.
 */
namespace UnityEngine
{
    public partial class AudioClip : Object
    {
    }

    public partial class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        /// <summary>True from Play until Stop, when a clip was set at Play.</summary>
        public bool isPlaying { get { return playing && clip != null; } }

        public void Play() { playing = clip != null; }
        public void Stop() { playing = false; }
    }

    public partial class AudioListener : Behaviour
    {
    }
}
