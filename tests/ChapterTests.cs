/*
 * Loads each chapter level in a Session, drives it with text commands and frame counts, and checks
 * the positions, counts and shown GUI lines that its moving objects and waves produce. Later waves
 * are brought on by writing Time.timeSinceLevelLoad before a frame. Tutorial steps advance through
 * keys, axes and a score written straight onto the holdControl component. A bare "frames" advances
 * one frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChapterTests
{
    /// <summary>
    /// Distance from the vertical y axis, ignoring height; satellites are checked by this radius
    /// and a fixed y.
    /// </summary>
    static float Radius(Vector3 p) => MathF.Sqrt(p.x * p.x + p.z * p.z);

    /// <summary>
    /// Asserts that the first object with this name moves over ten frames while keeping its radius,
    /// rounded to whole units by precision 0, and its exact height; satellite_1 in chapter 3, for
    /// example, must stay at radius 1000 and y 500.
    /// </summary>
    static void Circling(Session level, string name, float radius, float height)
    {
        Vector3 before = level.Positions(name)[0];
        level.Run("frames 10");
        Vector3 after = level.Positions(name)[0];
        Assert.NotEqual(before, after);
        Assert.Equal(radius, Radius(after), 0);
        Assert.Equal(height, after.y);
    }

    [Fact]
    public void Chapter2RollsShipsRocketWavesAndStarline()
    {
        Session level = new Session(2);
        // Captured before the first frame, so the later rollEX and shipEX checks span ten frames:
        // one here and nine below.
        Vector3 roll = level.Positions("rollEX", "rotation")[0], ship = level.Positions("shipEX")[0];
        // Moving the Hero aside first, one frame spawns the opening wave of eight rockets, all
        // below y -2900.
        level.Run("set Hero 100 200 300", "frames");
        Vector3[] rockets = level.Positions("rocket(Clone)");
        Assert.Equal(8, rockets.Length);
        Assert.All(rockets, r => Assert.True(r.y < -2900));
        level.Run("frames 9");
        // Each rocket climbs 22.5 in nine frames, 2.5 a frame, and the clones keep their listing
        // order.
        Assert.Equal(rockets.Select(r => r.y + 22.5f), level.Positions("rocket(Clone)").Select(r => r.y));
        Assert.NotEqual(roll, level.Positions("rollEX", "rotation")[0]);
        // Over the ten frames shipEX moves one unit along x, 0.1 a frame.
        Assert.Equal(ship.x + 1, level.Positions("shipEX")[0].x, 3);
        Assert.Equal(new Vector3(100, 200, 300), level.Positions("starline")[0]);
        // At 240 seconds one frame adds a second wave of eight.
        Time.timeSinceLevelLoad = 240;
        level.Run("frames");
        Assert.Equal(16, level.Count("rocket(Clone)"));
    }

    [Fact]
    public void Chapter3RocketWavesOfSixAndThreeSatellites()
    {
        Session level = new Session(3);
        level.Run("frames");
        // Chapter 3 waves carry six rockets; at 180 seconds a second wave doubles the count.
        Assert.Equal(6, level.Count("rocket(Clone)"));
        Circling(level, "satellite_1", 1000, 500);
        Circling(level, "satellite_2", 600, 1000);
        Circling(level, "satellite_3", 600, -800);
        Time.timeSinceLevelLoad = 180;
        level.Run("frames");
        Assert.Equal(12, level.Count("rocket(Clone)"));
    }

    [Fact]
    public void Chapter4MoversClimbAndSinkAndTwoSatellites()
    {
        Session level = new Session(4);
        level.Run("frames");
        // Read after one frame; two more frames raise upDown_2 by exactly one unit, 0.5 a frame.
        float start = level.Positions("upDown_2")[0].y;
        level.Run("frames 2");
        Assert.Equal(start + 1, level.Positions("upDown_2")[0].y);
        // These heights lie just inside 600 and -600, so the heights expected three frames later
        // check the movers at that edge in each direction.
        level.Run("set upDown_1 0 599.8 400", "frames 3");
        Assert.Equal(598.8f, level.Positions("upDown_1")[0].y, 3);
        level.Run("set upDown_1 0 -599.8 400", "frames 3");
        Assert.Equal(-599.3f, level.Positions("upDown_1")[0].y, 3);
        Circling(level, "satellite_1", 1000, 800);
        Circling(level, "satellite_2", 1000, -800);
    }

    // Walls or stones: how many, under GameUnits, and their rotations before and after 10 frames.
    static (GameObject[] npc, Quaternion[] before, Quaternion[] after) Scattered(int chapter, int count)
    {
        Session level = new Session(chapter);
        level.Run("frames");
        // Only npc objects whose parent is GameUnits are counted.
        Assert.Equal(count, level.Run("show npc").Split('\n').Count(line => line.EndsWith("parent GameUnits")));
        // Rotations are read from the objects in GameObject.all order, so before and after line up
        // index by index.
        GameObject[] npc = GameObject.all.Where(o => o.name == "npc").ToArray();
        Quaternion[] before = npc.Select(o => o.transform.rotation).ToArray();
        level.Run("frames 10");
        return (npc, before, npc.Select(o => o.transform.rotation).ToArray());
    }

    [Fact]
    public void Chapter5WallsScatteredAndHalfRollAboutTheirOwnZ()
    {
        (GameObject[] walls, Quaternion[] before, Quaternion[] after) = Scattered(5, 100);
        // Walls are square in x and y, with a side from 200 up to but not including 250.
        Assert.All(walls, w => Assert.True(w.transform.localScale.x >= 200 && w.transform.localScale.x < 250 && w.transform.localScale.y == w.transform.localScale.x));
        int[] rolling = Enumerable.Range(0, 100).Where(i => !before[i].Equals(after[i])).ToArray();
        Assert.Equal(50, rolling.Length);
        // Each turning wall's forward axis stays within 1e-4 of where it was, so it turns about
        // its own z axis.
        Assert.All(rolling, i => Assert.True(Vector3.Distance(before[i] * Vector3.forward, after[i] * Vector3.forward) < 1e-4f));
    }

    [Fact]
    public void Chapter6StonesScatteredUnevenlyAndHalfTumble()
    {
        (GameObject[] stones, Quaternion[] before, Quaternion[] after) = Scattered(6, 200);
        // y - x equals x - z, so each stone's scales are evenly spaced, e.g. z 150, x 200, y 250.
        Assert.All(stones, s => Assert.Equal(s.transform.localScale.y - s.transform.localScale.x, s.transform.localScale.x - s.transform.localScale.z));
        // At least one stone has unequal scales, so the spacing is not only the equal case.
        Assert.Contains(stones, s => s.transform.localScale.y != s.transform.localScale.z);
        Assert.Equal(100, Enumerable.Range(0, 200).Count(i => !before[i].Equals(after[i])));
    }

    [Fact]
    public void Chapter7CometsWithGasMeteorWavesAndTwoSatellites()
    {
        Session level = new Session(7);
        level.Run("frames");
        Assert.Equal(81, level.Count("npc"));
        EllipsoidParticleEmitter[] gas = GameObject.all.Where(o => o.name == "npc").Select(o => o.transform.Find("gas").GetComponent<EllipsoidParticleEmitter>()).Where(e => e.enabled).ToArray();
        Assert.Equal(27, gas.Length);
        foreach (EllipsoidParticleEmitter emitter in gas)
        {
            float size = emitter.transform.parent.localScale.x;
            // Gas settings scale with the comet's x scale: size 50 gives maxSize 4 and velocities
            // of 15.
            Assert.Equal(size * 0.08f, emitter.maxSize);
            Assert.Equal(size * 0.3f, emitter.localVelocity.z);
            Assert.Equal(new Vector3(size * 0.3f, size * 0.3f, size * 0.3f), emitter.rndVelocity);
        }
        Assert.Equal(27, level.Run("show").Split('\n').Count(line => line == "EllipsoidParticleEmitter gas"));
        Vector3[] meteors = level.Positions("meteor(Clone)");
        Assert.Equal(10, meteors.Length);
        Assert.All(meteors, m => Assert.True(m.y > 2900));
        Circling(level, "satellite_1", 1000, 600);
        Circling(level, "satellite_2", 1000, -600);
        // The two Circling calls ran twenty frames in all, so the meteors fell 80, 4 a frame.
        Assert.Equal(meteors.Select(m => m.y - 80), level.Positions("meteor(Clone)").Select(m => m.y));
        Time.timeSinceLevelLoad = 150;
        level.Run("frames");
        Assert.Equal(20, level.Count("meteor(Clone)"));
    }

    [Fact]
    public void Chapter8TutorialStepsOneAtATime()
    {
        Session level = new Session(8);
        level.Run("set Hero 5000 5000 5000", "frames");
        // Inputs for the nine steps in order; the two score entries are values written to
        // holdControl.score, not commands.
        string[][] steps =
        {
            new[] { "key W" }, new[] { "axis Mouse X -0.5" }, new[] { "key Tab" }, new[] { "axis Mouse ScrollWheel 0.1" }, new[] { "key Space" },
            new[] { "key RightAlt" }, new[] { "key LeftControl" }, new[] { "score 1" }, new[] { "score 20" },
        };
        holdControl hold = GameObject.Find("Cube").GetComponent<holdControl>();
        for (int step = 0; step < 9; step++)
        {
            Assert.Contains($"GUITexture tutor{step + 1} alpha 0.5", level.Run("show"));
            // Substring(6) skips "score ", so "score 20" writes 20.
            if (steps[step][0].StartsWith("score")) hold.score = int.Parse(steps[step][0].Substring(6));
            else level.Run(steps[step]);
            string shown = level.Run("frames", "show");
            // The trailing space makes the check match the tutor name exactly, not a longer name
            // starting with it.
            Assert.DoesNotContain($"tutor{step + 1} ", shown);
            if (step < 8) Assert.Contains($"GUITexture tutor{step + 2} alpha 0.5", shown);
        }
    }

    [Fact]
    public void WavesRemovedAtTheirBoundsAndLaterTutorialStepsWait()
    {
        Session level = new Session(2);
        // The set moves one rocket to y 3999; the count stays eight after the first frame and
        // drops only on the next, a frame after the rocket has climbed past that height.
        level.Run("frames", "set rocket(Clone) 0 3999 0", "frames");
        Assert.Equal(8, level.Count("rocket(Clone)"));
        level.Run("frames");
        Assert.Equal(7, level.Count("rocket(Clone)"));
        level = new Session(7);
        // Meteors fall 4 a frame, so the one set to -7999 likewise leaves the count only on the
        // second frame.
        level.Run("frames", "set meteor(Clone) 0 -7999 0", "frames");
        Assert.Equal(10, level.Count("meteor(Clone)"));
        level.Run("frames");
        Assert.Equal(9, level.Count("meteor(Clone)"));
        level = new Session(8);
        // Inputs for later steps, given while tutor1 shows, do not advance the tutorial.
        string shown = level.Run("key Tab", "axis Mouse X 1", "key Space", "frames", "show");
        Assert.Contains("GUITexture tutor1 alpha 0.5", shown);
        Assert.DoesNotContain("tutor2", shown);
    }
}
