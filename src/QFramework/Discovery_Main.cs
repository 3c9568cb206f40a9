/*
 * Discovery page with a tag list across the top and an app list below it holding a banner item, a
 * pull-down header and a pull-up footer. OnShow requests the categories. Their reply builds the
 * tags and banner and clicks the current or first tag, whose RefreshTag message sets the banner
 * and requests RefreshLenth apps for that tag. The app reply updates the card list in place and
 * sends RefreshAppEnd, which releases any pull lock. The three update methods each guard
 * themselves with their own bool, so a call made while one is running returns at once.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
	// UI Name should not change
	public class Discovery_Main : FGUIBehaviour
	{
		#region private
        static string url = "ui://e22p039blnyp0";
		/// <summary>
		/// Number of apps requested on a tag switch, and the step added to the current count on
		/// each pull-up.
		/// </summary>
		int RefreshLenth = 5;
		GObject data_n12;
		GObject data_list_Tag;
		GObject data_list_AppItem;
		string CurrentTag = string.Empty;
		Discovery_Footer m_Footer;
		Discovery_Header m_Header;
		/// <summary>
		/// Set while a pull-up or pull-down is in progress; both pull handlers return early while
		/// it is set, and OnClosePull clears it.
		/// </summary>
		bool isRefresh = false;
		List<Discovery_TagItem> TagList;
		List<Common_AppCard> AppList;
		Discovery_Banner Banner;
		bool isRefreshCategoryData = false;
		bool isRefreshAppList = false;
		bool isRefreshBanner = false;
		/// <summary>
		/// True for the one-second minimum refresh time after a pull-down starts; RefreshAppEnd
		/// waits for it to drop before closing the pull.
		/// </summary>
		bool RefreshTime = false;
		#endregion
		#region view_field
		// n12
		GObject n12
		{
		    get
		    {
		        if(data_n12 == null)
		        {
		            data_n12 = m_Component.GetChild("n12");
		        }

		        return data_n12;
		    }
		}
		// List_Tag
		GObject list_Tag
		{
		    get
		    {
		        if(data_list_Tag == null)
		        {
		            data_list_Tag = m_Component.GetChild("list_Tag");
		        }

		        return data_list_Tag;
		    }
		}
		// List_AppItem
		GObject list_AppItem
		{
		    get
		    {
		        if(data_list_AppItem == null)
		        {
		            data_list_AppItem = m_Component.GetChild("list_AppItem");
		        }

		        return data_list_AppItem;
		    }
		}
		#endregion
		#region data_field
		
		Discovery_MainData m_Data;
		#endregion
		#region virtual
		/// <summary>
		/// UI预设体资源路径
		/// </summary>
		public static string Url => url;
        protected override void InitUI(IUIData uiData = null)
		{
		    // 获得数据
		    m_Data = uiData as Discovery_MainData;
			// The header, footer and lists are created once and reused across InitUI calls, so
			// cards from an earlier show are kept.
			if(m_Footer == null)
            {
				m_Footer = list_AppItem.asList.scrollPane.footer.Setfooter<Discovery_Footer>(null);
			}
			if(m_Header == null)
            {
				m_Header = list_AppItem.asList.scrollPane.header.SetHeader<Discovery_Header>(null);
            }
			if (AppList == null)
            {
				AppList = new List<Common_AppCard>();
			}

			if (TagList == null)
            {
				TagList = new List<Discovery_TagItem>();
			}
		}
		/// <summary>
		/// 第一次进入  设置标签
		/// </summary>
		/// <param name="categories"></param>
		private void FirstSetCategoryData(Google.Protobuf.Collections.RepeatedField<AppCategory> categories)
        {
			if (isRefreshCategoryData)
				return;
			isRefreshCategoryData = true;
			// Tags are rebuilt from scratch each time categories arrive.
			list_Tag.asList.RemoveChildrenToPool();
            bool isFrist = true;
			string BannerUrl = string.Empty;
			string AppId = string.Empty;
			Discovery_TagItem selectedTag = null;
			for (int i = 0; i < categories.Count; i++)
			{
				var item = categories[i];
				Discovery_TagItem TagItem = list_Tag.asList.AddItembyUrl<Discovery_TagItem>(new Discovery_TagItemData()
				{
					TagName = item.CatName,
					ID = item.Id,
					BannerUrl = item.Banners[0].BackgroundUrl,
					AppId = item.Banners[0].RefCode
				});
				if (!TagList.Contains(TagItem))
				{
                    TagList.Add(TagItem);
				}
				// The first tag is the default selection, overridden below when a tag matches
				// CurrentTag, so a reload keeps the tag the user had.
				if (isFrist)
				{
					isFrist = false;
					selectedTag = TagItem;
				}
				if(this.CurrentTag!=string.Empty && item.Id==CurrentTag)
                {
					selectedTag = TagItem;
					BannerUrl = item.Banners[0].BackgroundUrl;
					AppId = item.Banners[0].RefCode;
				}
			}
			// When no category matches CurrentTag, or none is set yet, the first category's banner
			// is used, matching the default tag.
			if (BannerUrl == string.Empty)
			{
				BannerUrl = categories[0].Banners[0].BackgroundUrl;
				AppId = categories[0].Banners[0].RefCode;
			}
			// The banner is a single item in the app list, created on the first call and only
			// retargeted afterwards.
			if (Banner !=null)
			{
				Banner.BannerUrl = BannerUrl;
				Banner.AppId = AppId;
			}
            else
            {
                Banner = list_AppItem.asList.AddItembyUrl<Discovery_Banner>(new Discovery_BannerData()
                {
                    Url = BannerUrl,
                    AppId = AppId
                });
            }

            // Clicking the selected tag sends RefreshTag, which drives the banner update and the
            // app request for that tag.
            if (selectedTag != null)
            {
                selectedTag.SetClick();
            }

            isRefreshCategoryData = false;

        }
        /// <summary>
        /// 获取到应用列表
        /// </summary>
        /// <param name="appCards"></param>
        /// <param name="showCount"></param>
        private void SetAppInfoList(Google.Protobuf.Collections.RepeatedField<AppCard> appCards,int showCount)
        {
			if (isRefreshAppList)
				return;
			isRefreshAppList = true;
			// Surplus cards are trimmed from the end first. Example: 8 cards held, showCount 10
			// and 6 apps returned removes two, leaving 6.
			while(AppList.Count>showCount || AppList.Count>appCards.Count)
            {
				list_AppItem.asList.RemoveChildToPool(AppList[AppList.Count-1].m_Component);
				AppList.RemoveAt(AppList.Count - 1);
			}
			List<Common_AppCard> ThisCreate = new List<Common_AppCard>();
			// Existing cards are refreshed in place and new ones appended; e.g. with 3 held and 5
			// apps to show, indices 0 to 2 are refreshed and 3 to 4 created.
			for (int i = 0; i < showCount; i++)
			{
				if (appCards.Count<=i)
					break;
				if (i <= AppList.Count-1)
                {
					AppList[i].RefreshView(Common_AppCardData.Adaptor(appCards[i]));
				}
                else
                {
					Common_AppCard item = list_AppItem.asList.AddItembyUrl<Common_AppCard>(Common_AppCardData.Adaptor(appCards[i]));
					if (!ThisCreate.Contains(item))
					{
						ThisCreate.Add(item);
					}
				}
			}
			// New cards join AppList only after the loop, so the i <= AppList.Count-1 test keeps
			// comparing against the cards that existed before.
			AppList.AddRange(ThisCreate);
			SendMsg(QMsg.Allocate<DiscoveryViewID>(DiscoveryViewID.RefreshAppEnd));
			isRefreshAppList = false;
		}
		/// <summary>
		/// 设置Banner
		/// </summary>
		/// <param name="url"></param>
		/// <param name="tag"></param>
		private void SetBanner(string url, string tag)
        {
			if (isRefreshBanner)
				return;
			isRefreshBanner = true;
			if (this.Banner == null)
				this.Banner = list_AppItem.asList.AddItembyUrl<Discovery_Banner>(new Discovery_BannerData() { Url = url });
			if (this.Banner.BannerUrl != url)
				this.Banner.BannerUrl = url;
			if(CurrentTag!=tag)
            {
				CurrentTag = tag;
				// Switching tag disposes cards past index 30 and drops them from the list.
				if (AppList.Count>30)
                {
					for (int i = 30; i < AppList.Count; i++)
					{
						AppList[i].Dispose();
					}
					AppList.RemoveRange(30, AppList.Count - 30);
                }
            }
			isRefreshBanner = false;
		}
		protected override void ProcessMsg(int eventId, QMsg msg)
		{
            switch (eventId)
            {
                case (int)DiscoveryViewID.RefreshAppEnd:
					// While the minimum refresh time is still running, closing waits until
					// RefreshTime clears; otherwise the pull closes at once.
					if (RefreshTime)
						ClySequence.OverallSequence().Until(() => { return RefreshTime == false; }).Event(() => { this.OnClosePull(); }).Begin().DisposeWhenFinished();
					else
						this.OnClosePull();
					break;
				case (int)DiscoveryViewID.AppCategorys:
					FirstSetCategoryData((msg as DataMsg).GetData[0] as Google.Protobuf.Collections.RepeatedField<AppCategory>);
					break;
				case (int)DiscoveryViewID.RefreshTag:
					// The banner is updated first, then RefreshLenth apps are requested for the
					// clicked tag, so a tag switch starts with a short list.
					SetBanner((msg as TagMsg).CurrentBannerUrl,(msg as TagMsg).CurrentTag);
					this.Banner.AppId = (msg as TagMsg).CurrentAppId;
					SendMsg(QMsg.Allocate<DataMsg>(DiscoveryEventID.PageAppInfo).Init(x => { x.SetData((msg as TagMsg).CurrentTag, RefreshLenth); }));
					break;
				case (int)DiscoveryViewID.RefreshPageAppInfo:
					SetAppInfoList((msg as DataMsg).GetData[0] as Google.Protobuf.Collections.RepeatedField<AppCard>, ((int)(msg as DataMsg).GetData[1]));
					break;

				case (int)DiscoveryViewID.RefreshCurrentTag:
					// A pull-up before any tag is set sends nothing; otherwise it asks for the
					// current count plus RefreshLenth, e.g. 5 cards loaded requests 10.
					if(this.CurrentTag!=string.Empty && this.CurrentTag!=null)
                    {
						SendMsg(QMsg.Allocate<DataMsg>(DiscoveryEventID.PageAppInfo).Init(x => { x.SetData(CurrentTag, AppList.Count + RefreshLenth); }));
					}
						
					break;
			}
		}
		/// <summary>
		/// 上拉加载
		/// </summary>
		private void OnPullUp()
        {
			if (isRefresh)
				return;
			// The flag is set first so repeated releases while loading are ignored; the footer's
			// Refresh(true) triggers the data request through RefreshCurrentTag.
			isRefresh = true;
			list_AppItem.asList.scrollPane.LockFooter(m_Footer, 0);
			if(m_Footer!=null)
				m_Footer.Refresh(true);
		}
		/// <summary>
		/// 下拉刷新
		/// </summary>
		private void OnPullDown()
        {
			if (isRefresh)
				return;
			// The refresh starts only when the header reports it was pulled past its source
			// height.
			if(m_Header.ReadyToRefresh)
            {
				isRefresh = true;
				list_AppItem.asList.scrollPane.LockHeader(m_Header, 0);
				if (m_Header!=null)
				{
					RefreshTime = true;
					m_Header.Refresh(true);
					// After one second RefreshTime clears, so the header stays in its refreshing
					// state at least that long even if the data returns sooner.
					ClySequence.OverallSequence().Delay(1).Event(() => {
						RefreshTime = false;
					}).Begin().DisposeWhenFinished().OnDisposed(() => { });
				}
			}
				
        }
		/// <summary>
		/// 关闭上下拉刷新
		/// </summary>
		private void OnClosePull()
        {
			if (m_Footer!=null)
			{
				m_Footer.Refresh(false);
			}
			if(m_Header!=null)
            {
				m_Header.Refresh(false);
			}
			// Both locks are released and both views reset whichever pull started, so one close
			// handles either direction.
			list_AppItem.asList.scrollPane.LockFooter(0);
			list_AppItem.asList.scrollPane.LockHeader(0);
			isRefresh = false;
			RefreshTime = false;
		}
		protected override void RegisterUIEvent()
		{
			this.RegisterEvents<DiscoveryViewID>(DiscoveryViewID.RefreshAppEnd, DiscoveryViewID.AppCategorys, DiscoveryViewID.RefreshTag, DiscoveryViewID.RefreshPageAppInfo, DiscoveryViewID.RefreshCurrentTag);

		}	
		#endregion
		#region out

		// NOTE:打开的处理逻辑, 组件打开统一调用SetShow打开. 比如刷新页面数据显示.
		protected override  void OnShow()
		{
			// Clearing the guards here lets each show start with every handler accepting calls.
			isRefresh = false;
			isRefreshAppList = false;
			isRefreshBanner = false;
			isRefreshCategoryData = false;
			SendMsg(QMsg.Allocate<DiscoveryEventID>(DiscoveryEventID.AppCategorys));
			// Pull handlers are added on show and removed on hide, so pulls on a hidden page reach
			// no handler here.
			list_AppItem.asList.scrollPane.onPullUpRelease.Add(OnPullUp);
			list_AppItem.asList.scrollPane.onPullDownRelease.Add(OnPullDown);
			base.OnShow();
		}

		// NOTE:关闭, 统一使用SetHide
		protected override void OnHide()
		{
			list_AppItem.asList.scrollPane.onPullUpRelease.Remove(OnPullUp);
			list_AppItem.asList.scrollPane.onPullDownRelease.Remove(OnPullDown);
			base.OnHide();
		}
		/// <summary>
		/// 销毁界面
		/// </summary>
		protected override void OnDispose()
        {
			// The header and footer are separate behaviours created by this page and are disposed
			// with it.
			if (m_Footer != null)
				m_Footer.Dispose();
			if (m_Header != null)
				m_Header.Dispose();
			base.OnDispose();

		}
		#endregion

		#region local
		private void ShowLog(string content)
		{
		    UnityEngine.Debug.Log("[" + "Discovery_Main:" + "]" + content);
		}
		#endregion
	}
}
