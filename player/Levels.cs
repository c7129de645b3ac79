/*
 * Build turns a level index into objects: 0 gives the start screen, 1 a camera with the
 * chapter-one script and its page textures, and 2 to 8 a chapter object with its script, a few
 * tagged objects and then the shared set from Play. A script's public GameObject fields are filled
 * by Fields, which makes a new object named after each field. Every object comes from Make and
 * joins the live list in call order, and that is the order in which the player later runs Start.
 */
using System.Reflection;
using UnityEngine;

// Builds each level's objects in code, in place of Unity's scenes: the objects that the level's
// scripts find by name or tag, the children they look up, the components they read, and each
// script's inspector fields. Nothing else.
public static class Levels
{
    /// <summary>
    /// Indices run from 0 to 8, and the player's load command accepts only whole numbers below
    /// this.
    /// </summary>
    public const int Count = 9;

    // Templates stand here, far from the Hero, so that nothing chases or touches them in play.
    static readonly Vector3 far = new Vector3(0, -100000, 0);

    public static void Build(int index)
    {
        if (index == 0)
        {
            // Alpha 0 keeps the texture out of show's output, which lists only textures with alpha
            // above 0, until a script raises it.
            Gui("scavengers", 0).gameObject.AddComponent<UIControl_Start>();
            return;
        }
        if (index == 1)
        {
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<UIControl_Page>();
            camera.AddComponent<GrayscaleEffect>().enabled = false;
            Fields(camera.AddComponent<chapter1AI>());
            foreach (string name in new[] { "guider01", "guider02", "guider03", "panelClose", "panelNext", "panelPre", "screenControl", "screenControl2", "people", "choose1", "choose2", "choose3" })
                Gui(name, 0);
            return;
        }
        GameObject level = new GameObject("chapter" + index);
        // Indices 2 to 7 each pick their own chapter script, and 8, or any other index that
        // reaches here, gets chapter8AI.
        Fields(index == 2 ? level.AddComponent<chapter2AI>() : index == 3 ? level.AddComponent<chapter3AI>() : index == 4 ? level.AddComponent<chapter4AI>()
            : index == 5 ? level.AddComponent<chapter5AI>() : index == 6 ? level.AddComponent<chapter6AI>() : index == 7 ? level.AddComponent<chapter7AI>() : level.AddComponent<chapter8AI>());
        if (index != 5 && index != 6) Make("rollEX", null, Vector3.up * 50).tag = "rollEX";
        Make("shipEX", null, Vector3.up * 80).tag = "shipEX";
        if (index >= 5 && index <= 7) Make("GameUnits");
        // Runs only in level 8: tutor1 starts half visible at alpha 0.5, and tutor2 to tutor9
        // start hidden.
        for (int i = 1; i <= 9 && index == 8; i++) Gui("tutor" + i, i == 1 ? 0.5f : 0);
        Play();
    }

    // The Hero's play, in levels 2 to 8: junkPro starts before bombControl, which gathers its bombs.
    static void Play()
    {
        new GameObject("junkPro").AddComponent<junkPro>();
        // Makes 27 templates, JunkEXA1 to JunkEXC9, tagged junkFind and placed at far; each has a
        // child Junk tagged junkA, junkB or junkC by grade, and the child's default offset puts it
        // at its parent's position.
        foreach (char grade in "ABC")
            for (int kind = 1; kind <= 9; kind++)
                Make("Junk", Make("JunkEX" + grade + kind, null, far, "junkFind"), default, "junk" + grade);
        Make("bombR", Make("BombEX", null, far, "bombEX"));
        foreach (string name in new[] { "HighScore", "HighSpeed", "HighPower", "HighDefence" }) Make(name, null, far);
        foreach (string name in new[] { "Hot", "Explosion" }) Make(name, null, far).AddComponent<Detonator>().enabled = false;
        for (int i = 1; i <= 9; i++) Group("PointsEX0" + i, "pointEX", "junk");
        for (int i = 1; i <= 3; i++) Group("BombPointsEX0" + i, "bombPointEX", "bomb");
        GameObject explorer = Group("explorerEX", "explorerEX", "explorer");
        Make("Explorer", explorer, new Vector3(300, 200, 300));
        Make("displayCircle", explorer).AddComponent<MeshRenderer>();
        Make("displayLine", explorer).AddComponent<MeshRenderer>();
        foreach (string name in new[] { "focus", "focusRed", "highDangerous", "scaIcon" }) Gui(name, 0);
        Make("scaText").AddComponent<GUIText>();
        Make("direction").AddComponent<MeshRenderer>();
        Make("here").AddComponent<MeshRenderer>();
        GameObject cube = Make("Cube");
        cube.AddComponent<holdControl>();
        cube.AddComponent<pluginControl>();
        GameObject hero = Make("Hero");
        hero.AddComponent<AudioSource>();
        hero.AddComponent<bombControl>().sound = new AudioClip { name = "sound" };
        // The camera is made last, so its scripts start after those of every other object.
        GameObject camera = Make("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<cameraControl>();
        camera.AddComponent<displayControl>();
    }

    // A marker group: its Points, and its icon, text and distance on the screen.
    static GameObject Group(string name, string tag, string marker)
    {
        GameObject group = Make(name, null, default, tag);
        if (marker != "explorer") Make("Points", group);
        Gui(marker + "Icon", 0, group);
        Make(marker + "Text", group).AddComponent<GUIText>();
        Make(marker + "Distance", group).AddComponent<GUIText>();
        return group;
    }

    // Sets each GameObject field of a script, as its inspector does, to an object of that name.
    static void Fields(MonoBehaviour script)
    {
        // GetFields with no flags returns public fields only, static ones included, so private
        // GameObject fields stay null, and each matching field gets a new object named after it.
        foreach (FieldInfo field in script.GetType().GetFields())
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Field(field.Name));
    }

    static GameObject Field(string name)
    {
        // A lights_ field such as lights_4 stands at z = 25 * 4 - 100 = 0, and lights_8 at z =
        // 100; the first one also makes the single Shooting object, and a suffix that is not an
        // integer makes int.Parse throw.
        if (name.StartsWith("lights_"))
        {
            if (!GameObject.Find("Shooting")) Make("Shooting");
            return Make(name, null, new Vector3(0, 0, 25 * int.Parse(name.Substring(7)) - 100));
        }
        // upDown_ objects stand at z 400, satellite_ objects and starline at the origin, and every
        // other field object at far.
        GameObject field = Make(name, null, name.StartsWith("upDown_") ? new Vector3(0, 0, 400) : name.StartsWith("satellite_") || name == "starline" ? default : far);
        if (name == "rocket") field.transform.rotation = Quaternion.Euler(-90, 0, 0);
        if (name == "meteor") field.transform.rotation = Quaternion.Euler(0, 0, -90);
        if (name.StartsWith("comet")) Make("gas", field).AddComponent<EllipsoidParticleEmitter>().enabled = false;
        return field;
    }

    static GameObject Make(string name, GameObject parent = null, Vector3 position = default, string tag = "Untagged")
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        // position is an offset added to the parent's world position, without the parent's
        // rotation; for example, a child at (0, 50, 0) under a parent at far ends up at (0,
        // -99950, 0).
        made.transform.position = position + (parent ? parent.transform.position : default);
        return made;
    }

    static GUITexture Gui(string name, float alpha, GameObject parent = null)
    {
        GUITexture texture = Make(name, parent).AddComponent<GUITexture>();
        texture.color = new Color(0.5f, 0.5f, 0.5f, alpha);
        return texture;
    }
}
