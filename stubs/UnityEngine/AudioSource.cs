// Stand-in for UnityEngine.AudioSource: the stand-in device has no speaker, so playing makes no sound.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }

        public bool playOnAwake { get; set; } = true;

        public void Play()
        {
        }

        public void Pause()
        {
        }

        public void Stop()
        {
        }
    }
}
