/*
 * Model module for shared data. Registering it registers the AppDetailInfo cache proxy with
 * ModelProxyManager, and removing it removes that proxy by name.
 */
using TalriRel.Proxy;
using QFramework;

namespace TalriRel.Proxy.Common
{
    /*
     * 公共类
     * 公共数据缓冲池
     */
    public class CommonModel : ModelProxy
    {
        public const string Name = "Common.Model";

        public CommonModel() : base(CommonModel.Name) { }
            
        public override void OnRegister()
        {
            RegisterProxy(new AppDetailInfo() );
        }

        public override void OnRemove()
        {
            RemoveProxy(AppDetailInfo.Name);
        }
    }

}
