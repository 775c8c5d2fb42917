// Stand-in for the Unity engine: audio (AudioSource, AudioClip, AudioListener). Inert: keeps the clip, volume,
// mute, loop, time and playing state set on it, and plays no sound.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float time { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() { time = 0f; isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = true; }
        public void Stop() { isPlaying = false; time = 0f; }
    }

    public sealed class AudioListener : Behaviour { }
}
