/*
 * Home card with a looping virtual banner carousel, a row of index dots and a recommendation
 * title. InitUI sends a Banner request. The RefreshBanner reply stores the banners, adds dots
 * until there is one per banner, switches the list to virtual looping mode with RenderItem filling
 * each cell, and hooks DoSpecialEffect to scrolling. On each scroll DoSpecialEffect enlarges the
 * cells near the view's centre and lights the dot of the first visible banner.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
    // UI Name should not change
    public class HomePage_First_Card : FGUIBehaviour
    {
        /// <summary>
        /// Extra width scale at the exact centre: 1.0478 at distance 0, falling linearly to 1 at
        /// one item width.
        /// </summary>
        const float WScale = 0.0478f;

        /// <summary>
        /// Extra height scale, applied the same way; the larger factor makes the centred banner
        /// grow more in height than in width.
        /// </summary>
        const float HScale = 0.0952f;

        #region private
        static string url = "ui://tuh543vgspnc1q";
        GObject data_list_Banner;
        GObject data_Recomend_tile;
        GObject data_list_index;
        #endregion
        #region view_field
        // list_Banner
        GObject list_Banner
        {
            get
            {
                if (data_list_Banner == null)
                {
                    data_list_Banner = m_Component.GetChild("list_Banner");
                }

                return data_list_Banner;
            }
        }
        // Recomend_tile
        GObject Recomend_tile
        {
            get
            {
                if (data_Recomend_tile == null)
                {
                    data_Recomend_tile = m_Component.GetChild("Recomend_tile");
                }

                return data_Recomend_tile;
            }
        }
        // list_index
        GObject list_index
        {
            get
            {
                if (data_list_index == null)
                {
                    data_list_index = m_Component.GetChild("list_index");
                }

                return data_list_index;
            }
        }
        #endregion
        #region data_field
        Google.Protobuf.Collections.RepeatedField<global::Banner> bannerInfo;
        GList _list;
        /// <summary>
        /// Grows to the largest banner count seen; InitBanner never removes dots.
        /// </summary>
        private List<HomePage_Item_index> m_Index = new List<HomePage_Item_index>();

        HomePage_First_CardData m_Data;
        #endregion
        #region virtual
        /// <summary>
        /// UI预设体资源路径
        /// </summary>
        public static string Url => url;
        protected override void InitUI(IUIData uiData = null)
        {
            // 获得数据
            m_Data = uiData as HomePage_First_CardData;
            _list = list_Banner.asList;

            SendMsg(QMsg.Allocate<HomeEventID>(HomeEventID.Banner));
        }

        private void InitBanner(Google.Protobuf.Collections.RepeatedField<global::Banner> banners)
        {
            this.bannerInfo = banners;

            //先进行index按钮的初始化
            for (int i = 0; i < banners.Count; i++)
            { 
                // New dots are created only for indices beyond the existing ones, so a repeat
                // reply with the same count adds nothing.
                if (i >= m_Index.Count)
                {
                    var item = list_index.asList.AddItem<HomePage_Item_index>(new HomePage_Item_indexData());
                    if (!m_Index.Contains(item))
                    {
                        m_Index.Add(item);
                    }
                }
            }

            // bannerInfo is set above before numItems because RenderItem reads bannerInfo by the
            // index it is given.
            _list.SetVirtualAndLoop();
            _list.itemRenderer = RenderItem;
            _list.numItems = banners.Count;

            _list.scrollPane.onScroll.Add(DoSpecialEffect);

            // Runs once now so the first layout is scaled and a dot is lit before any scroll.
            DoSpecialEffect();
        }

        private void DoSpecialEffect()
        {
            // In a virtual list the children are only the created cells, so this loop covers those
            // cells rather than every banner.
            var nums = _list.numChildren;
            // midX is the view's centre in the list's content coordinates, which makes it
            // comparable with item.x.
            float midX = _list.scrollPane.posX + _list.viewWidth / 2f;
            for (int i = 0; i < nums; i++)
            {
                var item = _list.GetChildAt(i);
                var itemController = item.asCom.GetController("c1");
                itemController.selectedIndex = 0;
                float itemMidX = item.x + item.width / 2f;
                float distance = Mathf.Abs(midX - itemMidX);
                if (distance < item.width)
                {
                    // Example: item width 600 and distance 150 give 1 + 0.75 * 0.0478 ≈ 1.0359
                    // wide and 1 + 0.75 * 0.0952 = 1.0714 tall.
                    float scaleX = 1f + (1f - distance / item.width) * WScale;
                    float scaleY = 1f + (1f - distance / item.width) * HScale;

                    item.SetScale(scaleX, scaleY);
                    // c1 page 1 marks the cell as centred; every cell is first reset to page 0
                    // above.
                    itemController.selectedIndex = 1;
                }
                else
                {
                    item.SetScale(1f, 1f);
                }
            }

            // Lights the dot for the first visible banner; with zero banners there is none.
            if (_list.numItems == 0) return;
            // In loop mode the first visible index can run past the banner count, so it is reduced
            // modulo numItems; e.g. index 7 with 5 banners lights dot 2.
            int currentFirstIndex = _list.GetFirstChildInView() % _list.numItems;
            ChangeList(currentFirstIndex);
        }

        const string logo = "Icon";
        const string logoHover = "Icon_Hover";
        private void RenderItem(int index, GObject obj)
        {
            // The centre pivot makes the scaling in DoSpecialEffect grow each cell evenly around
            // its middle.
            obj.SetPivot(0.5f, 0.5f);

            SetGloader(bannerInfo[index].BackgroundUrl, obj, logo);
            SetGloader(bannerInfo[index].ForegroundUrl, obj, logoHover);

            GObject hoverIcon = obj.asCom.GetChild(logoHover);

            // Set rather than Add replaces the click handler from the cell's previous use, because
            // virtual lists reuse cells for different indices.
            hoverIcon.onClick.Set(() => {
                Debug.Log(" on click");
                // Clicking the foreground image changes state to AppDetail, passing the banner's
                // RefCode.
                this.StateMachineEvent<int>(QMgrID.ChangeState, "AppDetail", bannerInfo[index].RefCode, 0);
            });

        }

        private void SetGloader(string url, GObject obj, string objName)
        {
            var childObj = obj.asCom.GetChild(objName);
            QMonoSingleton<TalriRel.PictureLoad.LoadPictures>.Instance.SetPictures(url, childObj, null, true);
        }

        public void ChangeList(int i)
        {
            ResetIndex();

            m_Index[i].SetIndexShow(true);
        }

        private void ResetIndex()
        {
            if (m_Index == null || m_Index.Count <= 0)
            {
                Debug.LogErrorFormat("{0} is not valid", m_Index);
            }
            for (int i = 0; i < m_Index.Count; i++)
            {
                m_Index[i].SetIndexShow(false);
            }
        }

        public void SetRecommend(string recommendName)
        {
            Recomend_tile.text = recommendName;
        }


        protected override void ProcessMsg(int eventId, QMsg msg)
        {
            switch ((HomeViewID)eventId)
            {
                case HomeViewID.RefreshBanner:
                    InitBanner((msg as DataMsg).GetData[0] as Google.Protobuf.Collections.RepeatedField<Banner>);
                    break;
            }
        }


        protected override void RegisterUIEvent()
        {
            this.RegisterEvents<HomeViewID>(HomeViewID.RefreshBanner );
        }


        #endregion
        #region out

        // NOTE:打开的处理逻辑, 组件打开统一调用SetShow打开. 比如刷新页面数据显示.
        protected override void OnShow()
        {
            base.OnShow();
        }

        // NOTE:关闭, 统一使用SetHide
        protected override void OnHide()
        {
            base.OnHide();
        }

        #endregion

        #region local
        private void ShowLog(string content)
        {
            UnityEngine.Debug.Log("[" + "HomePage_First_Card:" + "]" + content);
        }
        #endregion
    }
}
