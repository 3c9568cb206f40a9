/*
 * Checks the My tab's game list by running the player from app start to the tab and matching show
 * output. It covers the catalog's games with their captions, apps named in MIRAGE_INSTALLED_APPS
 * merged in, the empty page, the dialogs behind each card's buttons and the screens the tab's
 * buttons open. A second class works in process: it sends list replies straight to MyPage_Main and
 * asks MyGames for a signed-in user's games.
 */
using EvteRio;
using FairyGUI;
using Google.Protobuf.Collections;
using QFramework;
using TalriRel.Proxy;
using TalriRel.Proxy.My;
using Xunit;

namespace Tests
{
    public class MyTests
    {
        const string Main = "Main_Home/CommonContent/Main/";
        /// <summary>
        /// Passed to the player through MIRAGE_INSTALLED_APPS. Moss Lantern is already row 0 of the
        /// catalog list, so only Velvet Comet adds a row.
        /// </summary>
        const string Installed = "com.example.mosslantern,com.example.velvetcomet";

        /// <summary>
        /// Returns output only from the echoed My tab tap on, so nothing printed during start-up
        /// can satisfy a check.
        /// </summary>
        static string My(Run run, params string[] commands)
        {
            var all = new System.Collections.Generic.List<string> { "wait 2", "tap ItemPopUpdate/btn_Cancel", "wait 0.5", "tap Main_Home/Bottom_home/my", "wait 1" };
            all.AddRange(commands);
            var output = run.Player("AppMainScene", all.ToArray());
            Assert.DoesNotContain("Error: ", output);
            return output.Substring(output.IndexOf("> tap Main_Home/Bottom_home/my"));
        }


        [Fact]
        public void MyTabListsTheUsersGamesWithTheirCaptions()
        {
            using (var run = new Run())
            {
                var output = My(run, "show");
                // items=5 comes from the default data file. Row 0 is Moss Lantern with a GET
                // caption, and row 1 shows 12 on its play button.
                Assert.Contains(Main + "GameList GList items=5", output);
                Assert.Contains(Main + "GameList/0/text_AppName GTextField text=\"Moss Lantern\"", output);
                Assert.Contains(Main + "GameList/0/text_developer GTextField text=\"Example Studio B\"", output);
                Assert.Contains(Main + "GameList/0/text_Size GTextField text=\"21MB\"", output);
                Assert.Contains(Main + "GameList/0/icon/icon GLoader texture=", output);
                Assert.Contains(Main + "GameList/0/BtnPlay/n1 GTextField text=\"GET\"", output);
                Assert.Contains(Main + "GameList/1/text_Size GTextField text=\"1.5GB\"", output);
                Assert.Contains(Main + "GameList/1/BtnPlay/n1 GTextField text=\"12\"", output);
            }
        }

        /// <summary>
        /// With both packages installed the list grows from 5 to 6. Moss Lantern merges with its
        /// catalog row instead of appearing twice, Velvet Comet is added, and both read PLAY.
        /// </summary>
        [Fact]
        public void InstalledAppsJoinTheListOnceAndReadPlay()
        {
            using (var run = new Run())
            {
                run.Env["MIRAGE_INSTALLED_APPS"] = Installed;
                var output = My(run, "show");
                Assert.Contains(Main + "GameList GList items=6", output);
                Assert.Equal(1, Run.Count(output, "text=\"Moss Lantern\""));
                Assert.Equal(1, Run.Count(output, "text=\"Velvet Comet\""));
                Assert.Equal(2, Run.Count(output, "text=\"PLAY\""));
            }
        }

        [Fact]
        public void NoGamesAndNothingInstalledShowsTheNoGamePage()
        {
            // The data copy has an empty games object and nothing is installed, so the NoGame
            // controller goes to 1 and no GameList line is printed.
            using (var run = new Run(Run.DataFile(d => d["games"] = new System.Text.Json.Nodes.JsonObject())))
            {
                var output = My(run, "show");
                Assert.Contains(Main.TrimEnd('/') + " GComponent NoGame=1", output);
                Assert.Contains(Main + "n10 GObject", output);
                Assert.DoesNotContain(Main + "GameList", output);
            }
        }

        /// <summary>
        /// The BtnMyGames tap fetches the list again. Searching only after the last show, each of
        /// the six names must appear once, so the new fetch adds no row that is already listed.
        /// </summary>
        [Fact]
        public void MyGamesButtonFetchesTheSameAppsOnceEach()
        {
            using (var run = new Run())
            {
                run.Env["MIRAGE_INSTALLED_APPS"] = Installed;
                var output = My(run, "tap " + Main + "BtnMyGames", "wait 1", "show");
                output = output.Substring(output.IndexOf("> show"));
                Assert.Contains(Main + "GameList GList items=6", output);
                foreach (var name in new[] { "Moss Lantern", "Copper Kite Rally", "Glass Meadow", "Hollow Pine", "Knot Theory Blocks", "Velvet Comet" })
                    Assert.Equal(1, Run.Count(output, "text_AppName GTextField text=\"" + name + "\""));
            }
        }

        [Fact]
        public void CardButtonsOpenTheGetAndUninstallDialogs()
        {
            using (var run = new Run())
            {
                // Row 2's play button opens AppGet, whose name text carries quote marks around the
                // name. Row 0's uninstall button opens AppUninstall with the plain name.
                var output = My(run, "tap " + Main + "GameList/2/BtnPlay", "wait 0.2", "show", "tap AppGet/btn_Cancel",
                    "tap " + Main + "GameList/0/btn_uninstall", "wait 0.2", "show");
                Assert.Contains("AppGet/text_AppName GTextField text=\"\"Glass Meadow\"\"", output);
                // Searching after btn_uninstall keeps the AppGet dialog's earlier output out of
                // this check.
                Assert.Contains("AppUninstall/text_AppName GTextField text=\"Moss Lantern\"", output.Substring(output.IndexOf("btn_uninstall")));
            }
        }

        [Fact]
        public void SettingsButtonAndUserIconAndSignInButtonEnterTheirScreens()
        {
            // Each button gets a fresh Run. The expected line must start a line of the output, and
            // no Main_Home line may follow the show, so the home screen is no longer listed.
            foreach (var (button, screen) in new[] { ("BtnSetting", "Main/list_Setting GList"), ("UserIcon", "Main/btn_Login GButton"), ("com_login/btn_down", "Main/btn_Login GButton") })
                using (var run = new Run())
                {
                    var output = My(run, "tap " + Main + button, "wait 1", "show");
                    Assert.Contains("\n" + screen, output);
                    Assert.DoesNotContain("\nMain_Home/", output.Substring(output.IndexOf("> show")));
                }
        }
    }

    [Collection("engine")]
    public class MyMergeTests
    {
        /// <summary>
        /// Builds a reply of cards whose AppName and AppId are both the given name.
        /// </summary>
        static RepeatedField<AppCard> Reply(params string[] names)
        {
            var cards = new RepeatedField<AppCard>();
            foreach (var name in names) cards.Add(new AppCard { AppName = name, AppId = name });
            return cards;
        }

        [Fact]
        public void RepliesMergeByNameAndAnEmptyOneKeepsTheList()
        {
            ResMgr.Init();
            FUIMgr.LoadPack<Common_AppCard>();
            var view = FUIMgr.OpenPanel<MyPage_Main>((int)QPanelLayerType.Panel).m_Component;
            var list = view.GetChild("GameList").asList;
            // Replies [A,B], [B,C] and [] merge to A, B, C. B is not added twice, and the empty
            // reply leaves the three rows and the NoGame controller at 0.
            foreach (var reply in new[] { Reply("A", "B"), Reply("B", "C"), Reply() })
                QMsgCenter.Instance.SendMsg(QMsg.Allocate<DataMsg>(MyViewID.RefreshMyGames).Init(x => x.SetData(reply)));
            Assert.Equal(3, list.numChildren);
            Assert.Equal("C", list.GetChildAt(2).asCom.GetChild("text_AppName").text);
            Assert.Equal(0, view.GetController("NoGame").selectedIndex);
            FUIMgr.DestroyPanle<MyPage_Main>();
        }

        [Fact]
        public void ASignedInUserGetsTheirOwnGames()
        {
            // A registered Login proxy whose data holds errcode "0" and userId 13900003333 makes
            // that number the signed-in user that MyGames asks for.
            var login = new TalriRel.Proxy.Account.Login { Data = new MirageLoginResponse { errcode = "0", accountInfo = new AccountInfo { userId = "13900003333" } } };
            QSingleton<ModelProxyManager>.Instance.RegisterProxy(login);
            bool added = false;
            // Adds a game for that user first, pumping the engine until the callback sets added.
            TalriRel.Protocol.MirageProtoRequest.RequestAddMyGames("13900003333", "25", 1, x => added = true);
            Engine.Pump(() => added);
            var games = new MyGames();
            games.OnRegister();
            RepeatedField<AppCard> apps = null;
            int replies = 0;
            // Both requests go out before either is answered. After pumping until both callbacks
            // ran, apps holds the last reply, which must be the single added game.
            games.RequestMyGames(x => { apps = x; replies++; });
            games.RequestMyGames(x => { apps = x; replies++; });
            Engine.Pump(() => replies == 2);
            // Removes the Login proxy before asserting, so later engine tests do not see a
            // signed-in user.
            QSingleton<ModelProxyManager>.Instance.RemoveProxy(TalriRel.Proxy.Account.Login.Name);
            Assert.Equal("Prism Tiles", Assert.Single(apps).AppName);
        }
    }
}
