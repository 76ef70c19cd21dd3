// Stands in for Unity's AudioSource and AudioClip length: keeps the clip, volume and loop it is given and whether it plays; makes no sound.
namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        // Placeholder clips are silent: 0 s unless a run sets it.
        public float length { get; set; }
    }

    public partial class AudioSource : Behaviour
    {
        private bool mPlaying;
        private float mStartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        // A clip that does not loop ends once its length has passed.
        public bool isPlaying { get { return mPlaying && clip != null && (loop || Time.time < mStartTime + clip.length); } }

        public void Play() { mPlaying = true; mStartTime = Time.time; }
        public void Stop() { mPlaying = false; }
    }
}
