// Stands in for Unity's engine: time, input, screen, saved preferences and the application, as far as
// the scripts use them. Preferences are kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => Engine.frame / 60f;
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode
    {
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        public static Vector3 acceleration => Engine.acceleration;

        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;

        public static void LoadLevel(int index)
        {
            Engine.requested = index;
        }

        // Names match the build settings case-insensitively; an unknown one loads nothing.
        public static void LoadLevel(string name)
        {
            int index = Array.FindIndex(Engine.levels, level => level.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                LoadLevel(index);
            }
        }

        public static void OpenURL(string url)
        {
            Engine.openedUrl = url;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
