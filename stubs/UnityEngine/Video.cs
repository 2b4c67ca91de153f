// Stands in for the Unity engine's video player (UnityEngine.Video). No picture is decoded:
// Prepare reports ready at once, and a played video "ends" after a plain length of frames,
// raising loopPointReached (and starting over when it loops).
using System.Collections.Generic;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; internal set; }
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        /// <summary>How many frames a played video lasts in this stand-in.</summary>
        public const int PlainLengthInFrames = 30;

        static readonly List<VideoPlayer> playing = new List<VideoPlayer>();

        static VideoPlayer() { EngineLoop.BeforeUpdate += TickAll; }

        public event EventHandler prepareCompleted;
        public event EventHandler started;
        public event EventHandler loopPointReached;

        public string url;
        public VideoClip clip;
        public RenderTexture targetTexture;
        public bool isLooping;
        public bool playOnAwake = true;

        bool prepared, paused;
        int framesLeft;

        public bool isPlaying { get { return playing.Contains(this) && !paused; } }
        public bool isPaused { get { return paused; } }
        public long frame { get { return isPlaying || paused ? PlainLengthInFrames - framesLeft : -1; } }
        public ulong frameCount { get { return PlainLengthInFrames; } }
        public Texture texture { get { return targetTexture; } }

        // As in the engine: a player with something to play starts when enabled if playOnAwake, and
        // stops when disabled.
        internal override void OnEnabled() { if (playOnAwake && (clip != null || !string.IsNullOrEmpty(url))) Play(); }
        internal override void OnDisabled() { Stop(); }

        public void Prepare()
        {
            prepared = true;
            if (prepareCompleted != null) prepareCompleted(this);
        }

        public void Play()
        {
            if (!prepared) Prepare();
            if (paused) { paused = false; return; }
            if (playing.Contains(this)) return;
            framesLeft = PlainLengthInFrames;
            playing.Add(this);
            if (started != null) started(this);
        }

        public void Pause() { if (playing.Contains(this)) paused = true; }

        public void Stop()
        {
            playing.Remove(this);
            paused = false;
            prepared = false;
        }

        // Once a frame, before the Update messages: counts down the playing videos.
        static void TickAll()
        {
            foreach (VideoPlayer v in playing.ToArray())
            {
                if (v == null || !v.isActiveAndEnabled) { if (v == null) playing.Remove(v); continue; }
                if (v.paused || --v.framesLeft > 0) continue;
                if (v.isLooping) v.framesLeft = PlainLengthInFrames;
                else playing.Remove(v);
                if (v.loopPointReached != null) v.loopPointReached(v);
            }
        }
    }
}
