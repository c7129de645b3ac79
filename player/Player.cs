/*
 * Runs the game from typed lines: the constructor resets the stubs' static state and builds level
 * 0, Run hands each line to Command, and Command either sets input, moves an object, prints state
 * or runs frames. Keys, the mouse button and axes set by commands last one frame, because Frame
 * clears them at its end. A load or quit that a script asks for during a frame takes effect once
 * that frame is done. The started scripts and touching pairs belong to the loaded level and are
 * emptied on each load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the Unity player's part: loads a level, runs its scripts frame by frame, takes typed
// commands for input and prints what the screen would show.
public class Player
{
    readonly TextWriter output;
    /// <summary>
    /// Holds the scripts whose Start has run; a script added later, such as a clone's, is absent,
    /// so it gets Start in the next frame.
    /// </summary>
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    /// <summary>
    /// Holds ordered (receiver, other) pairs that were within 1 unit at the last Collide, so
    /// OnCollisionEnter fires only on the frame a pair comes close.
    /// </summary>
    HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
    int level;
    bool quit;

    public Player(TextWriter output)
    {
        this.output = output;
        // The stubs hold these settings in statics, so each new Player resets them before building
        // level 0.
        Time.timeScale = 1;
        Screen.SetResolution(1024, 768, false);
        QualitySettings.SetQualityLevel(3, true);
        Application.quitting = false;
        AudioSource.played.Clear();
        ClearInput();
        Load(0);
    }

    public void Run(TextReader input)
    {
        // Stops at the end of input or once a frame has set quit, and later lines are not read.
        string line;
        while (!quit && (line = input.ReadLine()) != null) Command(line);
    }

    public void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // name is every word after the command and is used by show NAME; numbers parses the same
        // words, and a word that is not a number gives NaN, which the guards below reject.
        string name = string.Join(" ", words.Skip(1));
        float[] numbers = words.Skip(1).Select(Number).ToArray();
        switch (words[0])
        {
            // NaN fails the >= test and 2.5 fails the whole-number test, so load 9, load x and
            // load 2.5 all fall to the missing or bad message.
            case "load" when words.Length == 2 && numbers[0] >= 0 && numbers[0] < Levels.Count && numbers[0] % 1 == 0:
                Load((int)numbers[0]);
                break;
            // frames alone runs one frame and frames 0 runs none; input is cleared after the first
            // frame, so the remaining frames do not get it again.
            case "frames" when words.Length == 1 || (words.Length == 2 && numbers[0] >= 0 && numbers[0] % 1 == 0):
                for (int frame = 0; frame < (words.Length == 1 ? 1 : numbers[0]) && !quit; frame++) Frame();
                break;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Input.keys.Add(key);
                break;
            case "click" when words.Length == 3 && !numbers.Any(float.IsNaN):
                Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
                Input.leftButton = true;
                break;
            case "axis" when words.Length >= 3 && !float.IsNaN(numbers[^1]):
                // The axis name is every word between the command and the value, so axis Mouse X
                // 0.5 sets Mouse X to 0.5.
                Input.axes[string.Join(" ", words[1..^1])] = numbers[^1];
                break;
            case "set" when words.Length >= 5 && !numbers[^3..].Any(float.IsNaN):
                GameObject moved = GameObject.Find(string.Join(" ", words[1..^3]));
                if (moved) moved.transform.position = new Vector3(numbers[^3], numbers[^2], numbers[^1]);
                else output.WriteLine("no object called " + string.Join(" ", words[1..^3]));
                break;
            case "show" when words.Length == 1:
                Show();
                break;
            case "show":
                List<GameObject> found = GameObject.all.FindAll(o => o.name == name);
                foreach (GameObject o in found)
                    output.WriteLine($"{name} at {Text(o.transform.position)} rotation {Text(o.transform.eulerAngles)} parent {(o.transform.parent ? o.transform.parent.gameObject.name : "none")}");
                output.WriteLine($"{found.Count} called {name}");
                break;
            case "load": case "frames": case "key": case "click": case "axis": case "set":
                output.WriteLine($"'{line.Trim()}': a name or number is missing or bad");
                break;
            default:
                output.WriteLine($"unknown command '{words[0]}': load N, frames N, key NAME, click X Y, axis NAME VALUE, set NAME X Y Z, show, show NAME");
                break;
        }
    }

    void Load(int index)
    {
        foreach (GameObject o in GameObject.all.ToArray()) UnityEngine.Object.Destroy(o);
        // The old level's objects and their children are removed at once, along with any destroys
        // that scripts left queued, before the new level is built.
        UnityEngine.Object.ApplyDestroys();
        started.Clear();
        touching.Clear();
        Application.levelToLoad = -1;
        Time.timeSinceLevelLoad = 0;
        level = index;
        Levels.Build(index);
    }

    // One frame, as Unity runs it: Start where not yet called, Update, LateUpdate, the collisions,
    // then the destroys take effect and time moves on.
    void Frame()
    {
        // Takes a snapshot: objects made during this frame's calls run from the next frame, and
        // objects queued for destroy still run in this one.
        List<MonoBehaviour> scripts = GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        foreach (MonoBehaviour script in scripts)
            if (started.Add(script)) Call(script, "Start");
        foreach (MonoBehaviour script in scripts) Call(script, "Update");
        foreach (MonoBehaviour script in scripts) Call(script, "LateUpdate");
        Collide();
        UnityEngine.Object.ApplyDestroys();
        Time.timeSinceLevelLoad += Time.deltaTime;
        ClearInput();
        if (Application.levelToLoad >= 0) Load(Application.levelToLoad);
        if (Application.quitting)
        {
            quit = true;
            output.WriteLine("quit");
        }
    }

    // In place of physics: an object with OnCollisionEnter hears of each other object, not its own
    // child, that has come within 1 unit of it since the last frame.
    void Collide()
    {
        HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
        GameObject[] objects = GameObject.all.ToArray();
        foreach (GameObject receiver in objects)
        {
            // GetMethod with no flags finds only public OnCollisionEnter methods.
            MonoBehaviour[] hearing = receiver.components.OfType<MonoBehaviour>().Where(s => s.GetType().GetMethod("OnCollisionEnter") != null).ToArray();
            if (hearing.Length == 0) continue;
            foreach (GameObject other in objects)
            {
                // A receiver never hears its own descendants, though a child that receives still
                // hears its parent.
                if (other == receiver || ChildOf(other.transform, receiver.transform)) continue;
                if (Vector3.Distance(other.transform.position, receiver.transform.position) > 1) continue;
                now.Add((receiver, other));
                // A pair that was already touching last time is not told again, while one that
                // moves apart and comes back is.
                if (!touching.Contains((receiver, other)))
                    foreach (MonoBehaviour script in hearing) Call(script, "OnCollisionEnter", new Collision(other));
            }
        }
        touching = now;
    }

    static void ClearInput()
    {
        Input.keys.Clear();
        Input.axes.Clear();
        Input.leftButton = false;
    }

    static bool ChildOf(Transform child, Transform parent)
    {
        for (Transform up = child.parent; up != null; up = up.parent)
            if (up == parent) return true;
        return false;
    }

    // Like Unity, a script's exception is printed and the game goes on.
    void Call(MonoBehaviour script, string method, params object[] args)
    {
        MethodInfo found = script.GetType().GetMethod(method);
        try
        {
            // A missing method is skipped; only exceptions thrown inside the script arrive wrapped
            // in TargetInvocationException and are printed.
            found?.Invoke(script, args);
        }
        catch (TargetInvocationException e)
        {
            output.WriteLine($"{script.GetType().Name}.{method}: {e.InnerException}");
        }
    }

    void Show()
    {
        // The score comes from the first holdControl in creation order and is left off when no
        // object has one.
        holdControl hold = GameObject.all.Select(o => o.GetComponent<holdControl>()).FirstOrDefault(h => h != null);
        output.WriteLine($"level {level}, time {Text(Time.timeSinceLevelLoad)} s, timeScale {Text(Time.timeScale)}, screen {Screen.width} x {Screen.height} {(Screen.fullScreen ? "full screen" : "window")}, quality {QualitySettings.GetQualityLevel()}"
            + (hold != null ? ", score " + hold.score : ""));
        foreach (GameObject o in GameObject.all)
            foreach (Component c in o.components)
            {
                if (c is GUITexture t && t.color.a > 0)
                    output.WriteLine($"GUITexture {o.name} alpha {Text(t.color.a)} inset {Text(t.pixelInset.x, t.pixelInset.y, t.pixelInset.width, t.pixelInset.height)}");
                else if (c is GUIText g && g.material.color.a > 0)
                    output.WriteLine($"GUIText {o.name} alpha {Text(g.material.color.a)} offset {Text(g.pixelOffset.x, g.pixelOffset.y)} text \"{g.text}\"");
                else if ((c is MeshRenderer r && r.enabled) || (c is EllipsoidParticleEmitter e && e.enabled) || (c is Behaviour b && !(c is MonoBehaviour) && b.enabled))
                    output.WriteLine($"{c.GetType().Name} {o.name}");
            }
        foreach (string sound in AudioSource.played) output.WriteLine("sound " + sound);
        // The list is emptied after printing, so each show lists only the sounds played since the
        // last show.
        AudioSource.played.Clear();
    }

    static float Number(string word)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN;
    }

    static string Text(Vector3 v)
    {
        return Text(v.x, v.y, v.z);
    }

    static string Text(params float[] numbers)
    {
        // A single number prints with at most two decimals, so 2.456 becomes 2.46 and 3 stays 3,
        // and -0 is turned into 0; several numbers print as (1, 2.5, 0).
        return numbers.Length == 1 ? (numbers[0] == 0 ? 0 : numbers[0]).ToString("0.##", CultureInfo.InvariantCulture) : "(" + string.Join(", ", numbers.Select(n => Text(n))) + ")";
    }
}
