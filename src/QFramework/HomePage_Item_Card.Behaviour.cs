/*
 * Fills one recommended-app card from a HomePage_Item_CardData. InitUI stores the data and passes
 * it to InitItem. InitItem asks the LoadPictures singleton for the foreground and background
 * images, writes the name, developer and button caption, and binds two clicks. The get button
 * opens a Discovery_AppGet pop-up seeded from the stored data. The foreground icon raises a
 * CardDetail state-machine event that carries the app id. Child widgets come from the cached
 * getters in the other half of this partial class.
 */
using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Item_Card : FGUIBehaviour {
        /// <summary>
        /// Set in InitUI and read later by the get-button handler.
        /// </summary>
        private HomePage_Item_CardData m_Data;

        #region CLIENT_SECTION

        public static string Url {
            get { return url; }
        }

        private static string url = "ui://tuh543vgnlud12";

        #endregion

        #region LifeCycle

        protected override void InitUI (IUIData uiData = null) {
            // uiData must be a HomePage_Item_CardData, because as turns any other type into null
            // and InitItem dereferences it on its first statement.
            m_Data = uiData as HomePage_Item_CardData;
            InitItem (m_Data);
        }

        private void InitItem (HomePage_Item_CardData data) {
            QMonoSingleton<TalriRel.PictureLoad.LoadPictures>.Instance.SetPictures (data.fore_ImageUrl,
                Fore_Icon, null, true);
            QMonoSingleton<TalriRel.PictureLoad.LoadPictures>.Instance.SetPictures (data.back_ImageUrl,
                Back_Icon, null, true);
            AppName.text = data.appName;
            Devoloper.text = data.devoloper;
            GetBtn.text = data.btn_Label;
            // onClick.Set replaces any earlier handler, so a second InitUI on the same card
            // rebinds the click instead of stacking another one.
            GetBtn.onClick.Set (() => {
                Debug.Log ("GetBtn is OnClick");
                var panel = FUIMgr.OpenPanel<Discovery_AppGet> (FGUILayer.POP);
                panel.Init (new Discovery_AppGetData () {
                    AppName = m_Data.appName,
                        DownUrl = m_Data.appDownUrl,
                        IconPath = m_Data.iconUrl
                });
            });
            // Also uses Set, so re-initialising the card changes which appId this click raises.
            Fore_Icon.onClick.Set (() => {
                Debug.LogFormat ("{0}_btn is OnClick", data.appName);
                this.StateMachineEvent ((int) HomePage_Main_HomeCtrl.Event.CardDetail,
                    "AppDetail", data.appId, (int) ForewardType.FIRE);
            });

        }

        protected override void ProcessMsg (int eventId, QMsg msg) {

        }
        protected override void RegisterUIEvent () {
        }
        protected override void OnShow () {
            base.OnShow ();
        }

        protected override void OnHide () {
            base.OnHide ();
        }

        #endregion

        #region Log
        //日志打印方法!
        private void ShowLog (string content) {
            Debug.Log ("[HomePage_Item_Card:]" + content);
        }

        #endregion
    }
}
