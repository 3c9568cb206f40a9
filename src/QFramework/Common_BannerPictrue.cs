/*
 * Shows one banner picture through the LoadPictures singleton. InitUI loads the full picture when
 * it is cached and a thumbnail otherwise, and LoadMasterMap later swaps in the full picture.
 * Clicks run the data's ItemAction only when the owner is AppDetail.
 */
using UnityEngine;
using QFramework;
using System.IO;

namespace QFramework
{
    // Generate Id:f1dc1bdf-ebaf-4a72-b7cb-d2f63e27694f
    public class Common_BannerPictrue : FGUIBehaviour
    {
        FairyGUI.GObject data_Item_picture;

        private Common_BannerPictrueData m_Data;

        /// <summary>
        /// Appended to the full URL, before its extension, to form the thumbnail URL.
        /// </summary>
        private readonly string csThumbnailSize = "500x281";

        public static string Url
        {
            get
            {
                return url;
            }
        }

        private static string url = "ui://ko29ehaqmy5p6";

        FairyGUI.GObject Item_picture
        {
            get
            {
                if (data_Item_picture == null)
                {
                    data_Item_picture = m_Component.GetChild("Item_picture");
                }
                return data_Item_picture;
            }
        }

        protected override void InitUI(IUIData uiData = null)
        {
            m_Data = uiData as Common_BannerPictrueData;
            // A cached full picture is shown directly; otherwise the thumbnail is loaded, e.g.
            // "a.jpg" becomes "a.jpg500x281.jpg".
            if (TalriRel.PictureLoad.LoadPictures.Instance.HasCachePicture(m_Data.BannerUrl))
            {
                TalriRel.PictureLoad.LoadPictures.Instance.SetPictures(m_Data.BannerUrl, Item_picture);
            }
            else
                TalriRel.PictureLoad.LoadPictures.Instance.SetPictures(string.Format("{0}{1}{2}", m_Data.BannerUrl, csThumbnailSize, Path.GetExtension(m_Data.BannerUrl)), Item_picture);
            // Any other owner ignores the click, and a null ItemAction is skipped.
            Item_picture.onClick.Add(() =>
            {
                if (m_Data.DataOwner != TalriRel.DataDefine.Owner.AppDetail)
                {
                    return;
                }
                else
                {
                    m_Data.ItemAction?.Invoke();
                }
            });
        }

        /// <summary>
        /// Saves the texture the loader holds now. That is the thumbnail until LoadMasterMap has
        /// loaded the full picture, unless the full picture was already cached.
        /// </summary>
        public void SaveToGallery()
        {
            TalriRel.PictureLoad.LoadPictures.Instance.SavePicToGallery(Item_picture.asLoader.texture.nativeTexture);
        }

        /// <summary>
        /// Loads the full URL into the same loader, replacing the thumbnail.
        /// </summary>
        public void LoadMasterMap()
        {
            TalriRel.PictureLoad.LoadPictures.Instance.SetPictures(m_Data.BannerUrl, Item_picture);
        }
    }
}
