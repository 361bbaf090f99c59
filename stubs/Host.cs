// Stand-in for the Unity player loop: the host side that the example and the tests drive. It runs
// frames (Start, Update, then the end-of-frame work), delivers messages as SendMessage does, holds
// keys down for one frame and builds a scene by name through the builder the example hands it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static Action<string> Builder;
        internal const float FrameTime = 1f / 60;
        // Real time in seconds, not scaled by Time.timeScale.
        internal static float Clock;
        public static bool Quit;
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string pendingLoad;

        public static void Frame()
        {
            Clock += FrameTime;
            foreach (MonoBehaviour b in Scripts()) Begin(b);
            foreach (MonoBehaviour b in Scripts()) if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null);
            Keys.Clear();
            EndFrame();
        }

        // Unity's SendMessage: every script of an active object that has the method gets it. False
        // when none has it.
        public static bool Send(GameObject target, string method, object argument = null)
        {
            bool found = false;
            foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
            {
                if (!target.activeInHierarchy) break;
                Begin(b);
                found |= Call(b, method, argument);
            }
            return found;
        }

        public static void EndFrame()
        {
            foreach (Object o in destroyed.ToList())
            {
                if (o is GameObject g)
                {
                    g.transform.parent = null;
                    foreach (GameObject t in g.Tree()) objects.Remove(t);
                }
                else ((Component)o).gameObject.components.Remove((Component)o);
            }
            destroyed.Clear();
            if (pendingLoad == null) return;
            string scene = pendingLoad;
            pendingLoad = null;
            Load(scene);
        }

        // Removes every object but those given to DontDestroyOnLoad, then builds the scene.
        public static void Load(string scene)
        {
            objects.RemoveAll(o => !o.dontDestroy);
            Console.WriteLine("scene " + scene + " loaded");
            Builder(scene);
        }

        // Takes an object out of the scene, to be cloned by Instantiate.
        public static void Prefab(GameObject prefab)
        {
            foreach (GameObject o in prefab.Tree()) objects.Remove(o);
        }

        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            Keys.Clear();
            pendingLoad = null;
            Quit = false;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
        }

        // Components of active objects.
        internal static IEnumerable<T> All<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>());

        static List<MonoBehaviour> Scripts() => All<MonoBehaviour>().ToList();

        // Start runs once, before the first Update or message of an enabled script.
        static void Begin(MonoBehaviour b)
        {
            if (b.started || !b.enabled || !b.gameObject.activeInHierarchy) return;
            b.started = true;
            Call(b, "Start", null);
        }

        // An exception in a script is printed and the game goes on, as in Unity.
        static bool Call(MonoBehaviour b, string method, object argument)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("exception in " + b.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
            return m != null;
        }
    }
}
