/*
 * Plays chapter 2 and checks the junk field's layout, what touching junk and bombs does to the
 * score and the scene, the camera's follow and whole-map views, and the markers that point at
 * groups. Objects are reached through GameObject.all and GameObject.Find, the Hero is moved with
 * SetHero or the set command, and results are read back from positions, counts and the show
 * listing.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The play in a chapter level. Each test first puts the Hero far from the junk field, so that
// nothing chases or touches it until the test moves it.
public class PlayTests
{
    /// <summary>
    /// Every test starts here: chapter 2 after one frame, with the Hero at 5000, 5000, 5000.
    /// </summary>
    static Session Level()
    {
        Session level = new Session(2);
        level.Run("set Hero 5000 5000 5000", "frames");
        return level;
    }

    /// <summary>
    /// The Points child of a group object, under which that group's junk and bombs sit.
    /// </summary>
    static Transform Points(string group) => GameObject.Find(group).transform.Find("Points");

    /// <summary>
    /// Only direct children of that Points transform count, so a bomb that has left its group is no
    /// longer listed.
    /// </summary>
    static GameObject[] Under(string group, string name) => GameObject.all.Where(o => o.name == name && o.transform.parent == Points(group)).ToArray();

    static void Touch(Session level, GameObject thing)
    {
        // Placing the Hero on the object and running one frame is enough to collect it.
        level.SetHero(thing.transform.position);
        level.Run("frames");
    }

    [Fact]
    public void JunkFieldScattersJunkBombsAndPickupsInGroups()
    {
        Session level = Level();
        // 135 junk is nine groups of 15.
        Assert.Equal(135, level.Count("JunkEX"));
        Assert.Equal(21, level.Count("BombEX"));
        foreach (string pickup in new[] { "HighScore", "HighSpeed", "HighPower", "HighDefence" }) Assert.Equal(3, level.Count(pickup));
        for (int group = 1; group <= 9; group++)
        {
            Assert.Equal(15, Under("PointsEX0" + group, "JunkEX").Length);
            Assert.Equal(group < 9 ? 1 : 0, Under("PointsEX0" + group, "BombEX").Length);
        }
        for (int group = 1; group <= 3; group++) Assert.Equal(4, Under("BombPointsEX0" + group, "BombEX").Length);
        Vector3[] points = level.Positions("Points");
        Assert.Equal(12, points.Length);
        // All twelve group transforms lie within 900 of the origin on every axis, and none at the
        // origin.
        Assert.All(points, p => Assert.True(MathF.Max(MathF.Abs(p.x), MathF.Max(MathF.Abs(p.y), MathF.Abs(p.z))) <= 900 && !p.Equals(default(Vector3))));
        Vector3[] turns = level.Positions("Points", "rotation");
        level.Run("frames");
        Vector3[] turned = level.Positions("Points", "rotation");
        Assert.Equal(turns.Take(9), turned.Take(9));
        // Only the last three of the twelve listed transforms turn in a frame; this relies on the
        // order Positions returns.
        Assert.All(Enumerable.Range(9, 3), i => Assert.NotEqual(turns[i], turned[i]));
    }

    [Fact]
    public void BombNearTheHeroChasesAndExplodes()
    {
        Session level = Level();
        GameObject bomb = Under("PointsEX01", "BombEX")[0];
        // With 20 given to SetHero, one frame detaches the bomb from its group and brings it to
        // 19.15 from the Hero.
        level.SetHero(bomb.transform.position, 20);
        string shown = level.Run("frames", "show");
        Assert.Null(bomb.transform.parent);
        Assert.Equal(19.15f, Vector3.Distance(bomb.transform.position, GameObject.Find("Hero").transform.position), 3);
        Assert.Contains("GUITexture highDangerous alpha 0.5", shown);
        Assert.Contains("GUITexture focusRed alpha 0.5", shown);
        // The trailing space keeps focusRed from matching: the plain focus texture is hidden while
        // the red one shows.
        Assert.DoesNotContain("GUITexture focus ", shown);
        shown = level.Run("frames 30", "show");
        // Thirty frames later the bomb has exploded: with no flags set the score ends at -5, an
        // explosion and a sound appear, and the warning is gone.
        Assert.EndsWith(", score -5", shown.Split('\n')[0]);
        Assert.Contains("Detonator Explosion(Clone)", shown);
        Assert.Contains("sound sound", shown);
        Assert.Contains("GUITexture focus alpha 0.5", shown);
        Assert.DoesNotContain("highDangerous", shown);
        // The bomb object now tests false, the check used here for a destroyed object.
        Assert.False(bomb);
        Assert.Equal(20, level.Count("BombEX"));
    }

    [Fact]
    public void TouchingJunkScoresAndRemovesIt()
    {
        Session level = Level();
        GameObject junk = GameObject.Find("JunkEX");
        // The first JunkEX found carries the junkA tag, which scores 1 with no flags.
        Assert.Equal("junkA", junk.transform.Find("Junk").tag);
        Touch(level, junk);
        string shown = level.Run("show");
        Assert.EndsWith(", score 1", shown.Split('\n')[0]);
        Assert.Contains("Detonator Hot(Clone)", shown);
        Assert.False(junk);
        Assert.Equal(134, level.Count("JunkEX"));
    }

    [Fact]
    public void CameraFollowsSwitchesViewsAndOpensTheWholeMap()
    {
        Session level = Level();
        // The camera starts 2.5 above and 20 behind the Hero.
        Assert.Equal(new Vector3(5000, 5002.5f, 4980), level.Positions("Main Camera")[0]);
        level.Run("axis Mouse ScrollWheel -1", "frames");
        // The wheel sets the follow distance: -1 gives 50 behind, then +1 gives 10 behind.
        Assert.Equal(4950, level.Positions("Main Camera")[0].z);
        level.Run("axis Mouse ScrollWheel 1", "frames");
        Assert.Equal(4990, level.Positions("Main Camera")[0].z);
        level.Run("key Tab", "frames");
        Transform camera = GameObject.Find("Main Camera").transform;
        Vector3 toHero = GameObject.Find("Hero").transform.position - camera.position;
        // After Tab the camera's forward axis points at the Hero within 1e-3, away from the plain
        // follow height.
        Assert.True(Vector3.Distance(camera.rotation * Vector3.forward, toHero * (1 / Vector3.Distance(toHero, default))) < 1e-3f);
        Assert.NotEqual(5002.5f, camera.position.y);
        level.Run("key Tab", "frames 300");
        // Tab again and 300 frames bring the camera back within 0.01 of the follow spot, keeping
        // the 10-unit distance.
        Assert.True(Vector3.Distance(new Vector3(5000, 5002.5f, 4990), camera.position) < 0.01f);
        string shown = level.Run("key Space", "frames", "show");
        // Space opens the whole map: time stops and the camera sits 2000 from the origin; wheel -5
        // then +5 take it to 3000 and 1000.
        Assert.Contains("timeScale 0,", shown);
        Assert.Contains("GUITexture scaIcon alpha 0.5", shown);
        Assert.Contains("GUIText scaText alpha 1", shown);
        Assert.Equal(2000, Vector3.Distance(camera.position, default), 2);
        level.Run("axis Mouse ScrollWheel -5", "frames");
        Assert.Equal(3000, Vector3.Distance(camera.position, default), 2);
        level.Run("axis Mouse ScrollWheel 5", "frames");
        Assert.Equal(1000, Vector3.Distance(camera.position, default), 2);
        float turn = camera.eulerAngles.y;
        level.Run("click 500 500", "axis Mouse X 2", "frames");
        // With the left button held, Mouse X 2 turns the camera 10 degrees about y; the modulo
        // keeps the expected angle within 0 to 360.
        Assert.Equal((turn + 10) % 360, camera.eulerAngles.y, 2);
        shown = level.Run("key LeftAlt", "frames", "show");
        Assert.DoesNotContain("scaIcon", shown);
        shown = level.Run("key Space", "frames", "show");
        // Space again closes the map, restores timeScale 1 and removes every sca element.
        Assert.Contains("timeScale 1,", shown);
        Assert.DoesNotContain("sca", shown);
    }

    [Fact]
    public void MarkersShowTheGroupsAndAltAndCtrlToggleThem()
    {
        Session level = Level();
        string shown = level.Run("set Points 5000 5002.5 5100", "frames", "show");
        // Straight ahead of the camera projects to the screen middle 512, 384, so the centred 40
        // by 40 icon starts at 492, 364.
        Assert.Contains("GUITexture junkIcon alpha 0.5 inset (492, 364, 40, 40)", shown);
        Assert.Contains("GUIText junkText alpha 1 offset (532, 400) text \"\"", shown);
        // 100m is the distance from the Hero, about 100.03, not the 120 from the camera.
        Assert.Contains("GUIText junkDistance alpha 1 offset (532, 384) text \"100m\"", shown);
        Assert.Contains("MeshRenderer displayCircle", shown);
        Assert.Contains("MeshRenderer displayLine", shown);
        // LeftAlt hides the markers and the display circle and line; RightAlt brings them back.
        shown = level.Run("key LeftAlt", "frames", "show");
        Assert.DoesNotContain("junk", shown);
        Assert.DoesNotContain("display", shown);
        shown = level.Run("key RightAlt", "frames", "show");
        Assert.Contains("junkIcon", shown);
        shown = level.Run("key LeftControl", "frames", "show");
        // With Control on, a far group shows the direction mesh; moving the Hero to about 50 from
        // it shows here instead.
        Assert.Contains("MeshRenderer direction", shown);
        Assert.DoesNotContain("MeshRenderer here", shown);
        shown = level.Run("set Hero 5000 5002.5 5050", "frames", "show");
        Assert.Contains("MeshRenderer here", shown);
        Assert.DoesNotContain("MeshRenderer direction", shown);
        // Collecting every junk empties all junk groups; two frames later PointsEX01 is gone and
        // neither pointer shows.
        foreach (GameObject junk in GameObject.all.Where(o => o.name == "JunkEX").ToArray()) Touch(level, junk);
        shown = level.Run("frames 2", "show");
        Assert.Equal(0, level.Count("PointsEX01"));
        Assert.DoesNotContain("MeshRenderer direction", shown);
        Assert.DoesNotContain("MeshRenderer here", shown);
        shown = level.Run("key RightControl", "frames", "show");
        Assert.DoesNotContain("MeshRenderer here", shown);
    }

    [Fact]
    public void BombsStayBeyondFiftyOrUnderTheWholeMap()
    {
        Session level = Level();
        GameObject bomb = Under("PointsEX01", "BombEX")[0];
        // At 60 the bomb neither warns nor leaves its group within five frames.
        level.SetHero(bomb.transform.position, 60);
        Assert.DoesNotContain("highDangerous", level.Run("frames 5", "show"));
        Assert.Equal(Points("PointsEX01"), bomb.transform.parent);
        // In the whole map even a distance of 20 does not start the chase.
        level.Run("key Space", "frames");
        level.SetHero(bomb.transform.position, 20);
        Assert.DoesNotContain("highDangerous", level.Run("frames 5", "show"));
        Assert.Equal(Points("PointsEX01"), bomb.transform.parent);
    }

    [Fact]
    public void FlagsMultiplyWhatJunkAndBombsScore()
    {
        Session level = Level();
        pluginControl plugin = GameObject.Find("Cube").GetComponent<pluginControl>();
        plugin.scoreFlag = 2;
        plugin.defenceFlag = 3;
        GameObject[] junk = Under("PointsEX09", "JunkEX");
        // Indices 0, 8 and 13 of the last group carry the three junk tags.
        Assert.Equal(new[] { "junkA", "junkB", "junkC" }, new[] { 0, 8, 13 }.Select(i => junk[i].transform.Find("Junk").tag));
        foreach (int index in new[] { 0, 8, 13 }) Touch(level, junk[index]);
        Assert.EndsWith(", score 18", level.Run("show").Split('\n')[0]);
        level.SetHero(Under("PointsEX02", "BombEX")[0].transform.position, 20);
        // The bomb then raises the score by 10, to 28, where with no flags it lowered it by 5.
        Assert.EndsWith(", score 28", level.Run("frames 30", "show").Split('\n')[0]);
    }

    [Fact]
    public void MarkersHideBehindTheCameraAndEmptiedGroupsGo()
    {
        Session level = Level();
        // A group at z 4900 lies behind the camera at 4980, so its icon is not shown.
        Assert.DoesNotContain("junkIcon", level.Run("set Points 5000 5002.5 4900", "frames", "show"));
        foreach (GameObject junk in Under("PointsEX09", "JunkEX")) Touch(level, junk);
        level.Run("frames");
        // An emptied junk group is itself removed after one frame.
        Assert.Equal(0, level.Count("PointsEX09"));
        foreach (GameObject bomb in Under("BombPointsEX02", "BombEX"))
        {
            // One frame per bomb is enough, because a chasing bomb leaves its group in its first
            // frame, as BombNearTheHeroChasesAndExplodes shows.
            level.SetHero(bomb.transform.position, 20);
            level.Run("frames");
        }
        level.Run("frames");
        Assert.Equal(0, level.Count("BombPointsEX02"));
        // The other bomb group, still holding its bombs, remains.
        Assert.Equal(1, level.Count("BombPointsEX01"));
    }
}
