/*
 * Exercises the data proxies from a Unity scene. Start registers seven model proxies with the
 * ModelProxyManager singleton. Each public method then fetches one proxy by its Name, casts it to
 * its interface, calls it with fixed arguments and logs the result as JSON. The public methods
 * rely on the models registered in Start: a failed lookup or a wrong type makes the as cast null,
 * and the call throws.
 */
using Google.Protobuf.Collections;
using TalriRel.Proxy;
using QFramework;
using System;
using UnityEngine;
using EvteRio;
using TalriRel.Proxy.My;
using TalriRel.Proxy.Common;

namespace TalriRel.Test
{
    public class MirageProxyTest : MonoBehaviour
    {
        
        void Start()
        {
            // Every model is registered before anything else in Start. SettingModel and
            // VersionModel register the FQA, ReleaseVersion and CurrentVersion proxies in their
            // OnRegister.
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Home.HomeModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Discovery.DiscoveryModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Common.CommonModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.My.MyModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Setting.SettingModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Version.VersionModel());
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new Proxy.Account.AccountModel()); 

            // System.Version parses the version string and throws if it is not two to four
            // dot-separated numbers. Its ToString rewrites each part as a number, so "1.02.0" logs
            // as "1.2.0" and then "120", whereas CurrentVersion.GetVersionCode turns the same
            // string into 1020.
            var version = new System.Version(Application.version);
            Debug.Log(version.ToString());
            Debug.Log(version.ToString().Replace(".",string.Empty));
            // The timer callback and the sequence event below both have empty bodies.
            Timer.Instance.Post2Scale((x) =>
            {
            },2f);

            this.Sequence().Delay(2f).Event(() =>
            {
            }).Begin().DisposeWhenFinished().OnDisposed(()=>
            {
            });
        }

        /// <summary>
        /// 测试 首页banner 相关数据
        /// </summary>
        public void OnHomeBannerClick()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Home.BannerInfo.Name);

            (proxy as Proxy.Home.IBannerInfo).GetBanner( (banners) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<Banner>>(banners));
            });

        }
        /// <summary>
        /// 测试 首页推荐相关数据
        /// </summary>
        public void OnHomeRecommends()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Home.AppRecommends.Name);

            (proxy as Proxy.Home.IAppRecommends).GetAppRecommends( (appRecommends) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<AppRecommend>>(appRecommends));
            });

        }

        /// <summary>
        /// 测试 发现的 应用类别数据
        /// </summary>
        public void OnDiscoveryAppCategorys()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Discovery.AppCategorys.Name);

            (proxy as Proxy.Discovery.IAppCategorys).GetAppCategorys( (appCategorys) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<AppCategory>>(appCategorys));
            });
        }


        /// <summary>
        /// 测试 发现的 分页数据
        /// </summary>
        public void OnDiscoveryPageAppInfo()
        {
            // Two pages are requested from the same proxy name, with "5" and "10" and 0. The
            // second call is issued without waiting for the first callback.
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Discovery.PageAppInfo.Name);

            (proxy as Proxy.Discovery.IPageAppInfo).GetPageAppInfo("5",0, 
                (appCards) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<AppCard>>(appCards));
            });
            proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Discovery.PageAppInfo.Name);

            (proxy as Proxy.Discovery.IPageAppInfo).GetPageAppInfo("10", 0,
                (appCards) =>
                {
                    Debug.Log(SerializeHelper.ToJson<RepeatedField<AppCard>>(appCards));
                });
        }
        /// <summary>
        /// 测试 App详情数据
        /// </summary>
        public void OnDiscoveryAppDetailInfo()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Common.AppDetailInfo.Name);

            (proxy as IAppDetailInfo).GetAppDetailInfo("1",  (appDetailInfo) =>
            {
                // global:: picks the AppInfo type declared outside any namespace, not one inside
                // TalriRel.
                Debug.Log(SerializeHelper.ToJson<global::AppInfo>(appDetailInfo));
            });

        }


        /// <summary>
        /// 测试 我的 游戏应用数据
        /// </summary>
        public void OnMyGames()
        {
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.My.MyGames.Name);

            (proxy as Proxy.My.IMyGames).GetMyGames( (myGames) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<AppCard>>(myGames));
            });
        }

        /// <summary>
        /// 测试 设置FQA 数据
        /// </summary>
        public void OnFQA()
        {
            // Asks for FAQ type 3. FQA keeps the last type's list, so a second call returns it
            // from memory.
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Setting.FQA.Name);

            (proxy as Proxy.Setting.IFQA).GetFAQInfo(3, (fqaInfos) =>
            {
                Debug.Log(SerializeHelper.ToJson<RepeatedField<FqaInfo>>(fqaInfos));
            });
        }

        /// <summary>
        /// 测试 Release版本号
        /// </summary>
        public void OnReleaseVerion()
        {
            // Passes the fixed code 100 rather than the running app's code, unlike VersionModel.
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Version.ReleaseVersion.Name);

            (proxy as Proxy.Version.IReleaseVerion).GetReleaseVersion(100, (version) =>
            {
                Debug.Log(SerializeHelper.ToJson<PackageVersion>(version));
            });
        }
        /// <summary>
        /// 测试手机号登陆
        /// </summary>
        public void OnLoginWithPhone()
        {
            // The callback receives a message string and an AccountInfo, and both are logged.
            IProxy proxy = QSingleton<TalriRel.Proxy.ModelProxyManager>.Instance.RetrieveProxy(Proxy.Account.Login.Name);

            (proxy as Proxy.Account.ILogin).Login("10000000000", "<password>", (msg, x) =>
            {
                Debug.Log("msg:" + msg);
                Debug.Log("account:" + SerializeHelper.ToJson<AccountInfo>(x));
            });
        }
    }
}
