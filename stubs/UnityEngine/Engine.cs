/*
 * Stand-in for the Unity player's frame loop and scene loading (and Application,
 * SceneManagement). A frame calls Awake on new behaviours, Start before a behaviour's first
 * Update, runs the UI events, Update on every live behaviour, then the trigger contacts, the
 * destroys and a scene switch. The host registers a builder for each scene name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static string sceneName = "";
        internal static string nextScene;
        private static Dictionary<string, Action> builders = new Dictionary<string, Action>();

        // Every live object, children included.
        public static IReadOnlyList<GameObject> Objects { get { return live; } }

        public static void AddScene(string name, Action build)
        {
            builders[name] = build;
        }

        // Drops every object not kept by DontDestroyOnLoad and builds the scene; a name with no
        // builder gives an empty scene.
        public static void Open(string name)
        {
            foreach (GameObject obj in live.ToArray())
            {
                if (obj.transform.parent == null && !obj.kept) { Drop(obj); }
            }
            sceneName = name;
            if (builders.TryGetValue(name, out Action build)) { build(); }
        }

        public static void Frame(Action uiEvents = null)
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject obj in live)
            {
                foreach (Component c in obj.components)
                {
                    if (c is MonoBehaviour b) { all.Add(b); }
                }
            }
            foreach (MonoBehaviour b in all)
            {
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            }
            foreach (MonoBehaviour b in all)
            {
                if (!b.started) { b.started = true; Send(b, "Start"); }
            }
            if (uiEvents != null) { uiEvents(); }
            foreach (MonoBehaviour b in all)
            {
                Send(b, "Update");
            }
            Physics2D.Touch();
            foreach (GameObject obj in doomed)
            {
                if (live.Contains(obj)) { Drop(obj); }
            }
            doomed.Clear();
            Input.EndFrame();
            if (nextScene != null)
            {
                string name = nextScene;
                nextScene = null;
                Open(name);
            }
        }

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) { m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null); }
        }

        private static void Drop(GameObject obj)
        {
            foreach (Transform child in obj.transform.children.ToArray()) { Drop(child.gameObject); }
            if (obj.transform.parent != null) { obj.transform.parent.children.Remove(obj.transform); }
            live.Remove(obj);
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        // There is no browser here: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.sceneName };
        }

        // The switch happens at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}
