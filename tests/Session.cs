using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A player fed with commands as a user types them; Run gives back what those commands printed.
public class Session
{
    readonly StringWriter output = new StringWriter();
    readonly Player player;

    public Session(int level = 0)
    {
        player = new Player(output);
        // Level 0 loads nothing and stays on the title.
        if (level > 0) Run("load " + level);
    }

    public string Run(params string[] lines)
    {
        // Only what these commands append is returned, not earlier output.
        int start = output.GetStringBuilder().Length;
        foreach (string line in lines) player.Command(line);
        return output.ToString().Substring(start);
    }

    // The positions that `show NAME` prints, in order; with "rotation", the rotations.
    public Vector3[] Positions(string name, string label = "at")
    {
        // Numbers are read with the invariant culture. The label selects "at" or "rotation"
        // triples.
        return Regex.Matches(Run("show " + name), label + @" \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)")
            .Select(m => new Vector3(Number(m.Groups[1].Value), Number(m.Groups[2].Value), Number(m.Groups[3].Value))).ToArray();
    }

    public int Count(string name)
    {
        // Reads the "N called" count that `show` prints.
        return int.Parse(Regex.Match(Run("show " + name), @"(\d+) called").Groups[1].Value);
    }

    // Puts the Hero at a position offset from another, as `set Hero X Y Z` is typed.
    public string SetHero(Vector3 at, float dx = 0)
    {
        return Run(string.Format(CultureInfo.InvariantCulture, "set Hero {0} {1} {2}", at.x + dx, at.y, at.z));
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
