/*
 * Checks the catalogue data path in two ways. CatalogueTests start scenes such as TestGetData,
 * SceneCtr and MirageProxyTest in a Run and search their log. DataRuleTests call the message
 * center, the data cache pool, the proxies, the picture loader and the server directly, wait on
 * Engine.Pump until a callback has fired, and then check what the proxies hold and what they
 * cached. They share singletons such as the QSingleton instances, so they sit in one xUnit
 * collection.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FairyGUI;
using Google.Protobuf.Collections;
using QFramework;
using TalriRel.PictureLoad;
using TalriRel.Proxy;
using TalriRel.Proxy.Discovery;
using TalriRel.Proxy.Home;
using TalriRel.Proxy.Setting;
using TalriRel.Proxy.Version;
using Xunit;

namespace Tests
{
    public class CatalogueTests
    {

        [Fact]
        public void TestGetDataLogsEachBannerCorner()
        {
            using (var run = new Run())
            {
                var output = run.Player("TestGetData", "wait 0.5");
                // Each of the three banners logs its corner image URL under the server's base URL.
                foreach (var n in new[] { 1, 2, 3 }) Assert.Contains(run.Server.BaseUrl + "img/banner" + n + "_corner.png\n", output);
            }
        }

        [Fact]
        public void SceneCtrReadiesResourcesAndTheHomeModel()
        {
            using (var run = new Run())
            {
                // Opening the top-info page must log the banner list without any error.
                var output = run.Player("SceneCtr", "open HomePage_Top_info", "wait 0.5");
                Assert.DoesNotContain("Error", output);
                Assert.Contains("Banner : [", output);
            }
        }

        [Fact]
        public void ProxyTestLogsServerDataThenAnswersFromMemory()
        {
            var calls = new[] { "OnHomeBannerClick", "OnHomeRecommends", "OnDiscoveryAppCategorys", "OnDiscoveryPageAppInfo", "OnDiscoveryAppDetailInfo", "OnMyGames", "OnFQA", "OnReleaseVerion" };
            var commands = new List<string>();
            // Each call gets 0.2 seconds for its reply; the whole list is then doubled, so every
            // call runs twice.
            foreach (var call in calls) commands.AddRange(new[] { "call " + call, "wait 0.2" });
            commands.AddRange(commands.ToArray());
            using (var run = new Run())
            {
                var output = run.Player("MirageProxyTest", commands.ToArray());
                // Every item shows up at least once per round.
                foreach (var part in new[] { "banner1_corner.png", "\"Name\":\"Editors' Picks\"", "\"CatName\":\"Adventure\"", "\"AppId\":\"10\"", "\"AppName\":\"Moss Lantern\"", "\"AppName\":\"Glass Meadow\"", "How do I install an app?", "\"VersionName\":\"1.0.1\"" })
                    Assert.True(Run.Count(output, part) >= 2, part);
                Assert.Equal(3, Run.Count(output, "\"CatName\":\"Adventure\""));
                // These fetch logs appear once across both rounds, so the second round logs no new
                // fetch, while the release version is logged in both.
                foreach (var fetched in new[] { "Banner : ", "AppRecommends : ", "AppCategorys : ", "AppDetailInfo requestResult", "MyGames : ", "FQA : " })
                    Assert.Equal(1, Run.Count(output, fetched));
                Assert.Equal(2, Run.Count(output, "ReleaseVersion : "));
            }
        }

        [Fact]
        public void ProxyTestLogsTheErrorForAnAppTheServerLacks()
        {
            // Drops the first entry of the server's apps list, which the asserts show is the app
            // with id 1 that the detail call asks for.
            using (var run = new Run(Run.DataFile(d => d["apps"].AsArray().RemoveAt(0))))
            {
                var output = run.Player("MirageProxyTest", "call OnDiscoveryAppDetailInfo", "wait 0.2");
                Assert.Contains("app detail info error !!! appId:1 errorCode:", output);
                Assert.DoesNotContain("\"AppId\":\"1\"", output);
            }
        }
    }

    /// <summary>
    /// Tests in one xUnit collection run one after another, never in parallel with each other,
    /// which these need since they share engine singletons.
    /// </summary>
    [Collection("engine")]
    public class DataRuleTests
    {
        [Fact]
        public void ModelEventsReachTheModelAndRepliesReachTheViews()
        {
            // Registered on the global proxy manager and removed at the end, so later tests start
            // without it.
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new VersionModel());
            PackageVersion version = null;
            // The view event carries a DataMsg whose first data item is the PackageVersion.
            FGUIManager.Instance.RegisterEvent(VersionViewID.RefreshVersion, (id, param) => version = (PackageVersion)(param[0] as DataMsg).GetData[0]);
            // The Version event reaches the model, whose reply comes back as the RefreshVersion
            // view event; Pump runs until it has.
            QMsgCenter.Instance.SendMsg(QMsg.Allocate(VersionEventID.Version));
            Engine.Pump(() => version != null);
            Assert.Equal("1.0.1", version.VersionName);
            QSingleton<ModelProxyManager>.Instance.RemovModelProxy(VersionModel.Name);
        }

        [Fact]
        public void DataCachePoolCountsReferencesAndKeepsTheData()
        {
            var pool = QSingleton<DataCachePool>.Instance;
            var log = new StringWriter();
            var stdout = Console.Out;
            // The pool reports counts on the console, so output is captured here and restored
            // before the asserts.
            Console.SetOut(log);
            pool.AddDataRefCount("t");
            pool.AddOrUpdateData("t", "abc");
            pool.AddDataRefCount("t");
            pool.ReduceDataRefCount("t");
            pool.ReduceDataRefCount("t");
            pool.ReduceDataRefCount("t");
            Console.SetOut(stdout);
            // The logged counts show the two adds reach 2, the reductions go to 1 and 0, and the
            // third leaves 0 rather than going below; the data stays after the count reaches 0.
            Assert.Equal("count:2 count:1 count:0 count:0", string.Join(" ", Regex.Matches(log.ToString(), "count:\\d")));
            Assert.Equal("abc", pool.DataCache("t"));
        }

        [Fact]
        public void PagesAreFetchedFromTheHeldCountAppendedAndCached()
        {
            var proxy = new PageAppInfo();
            proxy.OnRegister();
            RepeatedField<AppCard> apps = null;
            // Asking for 3 still fetches a page of 10, as the assert shows.
            proxy.GetPageAppInfo("5", 3, x => apps = x);
            Engine.Pump(() => apps != null);
            Assert.Equal(10, apps.Count);
            Assert.True(proxy.HasMoreAppInfo("5"));
            var first = apps;
            apps = null;
            // Asking for 20 fetches from offset 10 and appends to the same list, so apps[10] is
            // app 11.
            proxy.GetPageAppInfo("5", 20, x => apps = x);
            Engine.Pump(() => apps != null);
            Assert.Same(first, apps);
            Assert.Equal(20, apps.Count);
            Assert.Equal("11", apps[10].AppId);
            apps = null;
            // With 20 held and 15 asked, the callback runs before the call returns, so no Pump is
            // needed.
            proxy.GetPageAppInfo("5", 15, x => apps = x);
            Assert.Equal(20, apps.Count);
            // The cache keeps category 5's reply as Base64 protobuf, updated to all 20 apps.
            var cached = GetPageAppsRes.Parser.ParseFrom(Google.Protobuf.ByteString.FromBase64(QSingleton<DataCachePool>.Instance.DataCache("Discovery.PageAppInfo_5")));
            Assert.Equal(20, cached.Apps.Count);
            apps = null;
            proxy.GetPageAppInfo("5", 30, x => apps = x);
            Engine.Pump(() => apps != null);
            apps = null;
            proxy.GetPageAppInfo("5", 33, x => apps = x);
            Engine.Pump(() => apps != null);
            // Category 5 has 23 apps on the server, so asking for 33 gives 23 and none are left.
            Assert.Equal(23, apps.Count);
            Assert.False(proxy.HasMoreAppInfo("5"));
        }

        [Fact]
        public void RepliesToCallsBeforeTheFirstReplyHoldEachItemOnceAndFaqAnswersTheAskedType()
        {
            var banners = new BannerInfo();
            var recommends = new AppRecommends();
            var fqa = new FQA();
            foreach (var proxy in new Proxy[] { banners, recommends, fqa }) proxy.OnRegister();
            int replies = 0;
            RepeatedField<FqaInfo> faqs = null;
            banners.GetBanner(x => replies++);
            banners.GetBanner(x => replies++);
            recommends.GetAppRecommends(x => replies++);
            recommends.GetAppRecommends(x => replies++);
            fqa.GetFAQInfo(3, x => faqs = x);
            // Each of the four callbacks runs once, yet the repeated calls add no copies: 3
            // banners and 2 recommends are held.
            Engine.Pump(() => replies == 4 && faqs != null);
            Assert.Equal(3, ((RepeatedField<Banner>)banners.Data).Count);
            Assert.Equal(2, ((RepeatedField<AppRecommend>)recommends.Data).Count);
            faqs = null;
            fqa.GetFAQInfo(1, x => faqs = x);
            Engine.Pump(() => faqs != null);
            // FAQ type 1 gives its own single entry, not the type 3 list already fetched.
            Assert.Equal("101", Assert.Single(faqs).Id);
        }

        [Fact]
        public void TheLastAskedPictureWinsAndAUsersOwnUnreadableFileIsKept()
        {
            var pictures = QMonoSingleton<LoadPictures>.Instance;
            var loader = new GLoader();
            // A 6x6 picture already in the disk cache loads before a 4x4 one still to download.
            string cached = Engine.Server.BaseUrl + "img/cached.png?" + Guid.NewGuid();
            var png = new byte[24];
            // A 24-byte PNG header; the Texture2D stub reads width and height as big-endian ints
            // at bytes 16 and 20, so bytes 19 and 23 set to 6 give 6x6.
            png[0] = 0x89; png[1] = (byte)'P'; png[2] = (byte)'N'; png[3] = (byte)'G'; png[19] = png[23] = 6;
            // The disk cache file is named by the URL's GetHashCode; the Guid in the URL keeps
            // each run's entry apart.
            File.WriteAllBytes(UnityEngine.Application.persistentDataPath + "/PicturesCache/" + cached.GetHashCode(), png);
            bool shown = false;
            // The download is asked for first and the cached picture second, and the cached one is
            // ready sooner.
            pictures.SetPictures(Engine.Server.BaseUrl + "img/new.png?" + Guid.NewGuid(), loader);
            pictures.SetPictures(cached, loader, () => shown = true);
            int frames = 0;
            // frames counts only once shown is true, so six more frames run, time for the earlier
            // download to land if it could still replace the picture.
            Engine.Pump(() => shown && ++frames > 5);
            // The 6x6 cached picture remains, so the later request won.
            Assert.Equal(6, loader.texture.nativeTexture.width);
            string own = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.WriteAllText(own, "not a picture");
            shown = false;
            pictures.SetLocalPicture(own, loader, () => shown = true);
            Engine.Pump(() => shown);
            // The unreadable file the user picked is not deleted.
            Assert.True(File.Exists(own));
            File.Delete(own);
        }

        [Fact]
        public void ServerPagesFromTheOffsetAndLooksUpByIdAndPackage()
        {
            // pageNo is an offset: from 20 in category 5 only apps 21 to 23 remain.
            var page = Post<GetPageAppsRes>("Mirage/app/pageAppInfo", "catId=5&pageNo=20&pageSize=10", GetPageAppsRes.Parser);
            Assert.Equal(new[] { "21", "22", "23" }, new List<AppCard>(page.Apps).ConvertAll(a => a.AppId));
            // An unknown category or app gives a nonzero Code.
            Assert.NotEqual(0, Post<GetPageAppsRes>("Mirage/app/pageAppInfo", "catId=99&pageNo=0&pageSize=10", GetPageAppsRes.Parser).Code);
            Assert.NotEqual(0, Post<GetAppInfoRes>("Mirage/app/getAppInfo", "appId=99", GetAppInfoRes.Parser).Code);
            var cards = Post<GetAppByPkgRes>("Mirage/user/getAppByPkg", "packageName=com.example.prismtiles,com.example.mosslantern", GetAppByPkgRes.Parser);
            // Apps come back in the order of the package names asked.
            Assert.Equal(new[] { "25", "1" }, new List<AppCard>(cards.Apps).ConvertAll(a => a.AppId));
        }

        static T Post<T>(string path, string form, Google.Protobuf.MessageParser<T> parser) where T : Google.Protobuf.IMessage<T>
        {
            using (var http = new HttpClient())
            {
                var body = new StringContent(form, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
                // Posts a form and blocks on the reply, whose text is Base64 of the protobuf
                // message.
                var text = http.PostAsync(Engine.Server.BaseUrl + path, body).Result.Content.ReadAsStringAsync().Result;
                return parser.ParseFrom(Google.Protobuf.ByteString.FromBase64(text));
            }
        }
    }
}
