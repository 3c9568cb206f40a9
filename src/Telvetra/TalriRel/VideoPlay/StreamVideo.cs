/*
 * Plays a video from a URL onto a material's main texture and routes its audio through an added
 * AudioSource. The first Play call starts asynchronous preparation; when preparation completes,
 * the texture is bound to the stored material and both video and audio start. Once the clip is
 * prepared, later Play calls just resume it, and EndReached relays the player's loop point event.
 */
using UnityEngine;
using UnityEngine.Video;
using QFramework;

namespace Telvetra.TalriRel.VideoPlay
{
    public class StreamVideo : QMonoSingleton<StreamVideo>
    {
        private VideoPlayer videoPlayer;
        private AudioSource audioSource;

        public VideoPlayer.EventHandler EndReached;
        private Material targetMaterial;

        private void Awake()
        {
            InitComponent();
        }

        private void InitComponent()
        {
            videoPlayer = gameObject.AddComponent<VideoPlayer>();
            audioSource = gameObject.AddComponent<AudioSource>();

            // Playback is started explicitly from Play or OnPrepareCompleted, not on awake.
            videoPlayer.playOnAwake = false;
            audioSource.playOnAwake = false;
            audioSource.Pause();

            videoPlayer.source = VideoSource.Url;

            //Audio source
            videoPlayer.EnableAudioTrack(0, true);
            // Track 0 is routed into audioSource, which is why Play, Pause and Stop drive both
            // components and Mute works through the source.
            videoPlayer.SetTargetAudioSource(0, audioSource);
            videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;

            //video end
            videoPlayer.loopPointReached += OnEndReached;
            videoPlayer.prepareCompleted += OnPrepareCompleted;
        }

        private void OnPrepareCompleted(VideoPlayer source)
        {
            // targetMaterial has to be set by Play before preparation completes.
            targetMaterial.mainTexture = videoPlayer.texture;
            source.Play();
            audioSource.Play();
            Debug.Log("PlayVideo state:" + videoPlayer.isPlaying);
        }

        private void OnEndReached(VideoPlayer source)
        {
            if (EndReached != null)
                EndReached(source);
        }

        public void Play(string url, Material mat)
        {
            if (IsPlaying)
            {
                return;
            }
            Debug.Log("StreamVideo play");
            // When not yet prepared, the material and URL are stored and preparation starts, and
            // playback continues in OnPrepareCompleted. When already prepared, the loaded clip
            // resumes and the url and mat arguments are not applied.
            if (!Prepared)
            {
                Debug.Log("StreamVideo Prepared");
                targetMaterial = mat;
                videoPlayer.url = url;
                videoPlayer.Prepare();
            }
            else
            {
                Debug.Log("StreamVideo Prepared Prepared");
                videoPlayer.Play();
                audioSource.Play();
            }
        }

        public void Pause()
        {
            if (!Prepared || !IsPlaying) return;

            videoPlayer.Pause();
            audioSource.Pause();
        }

        public void Stop()
        {
            videoPlayer.Stop();
            audioSource.Stop();
        }
        public bool Prepared { get { return videoPlayer != null ? videoPlayer.isPrepared : false; } }

        public bool IsPlaying { get { return videoPlayer != null ? videoPlayer.isPlaying : false; } }

        public void ResetTargetMaterial(Material mat)
        {
            // While the video plays, the material is left unchanged; otherwise the current video
            // texture is bound to the new material.
            if (IsPlaying) return;

            targetMaterial = mat;
            targetMaterial.mainTexture = videoPlayer.texture;
        }

        public bool Mute
        {
            get { return audioSource.mute; }
            set { audioSource.mute = value; }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            videoPlayer = null;
            audioSource = null;
            EndReached = null;
        }
    }
}
