/*
 * Shows the full-screen media panel for one app. On entry it copies the video address, thumbnail,
 * banners and app id from the parent's AppInfo, plus the current item index, into
 * DetailsFullScreen_Main on layer Panle6. On exit it closes that panel.
 */
using FairyGUI;
using QFramework;
using UnityEngine;

namespace QFramework
{
public class AppFullScreenState : State
{
    public AppFullScreenState(IEntity parentEntity) : base(parentEntity)
    {
        stateID = "AppFullScreenState";
    }

    public AppFullScreenState()
    {
        stateID = "AppFullScreenState";
    }

    public override void EnterState()
    {
        Debug.Log("AppFullScreenState EnterState :");
        // AppInfo must already be set when this state is entered; a null value throws on the first
        // field read below.
        AppInfo appInfo = (parent as IMainControl).AppInfo;
        FUIMgr.OpenPanel<DetailsFullScreen_Main>((int)QPanelLayerType.Panle6, new DetailsFullScreen_MainData()
        {
            VideoUrl = appInfo.VideoUrl,
            VideoThumbnailUrl = appInfo.VideoImgUrl,
            Banners = appInfo.Banners,
            appId = appInfo.AppId,
            ItemIndex = (parent as IMainControl).CurrentItemIndex
        });
    }

    public override void ExitState()
    {
        FUIMgr.ClosePanle<DetailsFullScreen_Main>();
    }

    public override void update()
    {

    }
}
}
