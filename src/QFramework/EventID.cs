namespace QFramework
{
    /// <summary>
    /// Model events go to AppEventCenter (manager 24000), so every *EventID lies in 24000-26999;
    /// view replies go to FGUIManager (manager 3000), so every *ViewID lies in 3000-5999.
    /// </summary>
    public enum HomeEventID
    {
        Banner = 24010,
        RecommonedApps,
    }

    public enum HomeViewID
    {
        RefreshBanner = 3010,
        RefreshRecommendApps,
    }

    public enum DiscoveryEventID
    {
        AppCategorys = 24020,
        PageAppInfo,
    }

    public enum DiscoveryViewID
    {
        AppCategorys = 3020,
        RefreshPageAppInfo,
        RefreshAppEnd,
        RefreshCurrentTag,
        RefreshTag,
        SendComponent,
    }

    public enum MyEventID
    {
        MyGames = 24030,
        LocalApps,
    }

    public enum MyViewID
    {
        RefreshMyGames = 3030,
    }

    public enum SettingEventID
    {
        FQA = 24040,
    }

    public enum SettingViewID
    {
        RefreshFQA = 3040,
    }

    public enum VersionEventID
    {
        Version = 24050,
    }

    public enum VersionViewID
    {
        RefreshVersion = 3050,
    }

    /// <summary>
    /// DataCentre's ids: QMgrID.Data and QMgrID.Data + 1.
    /// </summary>
    public enum DataType
    {
        AppCategorys = QMgrID.Data,
        PageAppInfo,
    }

    public class DiscoveryProxyName
    {
        public const string Model = "Discovery.Model";
    }

    public class MyProxyName
    {
        public const string Model = "My.Model";
    }

    public class VersionProxyName
    {
        public const string Model = "Version.Model";
    }

    public delegate void OnProcessMsg(QMsg msg);
}
