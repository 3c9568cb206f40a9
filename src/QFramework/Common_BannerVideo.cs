/*
 * Plays a banner video into this component through the shared StreamVideo singleton. InitVideoPlay
 * gives VideoScreen a fresh material, and StreamVideo.Play renders the video into that material.
 * When nothing is prepared yet, InitUI shows a thumbnail and the play button. It then starts
 * playback at once when Wi-Fi is connected or a video is already prepared. Btn_Play toggles play
 * and pause, and clicks on the screen are handled according to the data's owner.
 */
using UnityEngine;
using QFramework;
using Telvetra.TalriRel.VideoPlay;
using FairyGUI;
using TalriRel.PictureLoad;
using TalriRel.Uitl;

namespace QFramework
{
    // Generate Id:903a586e-2f64-4c43-9106-622feea76ec5
    public class Common_BannerVideo : FGUIBehaviour
    {
        FairyGUI.GObject data_VideoScreen;
        FairyGUI.GObject data_Btn_Play;

        public static string Url
        {
            get
            {
                return url;
            }
        }

        /// <summary>
        /// True while a delayed hide of the play button is pending. PlayVideo and PauseVideo clear
        /// it, which disposes that pending sequence.
        /// </summary>
        private bool isAutoHideBtnPlay = false;
        private static string url = "ui://ko29ehaqmy5p8";
        private Material m_VideoTartgetMaterial;

        private Common_BannerVideoData m_Data;

        FairyGUI.Controller controller_BtnPlayerController { get { return m_Component.GetController("BtnPlayerController"); } }

        FairyGUI.GObject VideoScreen
        {
            get
            {
                if (data_VideoScreen == null)
                {
                    data_VideoScreen = m_Component.GetChild("VideoScreen");
                }
                return data_VideoScreen;
            }
        }

        FairyGUI.GObject Btn_Play
        {
            get
            {
                if (data_Btn_Play == null)
                {
                    data_Btn_Play = m_Component.GetChild("Btn_Play");
                }
                return data_Btn_Play;
            }
        }

        protected override void InitUI(IUIData uiData = null)
        {
            m_Data = uiData as Common_BannerVideoData;

            Btn_Play.onClick.Add(() =>
            {
                if (StreamVideo.Instance.IsPlaying)
                    PauseVideo();
                else
                    PlayVideo();
            });


            VideoScreen.onClick.Add(() =>
            {
                // ScreenShot ignores the click, AppDetail runs ItemAction, and DetailFullScreen
                // shows the play button for a while when a video is playing.
                switch (m_Data.DataOwner)
                {
                    case TalriRel.DataDefine.Owner.ScreenShot:
                        break;
                    case TalriRel.DataDefine.Owner.AppDetail:
                        m_Data.ItemAction?.Invoke();
                        break;
                    case TalriRel.DataDefine.Owner.DetailFullScreen:
                        {
                            if (!StreamVideo.Instance.IsPlaying)
                            {
                                return;
                            }
                            // This branch is only reached while playing, so the index here is 1.
                            ResetBtnPlayStatus(StreamVideo.Instance.IsPlaying ? 1 : 0);
                            Btn_Play.TweenFade(1, 0.3f);
                            isAutoHideBtnPlay = true;
                            // After a delay of 5 the button fades out, unless Play or Pause has
                            // cleared the flag first and so disposed the sequence.
                            ClySequence.OverallSequence()
                            .Delay(5).Event(AutoHideBtnPlay)
                            .Begin()
                            .DisposeWhen(() =>
                            {
                                return isAutoHideBtnPlay == false;
                            });
                        }
                        break;
                }
            });
            // Must run before playback, since AutoPlay and PlayVideo pass m_VideoTartgetMaterial
            // to StreamVideo.
            InitVideoPlay();
            // When a video is already prepared, no thumbnail is loaded and the button state is
            // left as it is.
            if (!StreamVideo.Instance.Prepared)
            {
                LoadVideoThumbnail();
                ResetBtnPlayStatus(StreamVideo.Instance.IsPlaying ? 1 : 0);
                Btn_Play.TweenFade(1, 0.3f);
            }
            if (IsCanAutoPlay())
            {
                AutoPlay();
            }
        }

        private void AutoHideBtnPlay()
        {
            Btn_Play.TweenFade(0, 0.3f);
        }

        void InitVideoPlay()
        {
            // Each InitUI creates a new material with the UI/Default shader; the loader starts
            // with an empty texture and draws through this material.
            m_VideoTartgetMaterial = new Material(Shader.Find("UI/Default"));
            VideoScreen.asLoader.fill = FillType.ScaleFree;
            VideoScreen.asLoader.texture = NTexture.Empty;
            VideoScreen.asLoader.material = m_VideoTartgetMaterial;
            VideoScreen.asLoader.align = AlignType.Center;
            VideoScreen.asLoader.verticalAlign = VertAlignType.Middle;
        }

        void LoadVideoThumbnail()
        {
            LoadPictures.Instance.SetPictures(m_Data.VideoThumbnailUrl, VideoScreen);
        }

        bool IsCanAutoPlay()
        {
            // True when Wi-Fi is connected or StreamVideo already holds a prepared video.
            return Uitl.ConnectWifi() || StreamVideo.Instance.Prepared;
        }

        void AutoPlay()
        {
            Debug.Log("AutoPlay");
            StreamVideo.Instance.ResetTargetMaterial(m_VideoTartgetMaterial);
            PlayVideo();
            Btn_Play.TweenFade(0, 0.3f);
        }

        /// <summary>
        /// Selects a page of the button's VideoStatus controller: 0 after a pause and 1 while
        /// playing.
        /// </summary>
        void ResetBtnPlayStatus(int index)
        {
            var pController = Btn_Play.asCom.GetController("VideoStatus");
            pController.SetSelectedIndex(index);
        }

        void PlayVideo()
        {
            Debug.Log("PlayVideo");
            isAutoHideBtnPlay = false;
            StreamVideo.Instance.Play(m_Data.VideoUrl, m_VideoTartgetMaterial);
            Btn_Play.TweenFade(0, 0.3f);
        }

        public void PauseVideo()
        {
            isAutoHideBtnPlay = false;
            ResetBtnPlayStatus(0);
            StreamVideo.Instance.Pause();
            Btn_Play.TweenFade(1, 0.3f);
        }
    }
}
