/*
 * Stand-in for the Unity engine's services (value types, Resources, Random, Time, Input, Debug,
 * Application) and for the Android device (AndroidJavaClass, AndroidJavaObject), with only the
 * members that the game's scripts call.
 */
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 one = new Vector3(1, 1, 1);

        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.height = height;
        }

        public float height { get; private set; }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public static class Resources
    {
        /// <summary>
        /// A blank Sprite named after the path where a placeholder with that path lies under
        /// Resources/ beside the program, else null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path)))
            {
                return null;
            }
            return new Sprite { name = path } as T;
        }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// max is exclusive.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Time
    {
        internal static float time;

        /// <summary>
        /// A fixed frame time: the player runs fifty frames a second of game time.
        /// </summary>
        public static float deltaTime
        {
            get { return 0.02f; }
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum SystemLanguage
    {
        English,
        Polish
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        internal static bool offline;
        internal static bool quitting;

        /// <summary>
        /// The current folder.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Directory.GetCurrentDirectory(); }
        }

        /// <summary>
        /// From the machine's culture: LANG=pl_PL.UTF-8 gives Polish, anything else English.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "pl" ? SystemLanguage.Polish : SystemLanguage.English; }
        }

        public static NetworkReachability internetReachability
        {
            get { return offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        /// <summary>
        /// The player ends after the frame.
        /// </summary>
        public static void Quit()
        {
            quitting = true;
        }
    }

    /// <summary>
    /// The Android device stand-in: every object it hands out is the device itself, and any field
    /// read of it is the installed version code.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        internal static int versionCode = 1;

        public void Dispose()
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)(object)this;
        }

        public T Get<T>(string fieldName)
        {
            return (T)(object)versionCode;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)this;
        }
    }
}
