// Stand-in for the engine's small services: Time, Random, Debug (prints to the console), Input
// (keys and clicks the host presses), Application, Screen, QualitySettings, SystemInfo, and the
// value types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The int form leaves out the top.
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("ERROR " + message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape,
        Mouse0
    }

    public static class Input
    {
        // Keys the host presses for one frame.
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static int touchCount;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        // Button 0 is the key Mouse0, as the engine has it.
        public static bool GetMouseButtonDown(int button)
        {
            return pressed.Contains(KeyCode.Mouse0 + button);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static int targetFrameRate;
        public static bool quit;

        /// <summary>
        /// Only sets the flag and logs; the process keeps running, whereas Unity's player exits.
        /// </summary>
        public static void Quit()
        {
            quit = true;
            Debug.Log("Application.Quit");
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Gives the machine's name here, not the per-device identifier that Unity computes.
        /// </summary>
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }
    }

    public class Font : Object
    {
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// A default struct with no fields stands for identity here, while Unity's identity holds w
        /// = 1.
        /// </summary>
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
