/*
 * Drives a Session with typed commands and checks the text it prints: the title logo's fade-in and
 * the click into level 1, that levels 0 through 8 load and run, and that bad commands are reported
 * without stopping play.
 */
using Xunit;

public class PlayerTests
{
    [Fact]
    public void TitleLogoRisesToHalfAndAClickOpensTheMenu()
    {
        Session session = new Session();
        Assert.Contains("GUITexture scavengers alpha 0.51 ", session.Run("frames 60", "show"));
        // The same check after another 60 frames shows the alpha stays at 0.51 rather than rising
        // further.
        Assert.Contains("GUITexture scavengers alpha 0.51 ", session.Run("frames 60", "show"));
        Assert.StartsWith("level 1,", session.Run("click 10 10", "frames", "show"));
    }

    [Fact]
    public void EveryLevelRunsWithoutAnException()
    {
        Session session = new Session();
        for (int level = 0; level <= 8; level++)
        {
            string shown = session.Run("load " + level, "frames 10", "show");
            Assert.StartsWith($"level {level}, time 0.17 s", shown);
            Assert.DoesNotContain("Exception", shown);
        }
    }

    [Fact]
    public void BadCommandsSaySoAndThePlayerGoesOn()
    {
        Session session = new Session(1);
        string[] bad = { "jump", "frames x", "load 9", "load", "key Escape", "click 10", "axis Mouse X", "set Nobody 1 2 3", "set Hero 1 2" };
        // The pattern accepts exactly one non-empty line ending in a newline, so each bad command
        // must print a single message.
        foreach (string line in bad) Assert.Matches("^[^\n]+\n$", session.Run(line));
        Assert.StartsWith("level 1, time 0.02 s", session.Run("frames", "show"));
    }
}
