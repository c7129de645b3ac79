// Stand-in for the engine's state that the host sets and the scripts read: Input, Time, Screen,
// QualitySettings and Application. The player sets the input before a frame and clears it after.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { W, Tab, Space, LeftAlt, RightAlt, LeftControl, RightControl }

    public static class Input
    {
        // Keys, axes and the left button given for this frame only.
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool leftButton;
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// True whenever the key is in this frame's set, the same as GetKey. In Unity, GetKeyDown
        /// is true only on the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetMouseButton(int button) => button == 0 && leftButton;
        public static bool GetMouseButtonDown(int button) => button == 0 && leftButton;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    }

    public static class Time
    {
        const float frame = 1 / 60f;
        public static float timeScale = 1;
        public static float timeSinceLevelLoad;
        public static float deltaTime => frame * timeScale;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static bool fullScreen;
        public static bool showCursor;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        static int level = 3;

        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }
    }

    public static class Application
    {
        // The requests that the player carries out after the frame.
        public static int levelToLoad = -1;
        public static bool quitting;

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }

        public static void Quit()
        {
            quitting = true;
        }
    }
}
