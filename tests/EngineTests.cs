/*
 * Runs the TestDaDa and TestMachine scenes in the player and checks their logged output.
 * TestMachine is checked before key A, across the A-to-S span and after key S.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        [Fact]
        public void TestDaDaLogsTheGeneratedEntries()
        {
            using (var run = new Run())
            {
                var lines = run.Player("TestDaDa", "wait 0.1").Split('\n').Where(l => l.StartsWith("BannerInfo")).ToList();
                // Six BannerInfo lines are expected; the third is checked in two log formats.
                Assert.Equal(6, lines.Count);
                Assert.Contains("fore: fore2,back back2", lines[2]);
                Assert.Contains("fore:fore2,back：back2，appName :2,devoloper :devo2", lines[2]);
            }
        }

        [Fact]
        public void TestMachineMovesOnKeyAAndStopsOnKeyS()
        {
            using (var run = new Run())
            {
                var output = run.Player("TestMachine", "wait 0.2", "key A", "wait 0.1", "key S", "wait 0.2");
                var beforeA = output.Substring(0, output.IndexOf("> key A"));
                // Starts at the wait that follows key S, so lines logged before that wait are not
                // counted.
                var afterS = output.Substring(output.IndexOf("> wait 0.2", output.IndexOf("> key S")));
                Assert.DoesNotContain("Fsm2", beforeA);
                // The wait echo is removed so the AAANNN line and three Fsm2 lines read as one
                // run.
                Assert.Contains("AAANNN\nFsm2\nFsm2\nFsm2", output.Replace("> wait 0.1\n", ""));
                Assert.DoesNotContain("Fsm2", afterS);
            }
        }
    }
}
