/*
 * Tests the discovery tab through the player: category tags, the category banner, app cards,
 * paging on pull-up, pull-to-refresh and the card dialogs. Discovery starts the app, cancels the
 * update popup, opens the tab and trims the output to begin at that tap. After slices from the
 * last echo of a command, and Cards counts cards in a dump by their name fields.
 * DiscoveryRuleTests checks the caption rule in-process against the shared installed-apps list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QFramework;
using TalriRel.Proxy.My;
using Xunit;

namespace Tests
{
    public class DiscoveryTests
    {
        const string Main = "Main_Home/CommonContent/Main/";
        const string List = Main + "list_AppItem";

        static string Discovery(Run run, params string[] commands)
        {
            var all = new List<string> { "wait 2", "tap ItemPopUpdate/btn_Cancel", "wait 0.5", "tap Main_Home/Bottom_home/discovery", "wait 1" };
            all.AddRange(commands);
            var output = run.Player("AppMainScene", all.ToArray());
            // Only "Error: " with its colon fails here, a narrower check than the one in
            // DetailsTests.
            Assert.DoesNotContain("Error: ", output);
            // Output before the discovery tap is cut off, so home page lines cannot satisfy later
            // asserts.
            return output.Substring(output.IndexOf("> tap Main_Home/Bottom_home/discovery"));
        }

        static string After(string output, string command)
        {
            // Uses the last echo, so a repeated command selects its final run; a command never
            // echoed makes Substring throw.
            return output.Substring(output.LastIndexOf("> " + command));
        }

        static int Cards(string show)
        {
            // One app-name field per card; the banner at list item 0 has none, so cards sit at
            // indexes 1 and up.
            return Regex.Matches(show, "/text_AppName GTextField").Count;
        }

        [Fact]
        public void CategoriesShowTheFirstSelectedWithItsBannerAndCards()
        {
            using (var run = new Run())
            {
                // Marks Moss Lantern's package as installed, so its card reads PLAY; the tab is
                // left and reopened before the dump.
                run.Env["MIRAGE_INSTALLED_APPS"] = "com.example.mosslantern";
                var output = Discovery(run, "tap Main_Home/Bottom_home/my", "wait 1", "tap Main_Home/Bottom_home/discovery", "wait 1", "show");
                output = After(output, "show");
                Assert.Contains(Main + "list_Tag GList items=2", output);
                Assert.Contains(Main + "list_Tag/0 GButton title=\"Adventure\" button=1", output);
                Assert.Contains(Main + "list_Tag/1 GButton title=\"Puzzle\" button=0", output);
                Assert.Contains(List + "/0/n0 GLoader texture=4x4", output);
                Assert.Equal(5, Cards(output));
                // Card 1 is installed (PLAY), card 2 shows the price 12 and card 3 reads GET.
                foreach (var part in new[] { "1/text_AppName GTextField text=\"Moss Lantern\"", "1/text_developer GTextField text=\"Example Studio B\"", "1/text_Size GTextField text=\"21MB\"",
                    "1/BtnPlay/n1 GTextField text=\"PLAY\"", "1/icon/icon GLoader texture=4x4", "2/text_Size GTextField text=\"1.5GB\"", "2/BtnPlay/n1 GTextField text=\"12\"", "3/BtnPlay/n1 GTextField text=\"GET\"" })
                    Assert.Contains(List + "/" + part, output);
            }
        }

        [Fact]
        public void TappingATagSelectsItAndShowsItsBannerAndApps()
        {
            // Empties the first category's banner background, so before the tag tap the banner
            // loader has no texture.
            using (var run = new Run(Run.DataFile(d => d["categorys"][0]["banners"][0]["backgroundUrl"] = "")))
            {
                var output = Discovery(run, "show", "tap " + Main + "list_Tag/1", "wait 0.5", "show", "tap " + List + "/0/n0", "wait 1");
                // The line ends right after GLoader, meaning no texture was set before switching
                // tags.
                Assert.Contains(List + "/0/n0 GLoader\n", output.Substring(0, output.IndexOf("> tap " + Main)));
                var show = After(output, "show");
                // Cut at the next tap, so the card tap that follows cannot add lines to this dump.
                show = show.Substring(0, show.IndexOf("> tap"));
                Assert.Contains(Main + "list_Tag/0 GButton title=\"Adventure\" button=0", show);
                Assert.Contains(Main + "list_Tag/1 GButton title=\"Puzzle\" button=1", show);
                Assert.Contains(List + "/0/n0 GLoader texture=4x4", show);
                Assert.Equal(5, Cards(show));
                Assert.Contains(List + "/1/text_AppName GTextField text=\"Knot Theory Blocks\"", show);
                Assert.DoesNotContain("Moss Lantern", show);
                // Tapping the first Puzzle card sends appId 24.
                Assert.Contains("\"AppId\":\"24\"", After(output, "tap " + List));
            }
        }

        [Fact]
        public void PullingUpAppendsTheNextPageAndAtTheEndAddsNothing()
        {
            using (var run = new Run())
            {
                // On a second visit, where the panel sets itself up again.
                var output = Discovery(run, "tap Main_Home/Bottom_home/home", "wait 1", "tap Main_Home/Bottom_home/discovery", "wait 1",
                    "scroll " + List + " down", "wait 0.3", "show", "tap " + Main + "list_Tag/1", "wait 0.5", "scroll " + List + " down", "wait 0.3", "show");
                // One pull-up on the first category gives 10 cards, at indexes 1 to 10.
                var more = output.Substring(0, output.IndexOf("> tap " + Main));
                Assert.Contains("是否刷新True", more);
                Assert.Equal(10, Cards(more));
                Assert.Contains(List + "/10/text_AppName GTextField text=\"Ember Clocktower\"", more);
                // On Puzzle the pull-up still logs the refresh line, but the card count stays at 5
                // and no further app appears.
                var end = After(output, "tap " + Main);
                Assert.Contains("是否刷新True", end);
                Assert.Equal(5, Cards(After(end, "show")));
                Assert.DoesNotContain("Tiny Orbit Farm", end);
                // No footer item stays in the list after either pull-up.
                foreach (var part in new[] { more, end }) Assert.DoesNotContain(List + "/footer", After(part, "show"));
            }
        }

        [Fact]
        public void SwitchingTagPastThirtyCardsShowsTheNewTag()
        {
            // Enough Adventure apps for eight pages.
            using (var run = new Run(Run.DataFile(d => { var apps = d["apps"].AsArray(); for (int i = 0; i < 40; i++) { var app = apps[0].DeepClone(); app["appId"] = "x" + i; apps.Add(app); } })))
            {
                var commands = new List<string>();
                for (int i = 0; i < 12; i++) commands.AddRange(new[] { "scroll " + List + " down", "wait 0.3" });
                var output = Discovery(run, commands.Concat(new[] { "show", "tap " + Main + "list_Tag/1", "wait 0.5", "tap " + Main + "list_Tag/0", "wait 0.5", "show" }).ToArray());
                // Twelve pull-ups allow a range, since not every page need arrive within the
                // waits; switching tags away and back then resets the list to 5 cards.
                Assert.InRange(Cards(Run.Shows(output)[0]), 31, 45);
                Assert.Equal(5, Cards(Run.Shows(output)[1]));
            }
        }

        [Fact]
        public void PullingDownRefreshesKeepsTheTagAndHoldsTheHeaderASecond()
        {
            using (var run = new Run())
            {
                // Starts at the pull-down; both the category and page events must fire again.
                var output = After(Discovery(run, "tap " + Main + "list_Tag/1", "wait 0.5", "scroll " + List + " up", "show", "wait 0.8", "show", "wait 0.5", "show"), "scroll");
                Assert.Contains("OnAppCategorysEvent", output);
                Assert.Contains("OnPageAppInfoEvent", output);
                // The split puts the text before the first dump at index 0, so shows[1] to
                // shows[3] are the three dumps.
                var shows = output.Split("> show");
                Assert.Contains(List + "/header GComponent c1=2", shows[1]);
                Assert.Contains(List + "/header GComponent c1=2", shows[2]);
                // The header still shows at 0.8 seconds and is gone 0.5 seconds later, while the
                // Puzzle tag and its cards stay.
                Assert.DoesNotContain(List + "/header", shows[3]);
                Assert.Contains(Main + "list_Tag/1 GButton title=\"Puzzle\" button=1", shows[3]);
                Assert.Contains(List + "/1/text_AppName GTextField text=\"Knot Theory Blocks\"", shows[3]);
                Assert.Equal(5, Cards(shows[3]));
            }
        }

        [Fact]
        public void CardButtonsOpenTheGetAndUninstallDialogs()
        {
            using (var run = new Run())
            {
                var output = Discovery(run, "tap " + List + "/2/BtnPlay", "wait 0.2", "show", "tap AppGet/btn_Cancel", "tap " + List + "/3/btn_uninstall", "wait 0.2", "show",
                    "tap AppUninstall/btn_Cancel", "wait 0.2", "show", "tap " + List + "/3/btn_uninstall", "tap AppUninstall/btn_Down", "wait 0.2", "show");
                // Each piece runs from one show to the next, so it holds a dump plus the commands
                // after it.
                var shows = output.Split("> show");
                Assert.Contains("AppGet/text_AppName GTextField text=\"\"Copper Kite Rally\"\"", shows[1]);
                Assert.Contains("AppUninstall/text_AppName GTextField text=\"Glass Meadow\"", shows[2]);
                // A leading newline matches dump lines only, since echoed commands begin with ">
                // ".
                Assert.DoesNotContain("\nAppGet", shows[2]);
                Assert.DoesNotContain("\nAppUninstall", shows[3]);
                // The log naming the Glass Meadow package comes from confirming with btn_Down.
                Assert.Contains("卸载UIcom.example.glassmeadow", shows[3]);
                Assert.DoesNotContain("\nAppUninstall", shows[4]);
            }
        }

        [Fact]
        public void KeyKOpensTheUninstallDialog()
        {
            using (var run = new Run())
            {
                Assert.Contains("\nAppUninstall/btn_Down GButton", After(Discovery(run, "key K", "wait 0.2", "show"), "show"));
            }
        }
    }

    [Collection("engine")]
    public class DiscoveryRuleTests
    {
        [Fact]
        public void CaptionIsPlayWhenInstalledElseGetForFreeElseThePrice()
        {
            var installed = QSingleton<LocalAppsAdaptor>.Instance.LocalAppsPkg;
            installed.Add("com.example.a");
            // Installed gives PLAY even with a price; a free app gives GET; anything else gives
            // the price's own ToString, which the assert also uses.
            Assert.Equal("PLAY", TalriRel.Uitl.Uitl.BtnGetCaption("com.example.a", 6.99));
            Assert.Equal("GET", TalriRel.Uitl.Uitl.BtnGetCaption("com.example.b", 0));
            Assert.Equal(6.99.ToString(), TalriRel.Uitl.Uitl.BtnGetCaption("com.example.b", 6.99));
            installed.Remove("com.example.a");
        }
    }
}
