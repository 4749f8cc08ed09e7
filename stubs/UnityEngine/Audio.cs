// Stand-in for the Unity engine: clips and sources with no sound device; a source keeps the clips it played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public List<AudioClip> played = new List<AudioClip>();
        float left;

        public bool isPlaying { get { return left > 0; } }

        // Disabling a source stops it.
        public override bool enabled { get { return base.enabled; } set { base.enabled = value; if (!value) left = 0; } }

        public void PlayOneShot(AudioClip c)
        {
            if (c == null || !enabled) return;
            played.Add(c);
            left = System.Math.Max(left, c.length);
        }

        public void Play() { Stop(); PlayOneShot(clip); }
        public void Stop() { left = 0; }
        internal void Tick(float seconds) { left -= seconds; }
    }
}
