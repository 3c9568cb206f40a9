/*
 * Checks the app detail page by running the app's player on command scripts of taps, waits,
 * scrolls and show dumps, then matching exact widget lines in the dumps. Each UI test builds a
 * Run, passes its steps through Play so start-up and the update popup are handled first, and
 * slices the output into dumps with Run.Shows. DetailsRuleTests instead drives MainControl's
 * transition rules and the AppDetailInfo cache in-process, pumping frames through Engine until a
 * condition holds. Those rule tests record state entries into one static list, so the order of
 * calls in a test is what the final assertion compares.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using QFramework;
using TalriRel.Proxy;
using TalriRel.Proxy.Common;
using Xunit;

namespace Tests
{
    public class DetailsTests
    {
        const string Home = "Main_Home/CommonContent/";
        /// <summary>
        /// Banner taps the first banner of the first home row; several rows below append more steps
        /// to it with ';', which EachEntryShowsThatApp splits back into commands.
        /// </summary>
        const string Banner = "tap " + Home + "Top_info/list_contents/0/list_Banner/0/Icon_Hover";
        /// <summary>
        /// Strip is the detail page's media list: a video slot first when the app has a video, then
        /// one item per banner picture.
        /// </summary>
        const string Strip = "AppDetail/Detail_VideoPic/List_banner";

        // From the app's start, past the update popup, then the commands.
        static string Play(Run run, params string[] commands)
        {
            // The 2-second wait lets start-up finish and the update popup appear; cancelling it
            // before the test's own commands keeps it from covering later taps.
            var output = run.Player("AppMainScene", new[] { "wait 2", "tap ItemPopUpdate/btn_Cancel", "wait 0.5" }.Concat(commands).ToArray());
            // Any "Error" anywhere in the output fails the test, so every test using Play also
            // checks for a clean run.
            Assert.DoesNotContain("Error", output);
            return output;
        }


        /// <summary>
        /// Each row gives an entry script, the appId it should open and the expected Get button
        /// caption; "12" is the only non-GET caption, for app 2, while the rest read GET.
        /// </summary>
        [Theory]
        [InlineData(Banner, "1", "GET")]
        [InlineData("tap " + Home + "Top_info/list_contents/2/Fore_Icon", "2", "12")]
        [InlineData(Banner + ";wait 1;tap AppDetail/Detail_VideoPic/Back;wait 1;tap " + Home + "Top_info/list_contents/4/Fore_Icon", "24", "GET")]
        [InlineData("tap Main_Home/Bottom_home/discovery;wait 1;tap " + Home + "Main/list_AppItem/0/n0", "1", "GET")]
        [InlineData("tap Main_Home/Bottom_home/discovery;wait 1;tap " + Home + "Main/list_AppItem/3/Background", "3", "GET")]
        [InlineData("tap Main_Home/Bottom_home/discovery;wait 1;tap " + Home + "Main/list_Tag/1;wait 0.5;tap " + Home + "Main/list_AppItem/0/n0", "24", "GET")]
        [InlineData("tap Main_Home/Bottom_home/my;wait 1;tap " + Home + "Main/GameList/0/Background", "12", "GET")]
        public void EachEntryShowsThatApp(string entry, string appId, string caption)
        {
            // Expected values come from the same data.json the app serves, matched on appId as a
            // string; First throws if no app has that id.
            var app = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))["apps"].AsArray().First(a => (string)a["appId"] == appId);
            bool video = !string.IsNullOrEmpty((string)app["videoUrl"]);
            // One media item per banner plus one for the video: 3 banners and a video give 4
            // items, with the last at index 3.
            int items = app["banners"].AsArray().Count + (video ? 1 : 0);
            // The data edit lists app 12 under games entry 10000000001, which the My-tab row opens
            // through GameList/0.
            using (var run = new Run(Run.DataFile(d => d["games"]["10000000001"] = new JsonArray("12"))))
            {
                // The entry is split on ';', then a wait and a show are appended; [0] is the only
                // dump taken.
                var show = Run.Shows(Play(run, entry.Split(';').Concat(new[] { "wait 1", "show" }).ToArray()))[0];
                // Each "Key=value" becomes AppDetail/Detail_App/Key GTextField text="value"
                // followed by a newline, so GetBtn/Title=GET must match the whole caption, not a
                // prefix of it.
                foreach (var text in new[] { "AppName=" + app["appName"], "Developer=" + app["developer"], "Category_package_size=" + app["packageSzie"], "GetBtn/Title=" + caption })
                    Assert.Contains("AppDetail/Detail_App/" + text.Replace("=", " GTextField text=\"") + "\"\n", show);
                Assert.Contains("AppDetail/Detail_App/Icon_Mask/mask_Icon GLoader texture=4x4", show);
                Assert.Contains(Strip + " GList items=" + items + "\n", show);
                // With a video, slot 0 is the video screen; without one, slot 0 is already a
                // loaded picture.
                Assert.Contains(Strip + (video ? "/0/VideoScreen" : "/0/Item_picture GLoader texture=4x4"), show);
                Assert.Contains(Strip + "/" + (items - 1) + "/Item_picture GLoader texture=4x4\n", show);
                // The description is checked only through the character count the webview line
                // reports.
                Assert.Contains("webview: " + ((string)app["appDesc"]).Length + " chars", show);
            }
        }

        [Fact]
        public void AnUnknownAppLogsTheErrorAndStaysHome()
        {
            // The first banner is pointed at appId 999, which no app has, so the lookup fails, the
            // error is logged and the home tab (tab=0) stays up with no detail panel in any
            // output.
            using (var run = new Run(Run.DataFile(d => d["banners"][0]["refCode"] = "999")))
            {
                var output = Play(run, Banner, "wait 1", "show");
                Assert.Contains("app detail info error !!! appId:999 errorCode:", output);
                Assert.Contains("Main_Home/Bottom_home GComponent tab=0", Run.Shows(output)[0]);
                Assert.DoesNotContain("AppDetail", output);
            }
        }

        [Fact]
        public void GetOpensTheGetDialogForThisApp()
        {
            using (var run = new Run())
            {
                var show = Run.Shows(Play(run, Banner, "wait 1", "tap AppDetail/Detail_App/GetBtn", "wait 0.5", "show"))[0];
                // The dialog's text wraps the app name in its own quote marks, hence the doubled
                // quotes.
                Assert.Contains("AppGet/text_AppName GTextField text=\"\"Moss Lantern\"\"", show);
            }
        }

        [Fact]
        public void PlayTogglesTheVideoAndScrollingOffItPauses()
        {
            using (var run = new Run())
            {
                // One dump on opening, one after each Play tap, one after scrolling the strip; the
                // video line in each is classed as playing, paused or none.
                var shows = Run.Shows(Play(run, Banner, "wait 1", "show", "tap " + Strip + "/0/Btn_Play", "show", "tap " + Strip + "/0/Btn_Play", "wait 0.2", "show",
                    "scroll " + Strip + " down", "show"));
                var video = "video: " + run.Server.BaseUrl + "video/1.mp4 ";
                // Expected: playing on open, paused by the first tap, resumed by the second, and
                // paused again by scrolling off the video slot.
                Assert.Equal(new[] { "playing", "paused", "playing", "paused" }, shows.Select(s => s.Contains(video + "playing") ? "playing" : s.Contains(video + "paused") ? "paused" : "none"));
                Assert.Contains("AppDetail/Detail_VideoPic GComponent BtnPlayController=1", shows[3]);
            }
        }

        [Fact]
        public void GalleryOpensAtTheItemMutesSavesLoadsTheFullPictureAndReturnsThere()
        {
            using (var run = new Run())
            {
                // Opens the gallery from picture 1, scrolls up to the video and mutes it, moves
                // two items down, saves, loads the full picture, saves again, then goes back.
                var output = Play(run, Banner, "wait 1", "scroll " + Strip + " down", "tap " + Strip + "/1/Item_picture", "wait 0.5", "show",
                    "scroll Main/ItemList up", "tap Main/BtnVolume", "show", "scroll Main/ItemList down", "scroll Main/ItemList down",
                    "tap Main/BtnSave", "tap Main/BtnMasterMap", "wait 0.5", "tap Main/BtnSave", "show", "tap Main/BtnBack", "wait 0.5", "show");
                var shows = Run.Shows(output);
                // The footer counts 1-based over the 4 media items, so opening at item index 1
                // reads 2/4.
                Assert.Contains("Main/PageFooter GTextField text=\"2/4\"", shows[0]);
                Assert.Contains("Main/PageFooter GTextField text=\"1/4\"", shows[1]);
                Assert.Contains("Main/BtnVolume GButton Mute=1", shows[1]);
                Assert.Contains("1.mp4 playing, muted", shows[1]);
                Assert.Contains("Main/PageFooter GTextField text=\"3/4\"", shows[2]);
                // After Back, the strip is checked at the scroll position it was left in when the
                // gallery opened.
                Assert.Contains(Strip + " GList items=4 pos=200,0", shows[3]);
                var saved = Directory.GetFiles(Path.Combine(run.DataDir, "Gallery"));
                Assert.Equal(2, saved.Length);
                // Two saves give two files in the run's Gallery folder; only the first byte of
                // each file is checked.
                Assert.All(saved, f => Assert.Equal(0x89, File.ReadAllBytes(f)[0]));
                // The download log is looked for only after the master-map tap, so a download from
                // earlier steps cannot satisfy it.
                Assert.Contains("[DownLoadPicture] download is ok", output.Substring(output.IndexOf("> tap Main/BtnMasterMap")));
            }
        }

        [Fact]
        public void BackStopsTheVideoAndShowsHomeAsOnStart()
        {
            using (var run = new Run())
            {
                // The first show is taken on the home page before the banner tap, the second after
                // Back.
                var shows = Run.Shows(Play(run, "show", Banner, "wait 1", "tap AppDetail/Detail_VideoPic/Back", "wait 0.5", "show"));
                // Keeps only Main_Home lines, so the comparison ignores other panels and video
                // lines.
                Func<string, string> home = s => string.Join("\n", s.Split('\n').Where(l => l.StartsWith("Main_Home")));
                Assert.Contains(Home + "Top_info/list_contents GList items=5", shows[0]);
                Assert.Equal(home(shows[0]), home(shows[1]));
                Assert.DoesNotContain("video:", shows[1]);
            }
        }
    }

    /// <summary>
    /// Shares the engine fixture, whose static setup starts the server and sets the URLs before
    /// these tests run; tests in one collection do not run in parallel.
    /// </summary>
    [Collection("engine")]
    public class DetailsRuleTests
    {
        /// <summary>
        /// Static, so entries outlive the per-test class instance; only the state-change test reads
        /// it.
        /// </summary>
        static List<string> Entered = new List<string>();

        class Step : State
        {
            /// <summary>
            /// edges are read in pairs of transition name and target state id.
            /// </summary>
            public Step(IEntity parent, string id, params string[] edges) : base(parent)
            {
                stateID = id;
                for (int i = 0; i < edges.Length; i += 2) AddTransition(edges[i], edges[i + 1]);
            }
            public override void EnterState()
            {
                var main = (IMainControl)parent;
                // Records "state:appId:index"; with no AppInfo the middle is empty, as in
                // "HomeState::0".
                Entered.Add(stateID + ":" + main.AppInfo?.AppId + ":" + main.CurrentItemIndex);
            }
            public override void ExitState() { }
            public override void update() { }
        }

        // MainControl's change rules over states that record what they see on entry.
        class Control : MainControl
        {
            public Control(object owner) : base(owner) { }
            /// <summary>
            /// Puts three recording states in place of the real ones, so only MainControl's own
            /// change rules decide which is entered and with what app and index.
            /// </summary>
            protected override void InitState()
            {
                AddState(new Step(this, "HomeState", "AppDetail", "AppDetailState"));
                AddState(new Step(this, "AppDetailState", "AppFullScreen", "AppFullScreenState", "AppMain", "HomeState"));
                AddState(new Step(this, "AppFullScreenState", "AppDetail", "AppDetailState"));
            }
        }

        [Fact]
        public void ChangesWaitForTheLookupCarryTheIndexAndAppMainClearsTheApp()
        {
            ResMgr.Init();
            bool versionChecked = false;
            // versionChecked turns true once a RefreshVersion event is raised; the pump below
            // waits for it as well as for the detail state.
            FGUIManager.Instance.RegisterEvent(VersionViewID.RefreshVersion, (id, p) => versionChecked = true);
            QSingleton<ModelProxyManager>.Instance.RegisterModelProxy(new CommonModel());
            var main = (Control)this.StateMachine<Control>().Begin(null, "Normal");
            this.StateMachineEvent(27000, MainControl.Transtion.AppDetail, "2", 0);
            // The change to details is not made at once: it waits for the app lookup to finish.
            Assert.Equal("HomeState", main.GetCurrentState());
            Engine.Pump(() => main.GetCurrentState() == "AppDetailState" && versionChecked);
            this.StateMachineEvent(27000, MainControl.Transtion.AppFullScreen, "2", 3);
            this.StateMachineEvent(27000, MainControl.Transtion.AppDetail, "2", 2);
            // AppMain returns home with no app, but the index from the last change (2) is kept, as
            // the last entry shows.
            this.StateMachineEvent(27000, MainControl.Transtion.AppMain);
            Assert.Equal(new[] { "HomeState::0", "AppDetailState:2:0", "AppFullScreenState:2:3", "AppDetailState:2:2", "HomeState::2" }, Entered);
            // Tears down the machine and the model proxy so later tests in the collection start
            // without them.
            main.Destroy();
            QSingleton<ModelProxyManager>.Instance.RemovModelProxy(CommonModel.Name);
        }

        [Fact]
        public void AppDetailInfoFetchesOnceThenAnswersFromItsCache()
        {
            var proxy = new AppDetailInfo();
            proxy.OnRegister();
            AppInfo first = null, second = null;
            // The first call answers only after frames are pumped, so first is still null right
            // after it.
            proxy.GetAppDetailInfo("3", x => first = x);
            Assert.Null(first);
            Engine.Pump(() => first != null);
            // The second call answers synchronously with the same cached object, with no pumping
            // in between.
            proxy.GetAppDetailInfo("3", x => second = x);
            Assert.Same(first, second);
            Assert.Equal("Glass Meadow", first.AppName);
        }
    }
}
