/*
 * Drives the menu level, chapter 1, with clicks at fixed pixel positions and frame steps, and
 * reads from the show listing which panel textures, markers and camera effects are present. Each
 * panel is opened, stepped through and closed, after which the listing must hold no GUITexture and
 * no GrayscaleEffect. Chapter entries, the quit click, the animated background and the settings
 * that last over a reload are checked through the same listing and positions.
 */
using System.IO;
using Xunit;

// The menu at 1024 x 768: its entries at x 950, the chapter list at x 100, the panels' buttons
// on the middle of the screen.
public class MenuTests
{
    /// <summary>
    /// Entry buttons at the right edge for the guide, window and people panels.
    /// </summary>
    const string Guide = "click 950 100", Window = "click 950 140", People = "click 950 190";
    /// <summary>
    /// Panel buttons on one row, left to right previous, next and close.
    /// </summary>
    const string Close = "click 650 260", Next = "click 500 260", Previous = "click 350 260";

    [Fact]
    public void GuideWalksItsThreePagesOnGrey()
    {
        Session menu = new Session(1);
        string shown = menu.Run(Guide, "frames", "show");
        // An open panel turns on the grayscale effect on the main camera.
        Assert.Contains("GrayscaleEffect Main Camera", shown);
        Assert.Contains("GUITexture guider01 alpha 0.5", shown);
        Assert.Contains("GUITexture panelNext alpha 0.5", shown);
        Assert.Contains("GUITexture panelClose alpha 0.5", shown);
        // The first page has no previous button, and the third below has no next.
        Assert.DoesNotContain("panelPre", shown);
        shown = menu.Run(Next, "frames", "show");
        Assert.Contains("guider02", shown);
        Assert.DoesNotContain("guider01", shown);
        Assert.Contains("panelPre", shown);
        shown = menu.Run(Next, "frames", "show");
        Assert.Contains("guider03", shown);
        Assert.DoesNotContain("panelNext", shown);
        shown = menu.Run(Previous, "frames", "show");
        Assert.Contains("guider02", shown);
        Assert.Contains("panelNext", shown);
        shown = menu.Run(Close, "frames", "show");
        Assert.DoesNotContain("GUITexture", shown);
        Assert.DoesNotContain("GrayscaleEffect", shown);
    }

    [Fact]
    public void WindowSettingsChangeTheScreenAndMoveTheMarkers()
    {
        Session menu = new Session(1);
        string shown = menu.Run(Window, "frames", "show");
        Assert.Contains("GUITexture screenControl alpha 0.5", shown);
        Assert.Contains("GUITexture screenControl2 alpha 0.5", shown);
        // The starting insets match those the table expects for window mode, quality 3 and 1024 x
        // 768: choose1 at 14, choose2 at 10, choose3 at -116.
        Assert.Contains("GUITexture choose1 alpha 0.5 inset (14,", shown);
        Assert.Contains("GUITexture choose2 alpha 0.5 inset (10,", shown);
        Assert.Contains("GUITexture choose3 alpha 0.5 inset (-116,", shown);
        (string click, string screen, string marker)[] choices =
        {
            ("click 570 310", "screen 1024 x 768 full screen, quality 3", "choose3 alpha 0.5 inset (21,"),
            ("click 450 310", "screen 1024 x 768 window, quality 3", "choose3 alpha 0.5 inset (-116,"),
            ("click 450 454", "screen 1024 x 768 window, quality 0", "choose1 alpha 0.5 inset (-116,"),
            ("click 700 454", "screen 1024 x 768 window, quality 5", "choose1 alpha 0.5 inset (142,"),
            ("click 570 454", "screen 1024 x 768 window, quality 3", "choose1 alpha 0.5 inset (14,"),
            ("click 450 384", "screen 800 x 600 window, quality 3", "choose2 alpha 0.5 inset (-102,"),
            ("click 464 300", "screen 1024 x 768 window, quality 3", "choose2 alpha 0.5 inset (10,"),
            ("click 700 384", "screen 1280 x 800 window, quality 3", "choose2 alpha 0.5 inset (121,"),
        };
        // The click at 464 300 comes while the screen is 800 x 600, so it is given in that
        // screen's pixels.
        foreach ((string click, string screen, string marker) in choices)
        {
            shown = menu.Run(click, "frames", "show");
            Assert.Contains(screen, shown);
            Assert.Contains(marker, shown);
        }
        // The window panel is closed with a click at 800 275, not at the shared Close position.
        shown = menu.Run("click 800 275", "frames", "show");
        Assert.DoesNotContain("GUITexture", shown);
        Assert.DoesNotContain("GrayscaleEffect", shown);
    }

    [Fact]
    public void PeopleOpensAndCloses()
    {
        Session menu = new Session(1);
        string shown = menu.Run(People, "frames", "show");
        Assert.Contains("GUITexture people alpha 0.5", shown);
        Assert.Contains("GUITexture panelClose alpha 0.5", shown);
        Assert.Contains("GrayscaleEffect Main Camera", shown);
        shown = menu.Run(Close, "frames", "show");
        Assert.DoesNotContain("GUITexture", shown);
        Assert.DoesNotContain("GrayscaleEffect", shown);
    }

    [Fact]
    public void OpeningAPanelClosesTheOpenOne()
    {
        Session menu = new Session(1);
        menu.Run(Guide, "frames");
        string shown = menu.Run(Window, "frames", "show");
        Assert.DoesNotContain("guider01", shown);
        Assert.DoesNotContain("panelNext", shown);
        Assert.Contains("screenControl", shown);
        shown = menu.Run(People, "frames", "show");
        Assert.DoesNotContain("screenControl", shown);
        Assert.Contains("people", shown);
        shown = menu.Run(Guide, "frames", "show");
        Assert.DoesNotContain("people", shown);
        Assert.Contains("guider01", shown);
        Assert.Contains("GrayscaleEffect Main Camera", shown);
    }

    [Fact]
    public void ChapterListLoadsEachLevelAndQuitEnds()
    {
        (int y, int level)[] entries = { (560, 8), (510, 2), (470, 3), (420, 4), (380, 5), (330, 6), (290, 7) };
        // The topmost entry at y 560 loads level 8; the rest run down from level 2 to 7.
        foreach ((int y, int level) in entries)
            Assert.StartsWith($"level {level},", new Session(1).Run($"click 100 {y}", "frames", "show"));
        StringWriter output = new StringWriter();
        // The click at 950 50 quits, and the whole output is the single line quit, so the later
        // frames and show print nothing.
        new Player(output).Run(new StringReader("load 1\nclick 950 50\nframes\nshow\n"));
        Assert.Equal("quit\n", output.ToString());
    }

    [Fact]
    public void BackgroundTurnsTheCameraAndCyclesTheLightStreaks()
    {
        Session menu = new Session(1);
        float shooting = menu.Positions("Shooting")[0].z, first = menu.Positions("lights_1")[0].z, last = menu.Positions("lights_8")[0].z;
        // Frames until lights_1, moving 2 a frame toward lower z, is more than 100 behind
        // Shooting: starting 300 ahead gives (int)(400 / 2) + 1 = 201 frames, leaving it 102
        // behind, still not wrapped.
        int passing = (int)((first - shooting + 100) / 2) + 1;
        menu.Run($"frames {passing}");
        Assert.Equal(first - 2 * passing, menu.Positions("lights_1")[0].z);
        menu.Run("frames");
        // One more frame puts lights_1 back 100 ahead of Shooting, while lights_8 keeps moving.
        Assert.Equal(shooting + 100, menu.Positions("lights_1")[0].z);
        Assert.Equal(last - 2 * (passing + 1), menu.Positions("lights_8")[0].z);
        // passing, then one, then 59 - passing make 60 frames in all before the camera is read.
        Assert.Contains("Main Camera at (0, 0, 0) rotation (0, 1, 0)", menu.Run($"frames {59 - passing}", "show Main Camera"));
    }

    [Fact]
    public void PanelsHoldTheChapterListNextStopsAtPageThreeAndMarkersFollowTheSettings()
    {
        foreach (string panel in new[] { Guide, Window, People })
            Assert.StartsWith("level 1,", new Session(1).Run(panel, "frames", "click 100 510", "frames", "show"));
        Session menu = new Session(1);
        // A third Next on page three stays there.
        Assert.Contains("guider03", menu.Run(Guide, "frames", Next, "frames", Next, "frames", Next, "frames", "show"));
        // Choose full screen, quality 0 and 800 x 600, then reload the menu level.
        menu.Run(Close, "frames", Window, "frames", "click 570 310", "frames", "click 450 454", "frames", "click 450 384", "frames", "load 1", "frames");
        string shown = menu.Run("click 760 125", "frames", "show");
        // After the reload the markers sit at the chosen settings' insets from the table above:
        // quality 0 at -116, 800 x 600 at -102, full screen at 21.
        Assert.Contains("choose1 alpha 0.5 inset (-116,", shown);
        Assert.Contains("choose2 alpha 0.5 inset (-102,", shown);
        Assert.Contains("choose3 alpha 0.5 inset (21,", shown);
    }
}
