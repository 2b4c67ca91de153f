// Stands in for the Unity engine's audio: AudioSource, AudioClip, AudioListener and
// UnityEngine.Audio's mixer. No sound is made; a source keeps its settings and whether it plays.
// A source that does not loop stops once its clip's length has passed.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        bool playing, paused;
        float startedAt;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;

        public float time
        {
            get { return playing ? (Time.time - startedAt) * pitch : 0f; }
            set { startedAt = Time.time - (pitch != 0f ? value / pitch : 0f); }
        }

        public bool isPlaying
        {
            get
            {
                if (!playing || paused) return false;
                if (!loop && clip != null && clip.length > 0f && time >= clip.length) playing = false;
                return playing;
            }
        }

        // As in the engine: a source starts its clip when enabled if playOnAwake, and stops when disabled.
        internal override void OnEnabled() { if (playOnAwake && clip != null) Play(); }
        internal override void OnDisabled() { Stop(); }

        public void Play() { playing = true; paused = false; startedAt = Time.time; }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing) paused = true; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
