// Stand-in for the Unity engine (not Unity's code): Time, Input, KeyCode, Application, Screen
// and the attributes the scripts carry. Time and input come from the host through Engine.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.Step; } }
    }

    // Unity's numeric values; (KeyCode)10 is the remote's OK.
    public enum KeyCode
    {
        Return = 13,
        Escape = 27,
        Delete = 127,
        Q = 113,
        Keypad0 = 256,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        F1 = 282,
        JoystickButton0 = 330,
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.keysHeld.Contains(key) || (Engine.pressing.HasValue && Engine.pressing.Value == key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.keysUp.Contains(key);
        }

        public static bool anyKeyDown { get { return Engine.keysDown.Count > 0; } }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.QuitRequested = true;
        }

        public static string persistentDataPath { get { return Engine.DataPath; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 in this stub, whereas Unity reports the current screen resolution.
        /// </summary>
        public static int width { get { return 1920; } }

        public static int height { get { return 1080; } }

        public static bool fullScreen { get; set; } = true;

        public static int sleepTimeout { get; set; }
    }

    public sealed class HideInInspector : Attribute
    {
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
