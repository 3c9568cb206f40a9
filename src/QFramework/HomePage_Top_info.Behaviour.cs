/*
 * Drives the scrolling home list of recommended apps. InitUI wires the scroll callback and adds
 * the fixed first card once, then sends a RecommonedApps request. The reply arrives in ProcessMsg
 * as RefreshRecommendApps, and InitHomePage passes it to ShowRecommendsTab, which rebuilds the
 * list from the first recommendation set. On each scroll, DoSpecialEffect enlarges the foreground
 * icon of cards near the view centre and flips their c1 controller. The reply only reaches this
 * panel because RegisterUIEvent subscribes to RefreshRecommendApps.
 */
using System.Collections.Generic;
using QFramework;
using UnityEngine;
using FairyGUI;

namespace QFramework {
    public partial class HomePage_Top_info : FGUIBehaviour {
        private HomePage_Top_infoData m_Data;
        private const float WScale = 0.1294f; //图标长度缩放比例
        private const float HScale = 0.1158f; //图标高度缩放比例
        private const float SwitchBgScale = 0.85f;
        private GList _cardList;
        private Google.Protobuf.Collections.RepeatedField<global::AppRecommend> _appRecommends =
            new Google.Protobuf.Collections.RepeatedField<global::AppRecommend> ();
        private List<global::AppCard> _appCards = new List<global::AppCard> ();
        private HomePage_First_Card _firstCard;

        #region CLIENT_SECTION

        public static string Url {
            get { return url; }
        }

        private static string url = "ui://tuh543vgnlud14";

        #endregion

        #region LifeCycle

        protected override void InitUI (IUIData uiData = null) {
            m_Data = uiData as HomePage_Top_infoData;

            // These guards stop a second InitUI from adding another scroll handler or another
            // first card. The data request below is still sent on every call.
            if (_cardList == null) {
                _cardList = list_contents.asList;
                _cardList.scrollPane.onScroll.Add (DoSpecialEffect);
            }
            if (_firstCard == null) {
                _firstCard = list_contents.asList.AddItembyUrl<HomePage_First_Card> (new HomePage_First_CardData ());
            }
            SendMsg (QMsg.Allocate (HomeEventID.RecommonedApps));
        }

        private void InitHomePage (Google.Protobuf.Collections.RepeatedField<global::AppRecommend> appRecommends) {
            _appRecommends = appRecommends;
            ShowRecommendsTab (appRecommends);
        }

        /// <summary>
        /// index must lie within appRecommends; an empty set shows nothing.
        /// </summary>
        private void ShowRecommendsTab(Google.Protobuf.Collections.RepeatedField<global::AppRecommend> appRecommends, int index = 0){
            // With an empty set the list keeps whatever cards an earlier call left.
            if (appRecommends.Count == 0) return;

            _firstCard.SetRecommend(appRecommends[index].Name);
            // Removes children from the end until one remains, so only the child at index 0
            // survives, which is the first card when InitUI added it to an empty list. The removed
            // app cards go back to the pool. With four children it removes indices 3, 2, then 1.
            while (list_contents.asCom.numChildren > 1) {
                list_contents.asList.RemoveChildToPoolAt (list_contents.asCom.numChildren - 1);
            }
            // Appends one card per AppCard in the set's order, after the first card. The button
            // caption is built from the package name and price by BtnGetCaption.
            appRecommends[index].AppCards.ForEach (x => {
                list_contents.asList.AddItembyUrl<HomePage_Item_Card> (new HomePage_Item_CardData () {
                    appName = x.AppName,
                        btn_Label = TalriRel.Uitl.Uitl.BtnGetCaption (x.PackageName, x.AppPrice),
                        devoloper = x.Developer,
                        fore_ImageUrl = x.ForegroundUrl2D,
                        back_ImageUrl = x.BackgroundUrl2D,
                        appId = x.AppId,
                        appDownUrl = x.DownloadUrl,
                        iconUrl = x.Icon2D
                });
            });
        }
        //图标特效方法
        private void DoSpecialEffect () {
            // Gives the centre of the visible window in list coordinates: the scroll offset plus
            // half the view height.
            var viewCenterY = _cardList.scrollPane.posY + _cardList.viewHeight / 2; //滚动条中间坐标
            for (int index = 0, count = _cardList.numChildren; index < count; index++) {
                var itemObj = _cardList.GetChildAt (index);
                itemObj.SetPivot (0.5f, 0.5f);
                var foreIcon = itemObj.asCom.GetChild ("Fore_Icon");
                var controller = itemObj.asCom.GetController ("c1");
                // Items without a Fore_Icon child or a c1 controller get no effect. Every other
                // item starts each pass on page 0.
                if (foreIcon == null || controller == null) {
                    continue;
                } else {
                    controller.selectedIndex = 0;
                }
                var itemCenterY = itemObj.y + (itemObj.height / 2); //每个图标都中间坐标
                var distance = Mathf.Abs (viewCenterY - itemCenterY);
                // Scales only items whose centre lies within one item height of the view centre.
                // The factor grows linearly as the distance shrinks and reaches 1.1294 by 1.1158
                // at zero distance.
                if (distance < itemObj.height) {
                    var WValue = 1f + (1 - distance / itemObj.height) * WScale;
                    var HValus = 1f + (1 - distance / itemObj.height) * HScale;
                    foreIcon.SetScale (WValue, HValus);
                    // The threshold is met when (1 - d/h) is at least about 0.85, that is, when
                    // the item lies within about 15% of its height from the centre. With h = 200,
                    // d = 20 gives 1 + 0.9 × 0.1294 = 1.1165 and selects page 1, while d = 40
                    // gives 1.1035 and stays on page 0.
                    if (WValue >= 1.10999f) {
                        controller.selectedIndex = 1;
                    } else {
                        controller.selectedIndex = 0;
                    }
                }
                else {
                    // Resets farther items to normal size, undoing any scale left from an earlier
                    // pass.
                    foreIcon.SetScale (1, 1);
                    controller.selectedIndex = 0;
                }
            };
        }

        protected override void ProcessMsg (int eventId, QMsg msg) {
            switch ((HomeViewID) eventId) {
                case HomeViewID.RefreshRecommendApps:
                    // msg must be a DataMsg whose first data item is the RepeatedField of
                    // AppRecommend. Otherwise the as-conversion yields null or the cast throws.
                    InitHomePage ((Google.Protobuf.Collections.RepeatedField<global::AppRecommend>) (msg as DataMsg).GetData[0]);
                    break;
            }

        }
        protected override void RegisterUIEvent () {
            RegisterEvents (HomeViewID.RefreshRecommendApps);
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
            Debug.Log ("[HomePage_Top_info:]" + content);
        }

        #endregion
    }
}
