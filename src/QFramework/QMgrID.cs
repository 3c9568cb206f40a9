/*
 * Integer base IDs for message managers, spaced 3000 apart. Some names share a value, such as
 * Data, HomeData and AppEventCenterMgr at 24000. FrameworkMsgModuleCount matches the seven
 * framework ranges from Framework through PCConnectMobile.
 */
namespace QFramework
{
    public class QMgrID
    {
        public const int HomeData = 24000;
        public const int DiscoveryData = 27000;
        public const int MyData = 30000;
        public const int CommonData = 33000;
        public const int Data = 24000;
        public const int AppEventCenterMgr = 24000;
        //Fms
        public const int ChangeState = 27000;
        public const int Framework = 0;
        public const int UI = 3000;
        public const int Audio = 6000;
        public const int Network = 9000;
        public const int UIFilter = 12000;
        public const int Game = 15000;
        public const int PCConnectMobile = 18000;
        public const int FrameworkEnded = 21000;
        public const int FrameworkMsgModuleCount = 7;
    }
}
