/*
 * Starts AppMainScene in a Run, gets past the update popup, then runs the given open, tap, type
 * and show commands and checks the widget dump each show prints. Shows fails on any "Error" in the
 * output and cuts it into one piece per show.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class BasicsTests
    {
        // From the app's start, past the update popup, then the commands; the output after each "show".
        static string[] Shows(params string[] commands)
        {
            using (var run = new Run())
            {
                // Waits 2 seconds for the popup, cancels it and waits half a second more before
                // the test's own commands.
                var output = run.Player("AppMainScene", new[] { "wait 2", "tap ItemPopUpdate/btn_Cancel", "wait 0.5" }.Concat(commands).ToArray());
                Assert.DoesNotContain("Error", output);
                // Skip(1) drops everything before the first show, and each piece ends at the next
                // echoed command, so "> show\nA\nB\n> tap X" gives "A\nB".
                return Regex.Split(output, "> show\n").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
            }
        }

        [Fact]
        public void MainBackButtonShowsOnASectionAndReturnsToTheMenu()
        {
            var shows = Shows("open Basics_Main", "show", "tap Main/btn_Text", "show", "tap Main/btn_Back", "show");
            // Controller c1 is 0 on the menu and 1 inside a section, where btn_Back appears.
            Assert.Contains("Main GComponent c1=0\n", shows[0]);
            Assert.DoesNotContain("btn_Back", shows[0]);
            Assert.Contains("Main GComponent c1=1\n", shows[1]);
            Assert.Contains("Main/btn_Back GButton\n", shows[1]);
            Assert.Contains("Main GComponent c1=0\n", shows[2]);
            Assert.DoesNotContain("btn_Back", shows[2]);
        }

        [Fact]
        public void DemoTextLinkReplacesTextAndButtonCopiesInput()
        {
            var shows = Shows("open Basics_Demo_Text", "tap Demo_Text/n12", "type Demo_Text/n22 hello", "tap Demo_Text/n25", "show",
                "type Demo_Text/n22", "tap Demo_Text/n25", "show");
            // Tapping the link n12 replaces its text; n25 copies n22's text into n24, and with n22
            // emptied n24 shows no text.
            Assert.Contains("Demo_Text/n12 GRichTextField text=\"[img]ui://Basics/pet[/img][color=#FF0000]You click the link[/color]：link data\"\n", shows[0]);
            Assert.Contains("Demo_Text/n24 GTextField text=\"hello\"\n", shows[0]);
            Assert.Contains("Demo_Text/n24 GTextField\n", shows[1]);
        }

        [Fact]
        public void WindowListsSixItemsEachTimeItIsShown()
        {
            foreach (var show in Shows("open Window1 Basics_Main", "show", "open Window1 Basics_Main", "show"))
            {
                // Exactly one list n6 after opening the window twice, still holding six buttons
                // titled 0 to 5.
                Assert.Single(Regex.Matches(show, @"^\w+/n6 GList", RegexOptions.Multiline));
                Assert.Contains("WindowA/n6 GList items=6\n", show);
                for (int i = 0; i < 6; i++) Assert.Contains($"WindowA/n6/{i} GButton title=\"{i}\" icon=\"ui://bsc7x2kam0005\"", show);
            }
        }
    }
}
