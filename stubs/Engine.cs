// Stand-in for the Unity engine (UnityEngine): time, screen, input, scenes, settings and the log, and
// EngineHost, the host's side (not Unity's API) that the example and the tests drive it with. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime = 0.02f, fixedDeltaTime = 0.02f, timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 480, height = 320;
    }

    public static class Input
    {
        // The tilt sensor.
        public static Vector3 acceleration;
    }

    public static class Application
    {
        public static bool isLoadingLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        // Done at the end of the frame.
        public static void LoadLevel(string name)
        {
            EngineHost.pendingLevel = name;
            isLoadingLevel = true;
        }
    }

    // Kept in memory.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type requiredType;

        public RequireComponent(Type requiredType) { this.requiredType = requiredType; }
    }

    // The host's side: scenes, frames, and the tap that the next GUI pass tests. The host sets the screen
    // size (Screen), the tilt (Input.acceleration), and sends contacts, visibility, editor messages and
    // animation events with GameObject.SendMessage.
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static string pendingLevel;
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly string[] frameMessages = { "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" };

        public static Vector2? tap;

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // Loads a scene at once, outside a frame.
        public static void Load(string name)
        {
            Application.LoadLevel(name);
            FinishLoad();
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
                Step();
        }

        public static void Step()
        {
            List<Component> live = objects.Where(go => go.active).SelectMany(go => go.components).Where(c => c is MonoBehaviour).ToList();
            foreach (Component c in live)
                if (!c.awoken)
                {
                    c.awoken = true;
                    Call(c, "Awake", null);
                }
            GUI.drawn.Clear();
            // Start once, before a behaviour's first FixedUpdate; the other messages only after it.
            foreach (string message in frameMessages)
                foreach (MonoBehaviour b in live)
                    if (b.enabled && b.gameObject.active && !b.destroyed && b.started != (message == "Start"))
                    {
                        b.started = true;
                        Call(b, message, null);
                    }
            tap = null;
            Time.time += Time.deltaTime;
            foreach (KeyValuePair<Object, float> due in destroyQueue.ToArray())
                if (due.Value <= Time.time)
                {
                    destroyQueue.Remove(due);
                    due.Key.DestroyNow();
                }
            if (pendingLevel != null)
                FinishLoad();
        }

        private static void FinishLoad()
        {
            string name = pendingLevel;
            pendingLevel = null;
            foreach (GameObject go in objects.ToArray())
                go.DestroyNow();
            destroyQueue.Clear();
            scenes[name]();
            Application.loadedLevelName = name;
            Application.isLoadingLevel = false;
        }

        // Calls the named method, public or not, passing the argument only where it takes one.
        internal static void Call(Component target, string name, object arg)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
                methods[(type, name)] = method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            if (method != null)
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { arg }, null);
        }
    }
}
