// Stand-in for the Unity engine's value types and static services (vectors, Mathf, Random, Time,
// Input, Screen, Application, PlayerPrefs, Debug): the members the scripts call, working as Unity's do.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        /// <summary>
        /// Any index other than 0 or 1 gives z in this stub, unlike Unity, which throws for indices
        /// outside 0 to 2.
        /// </summary>
        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
        /// <summary>
        /// A zero vector divides by zero here and gives NaN components, unlike Unity, which returns
        /// a zero vector when the length is very small.
        /// </summary>
        public Vector3 normalized => this * (1 / (float)Math.Sqrt(x * x + y * y + z * z));

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###})");
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
        public override string ToString() => eulerAngles.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
        // The max is left out.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => Host.FrameTime * timeScale;
    }

    public enum KeyCode { Space }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.Keys.Contains(key);
    }

    // The host sets the size.
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Application
    {
        // Takes effect at the end of the frame.
        public static void LoadLevel(string name) => Host.pendingLoad = name;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Host.Quit = true;
        }
    }

    // Keeps its keys in memory.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> keys = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => keys.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => keys[key] = value;
        public static void DeleteAll() => keys.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    // Android bridge: prints the Java class it would construct and the arguments.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Console.WriteLine("java " + className + "(" + string.Join(", ", args) + ")");
        }

        public void Dispose() { }
    }
}
