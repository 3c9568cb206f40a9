// Stand-in for UnityEngine.Video.VideoPlayer: no decoder here, so a prepared clip shows a blank texture.
namespace UnityEngine.Video
{
    public enum VideoSource
    {
        Url = 1,
    }

    public enum VideoAudioOutputMode
    {
        AudioSource = 1,
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;

        public event EventHandler loopPointReached;

        public string url { get; set; }

        public VideoSource source { get; set; }

        public bool playOnAwake { get; set; } = true;

        public VideoAudioOutputMode audioOutputMode { get; set; }

        public bool isPrepared { get; private set; }

        public bool isPlaying { get; private set; }

        public Texture texture { get; private set; }

        public void EnableAudioTrack(ushort trackIndex, bool enabled)
        {
        }

        public void SetTargetAudioSource(ushort trackIndex, AudioSource source)
        {
        }

        // Preparing finishes on the next frame.
        public void Prepare()
        {
            PlayerLoop.NextFrame(() =>
            {
                isPrepared = true;
                texture = new Texture();
                if (prepareCompleted != null) prepareCompleted(this);
            });
        }

        /// <summary>
        /// Only sets isPlaying: unlike Unity, Play does not prepare an unprepared clip, and
        /// loopPointReached is never raised.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPrepared = false;
            texture = null;
        }
    }
}
