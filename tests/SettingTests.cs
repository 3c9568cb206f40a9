/*
 * Runs the player into the My tab's settings page and checks its rows, the version row's popup in
 * both its states, the help list with its paging and answers, the forum link and the way back
 * home. EqualVersion gives a data file whose release version matches the app's. That changes which
 * popup the version row opens and, by the tests' use, whether start-up shows one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class SettingTests
    {
        // With the help screen open above it, the settings page is "Main" and the help screen "1".
        const string Rows = "Main/list_Setting/";
        const string Faq = "1/list_Qusetion";

        // Starts, closes the start's update popup when there is one, opens My and the settings; output from there on.
        static string Settings(Run run, bool startPopup, params string[] commands)
        {
            var all = new List<string> { "wait 2" };
            if (startPopup) all.Add("tap ItemPopUpdate/btn_Cancel");
            all.AddRange(new[] { "wait 0.5", "tap Main_Home/Bottom_home/my", "wait 1", "tap Main_Home/CommonContent/Main/BtnSetting", "wait 1" });
            all.AddRange(commands);
            var output = run.Player("AppMainScene", all.ToArray());
            // Matching "rror: " catches both "Error: " and "error: " text.
            Assert.DoesNotContain("rror: ", output);
            return output.Substring(output.IndexOf("> tap Main_Home/CommonContent/Main/BtnSetting"));
        }


        static string EqualVersion()
        {
            // Sets the release name to 1.0.0, the version row three shows, so the version row
            // reports the app as up to date.
            return Run.DataFile(d => d["version"]["versionName"] = "1.0.0");
        }

        [Fact]
        public void SettingsListsFiveRowsWithTheVersionOnRowThree()
        {
            using (var run = new Run())
            {
                var output = Settings(run, true, "show");
                Assert.Contains("Main/list_Setting GList items=5", output);
                // Row 3's flag shows the app's version, v1.0.0. In this run nobody signs in, and
                // the sign-out button is disabled with alpha 0.
                Assert.Contains(Rows + "3/text_flag GTextField text=\"v1.0.0\"", output);
                Assert.Contains("Main/btn_signout GButton disabled alpha=0", output);
            }
        }

        [Fact]
        public void VersionRowOffersTheReleaseWhoseButtonsOpenThePackageOrCancel()
        {
            using (var run = new Run())
            {
                // The default data offers 1.0.1, so row 3 opens the popup with IsUpdate=0. Update
                // opens the package URL on the server and closes the popup; Cancel closes it too.
                var output = Settings(run, true, "tap " + Rows + "3", "show", "tap ItemPopUpdate/btn_Update", "show",
                    "tap " + Rows + "3", "tap ItemPopUpdate/btn_Cancel", "show");
                var shows = Run.Shows(output);
                Assert.Contains("ItemPopUpdate GComponent IsUpdate=0", shows[0]);
                Assert.Contains("ItemPopUpdate/text_version GTextField text=\"1.0.1\"", shows[0]);
                Assert.Contains("text_versiondescribe GTextField text=\"1. Faster store pages.", shows[0]);
                Assert.Contains("OpenURL: " + run.Server.BaseUrl + "apk/app.launcher.example-1.0.1.apk", output);
                Assert.DoesNotContain("ItemPopUpdate", shows[1]);
                Assert.DoesNotContain("ItemPopUpdate", shows[2]);
            }
        }

        [Fact]
        public void UpToDatePopupClosesItselfAfterThreeSecondsAndOpensAgain()
        {
            using (var run = new Run(EqualVersion()))
            {
                // The up-to-date popup has no cancel button. It is still up at 2.5 s and gone by
                // 3.2 s, past its three seconds, and a new tap on row 3 opens it again.
                var output = Settings(run, false, "tap " + Rows + "3", "wait 2.5", "show", "wait 0.7", "show", "tap " + Rows + "3", "show");
                var shows = Run.Shows(output);
                Assert.Contains("ItemPopUpdate GComponent IsUpdate=1", shows[0]);
                Assert.DoesNotContain("ItemPopUpdate/btn_Cancel", shows[0]);
                Assert.DoesNotContain("ItemPopUpdate", shows[1]);
                Assert.Contains("ItemPopUpdate GComponent IsUpdate=1", shows[2]);
            }
        }

        [Fact]
        public void HelpListsFiveQuestionsPullsFiveMoreExpandsAnAnswerAndCloses()
        {
            using (var run = new Run())
            {
                // Row 1 opens help with five questions, and scrolling down pulls five more.
                // Tapping item 7 selects it and shows its answer. Back closes help, and reopening
                // it lists five questions again.
                var output = Settings(run, true, "tap " + Rows + "1", "wait 1", "show", "scroll " + Faq + " down", "tap " + Faq + "/7", "show",
                    "tap 1/btn_back", "show", "tap " + Rows + "1", "wait 0.5", "show");
                var shows = Run.Shows(output);
                Assert.Contains(Faq + " GList items=5", shows[0]);
                Assert.Contains(Faq + "/0/title_Q GTextField text=\"How do I install an app?\"", shows[0]);
                Assert.DoesNotContain("title_A", shows[0]);
                Assert.Contains(Faq + " GList items=10", shows[1]);
                Assert.Contains(Faq + "/7 GButton button=1", shows[1]);
                Assert.Contains(Faq + "/7/title_A GTextField text=\"Yes, an e-mail address works like a mobile number.\"", shows[1]);
                Assert.DoesNotContain("list_Qusetion", shows[2]);
                Assert.Contains("Main/list_Setting GList items=5", shows[2]);
                Assert.Contains(Faq + " GList items=5", shows[3]);
                Assert.Contains(Faq + "/1/title_Q GTextField text=\"Where are my downloaded games?\"", shows[3]);
            }
        }

        [Fact]
        public void ForumRowOpensTheForum()
        {
            using (var run = new Run())
            {
                // The player prints the link row 2 opens as an OpenURL line.
                Assert.Contains("OpenURL: https://forum.example/thread-1000-1-1.html", Settings(run, true, "tap " + Rows + "2"));
            }
        }

        [Fact]
        public void BackShowsTheHomeScreenAsOnStart()
        {
            using (var run = new Run(EqualVersion()))
            {
                // Starts without the Settings helper so the first show is the home screen at
                // start; EqualVersion data brings no update popup to cancel.
                var output = run.Player("AppMainScene", "wait 2", "show", "tap Main_Home/Bottom_home/my", "wait 1",
                    "tap Main_Home/CommonContent/Main/BtnSetting", "wait 1", "tap Main/btn_back", "wait 2", "show");
                // Each show is cut before its first "label:", and every later line not starting
                // with Main_Home is dropped: "Main_Home/A\nMain/x\nMain_Home/B" becomes
                // "Main_Home/A\nMain_Home/B". The home screen after back must then equal the one
                // at start.
                var shows = Run.Shows(output).Select(s => Regex.Replace(s.Substring(0, s.IndexOf("label:")), "\n(?!Main_Home)[^\n]*", "")).ToArray();
                Assert.Contains("Main_Home/Bottom_home GComponent tab=0", shows[0]);
                Assert.Equal(shows[0], shows[1]);
            }
        }
    }
}
