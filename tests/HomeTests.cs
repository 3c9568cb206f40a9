/*
 * Tests the home page through the player: start-up, the update offer, banners and their dots,
 * recommended cards, tab switching and the TestRe scene. Most tests dump with show and split the
 * output on "> show", so index 0 is the text before the first dump.
 */
using Xunit;

namespace Tests
{
    public class HomeTests
    {
        const string Content = "Main_Home/CommonContent/";
        const string First = Content + "Top_info/list_contents/0/";


        [Fact]
        public void StartShowsTheShellTheHomePageAndTheFpsLabel()
        {
            // With versionName set to 1.0.0 the update popup does not appear.
            using (var run = new Run(Run.DataFile(d => d["version"]["versionName"] = "1.0.0")))
            {
                var output = run.Player("AppMainScene", "wait 2", "show");
                Assert.Contains("MirageApp init", output);
                Assert.Contains("Main_Home/Bottom_home GComponent tab=0", output);
                Assert.Contains(Content + "Top_info/list_contents GList items=5", output);
                // The fps label must show a millisecond figure and a whole fps count.
                Assert.Matches("label: [0-9.]+ ms \\([0-9]+ fps\\)", output);
                Assert.DoesNotContain("ItemPopUpdate", output);
            }
        }

        [Fact]
        public void ANewerReleaseOffersTheUpdateWhichOpensThePackage()
        {
            using (var run = new Run())
            {
                var output = run.Player("AppMainScene", "wait 2", "show", "tap ItemPopUpdate/btn_Update", "wait 0.1", "show");
                Assert.Contains("ItemPopUpdate/text_version GTextField text=\"1.0.1\"", output);
                Assert.Contains("text_versiondescribe GTextField text=\"1. Faster store pages.", output);
                // The update tap opens a package URL built from the server's base URL and version
                // 1.0.1.
                Assert.Contains("OpenURL: " + run.Server.BaseUrl + "apk/app.launcher.example-1.0.1.apk", output);
                // The popup appears in only one of the two dumps, and after the home panel.
                Assert.Equal(1, Run.Count(output, "ItemPopUpdate GComponent"));
                Assert.True(output.IndexOf("ItemPopUpdate GComponent") > output.IndexOf("Main_Home GComponent"));
            }
        }

        [Fact]
        public void BannersShowOneDotEachAndMoveOnScroll()
        {
            using (var run = new Run())
            {
                var output = run.Player("AppMainScene", "wait 2", "show", "scroll " + First + "list_Banner down", "show");
                var after = output.Substring(output.IndexOf("> scroll"));
                Assert.Contains(First + "list_Banner GList items=3", output);
                Assert.Contains(First + "list_index GList items=3", output);
                // One dot per banner; c1=1 marks the current one, which moves from dot 0 to dot 1
                // on scroll.
                Assert.Contains(First + "list_index/0 GComponent c1=1", output);
                Assert.Contains(First + "list_index/1 GComponent c1=0", output);
                Assert.Contains(First + "list_index/0 GComponent c1=0", after);
                Assert.Contains(First + "list_index/1 GComponent c1=1", after);
            }
        }

        [Fact]
        public void NoBannersLeaveTheHomePageUp()
        {
            // An empty banner list must not cause an error; the banner list shows 0 items while
            // the five home rows still build.
            using (var run = new Run(Run.DataFile(d => d["banners"] = new System.Text.Json.Nodes.JsonArray())))
            {
                var output = run.Player("AppMainScene", "wait 2", "show");
                Assert.DoesNotContain("Error", output);
                Assert.Contains(First + "list_Banner GList items=0", output);
                Assert.Contains(Content + "Top_info/list_contents GList items=5", output);
            }
        }

        [Fact]
        public void RecommendedCardsOpenTheGetDialogWhichCloses()
        {
            using (var run = new Run())
            {
                var card = Content + "Top_info/list_contents/1/";
                // Dumps: home, the Get dialog, after Cancel, and after reopening and confirming
                // with btn_Down.
                var output = run.Player("AppMainScene", "wait 2", "tap ItemPopUpdate/btn_Cancel", "show",
                    "tap " + card + "GetBtn", "show", "tap AppGet/btn_Cancel", "show", "tap " + card + "GetBtn", "tap AppGet/btn_Down", "show");
                Assert.Contains(First + "Recomend_tile GTextField text=\"Editors' Picks\"", output);
                Assert.Contains(card + "AppName GTextField text=\"Moss Lantern\"", output);
                Assert.Contains(card + "Devoloper GTextField text=\"Example Studio B\"", output);
                Assert.Contains(card + "Fore_Icon GLoader texture=", output);
                Assert.Contains("AppGet/text_AppName GTextField text=\"\"Moss Lantern\"\"", output);
                // The dialog closes both on Cancel and on btn_Down.
                Assert.DoesNotContain("AppGet", Run.Shows(output)[2]);
                Assert.DoesNotContain("AppGet", Run.Shows(output)[3]);
            }
        }

        [Fact]
        public void TabsSwitchPagesAndHomeShowsOnceAgain()
        {
            using (var run = new Run())
            {
                var output = run.Player("AppMainScene", "wait 2", "tap ItemPopUpdate/btn_Cancel",
                    "tap Main_Home/Bottom_home/discovery", "wait 1", "show", "tap Main_Home/Bottom_home/my", "wait 1", "show",
                    "tap Main_Home/Bottom_home/home", "wait 1", "show", "tap " + Content + "Top_info/list_contents/1/GetBtn");
                var parts = output.Split("> show");
                Assert.Contains("tab=1", parts[1]);
                Assert.Contains(Content + "Main/list_Tag", parts[1]);
                Assert.DoesNotContain("Top_info", parts[1]);
                Assert.Contains("tab=2", parts[2]);
                Assert.Contains(Content + "Main/GameList", parts[2]);
                Assert.DoesNotContain("list_Tag", parts[2]);
                Assert.Contains("tab=0", parts[3]);
                // After returning home, Top_info appears once, so the page is not built twice.
                Assert.Equal(1, Run.Count(parts[3], Content + "Top_info GComponent"));
                Assert.DoesNotContain(Content + "Main", parts[3]);
                // One click log for one tap means the button's handler is not added again when
                // home reopens.
                Assert.Equal(1, Run.Count(parts[3], "GetBtn is OnClick"));
            }
        }

        [Fact]
        public void BackFromDetailsLeavesOneTabMachine()
        {
            using (var run = new Run())
            {
                var output = run.Player("AppMainScene", "wait 2", "tap ItemPopUpdate/btn_Cancel", "tap " + First + "list_Banner/0/Icon_Hover", "wait 1",
                    "tap AppDetail/Detail_VideoPic/Back", "wait 1", "tap Main_Home/Bottom_home/discovery", "wait 1", "tap Main_Home/Bottom_home/home", "wait 1", "show");
                Assert.DoesNotContain("Error", output);
                // After going back from details and round-tripping the tabs, only one Top_info is
                // shown.
                Assert.Equal(1, Run.Count(Run.Shows(output)[0], Content + "Top_info GComponent"));
            }
        }

        [Fact]
        public void TestReOpensAndHidesTheHomePanels()
        {
            using (var run = new Run())
            {
                // Space shows Main_Home, S shows Top_info, and A hides Main_Home while Top_info
                // stays.
                var parts = run.Player("TestRe", "key Space", "show", "key S", "show", "key A", "show").Split("> show");
                Assert.Contains("Main_Home GComponent", parts[1]);
                Assert.Contains("Top_info GComponent", parts[2]);
                Assert.DoesNotContain("Main_Home", parts[3]);
                Assert.Contains("Top_info GComponent", parts[3]);
            }
        }
    }
}
