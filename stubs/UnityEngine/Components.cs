/*
 * Stand-in for the Unity engine's sprites, sound, 2D physics, camera, input and resources: only
 * the members that the game's scripts call, and the setters a host drives them with. There is no
 * screen or sound device: nothing is drawn, and sound prints one line of what plays or stops.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public Vector2 size;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("play " + clip.name);
        }

        public void Stop()
        {
            if (isPlaying) { Console.WriteLine("stop " + clip.name); }
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Console.WriteLine("play " + clip.name);
        }
    }

    // A box of the given size centred on the object.
    public class Collider2D : Component
    {
        public Vector2 size;

        internal bool Holds(Vector2 p, Vector2 margin)
        {
            Vector3 c = transform.position;
            return Mathf.Abs(p.x - c.x) * 2f <= size.x + margin.x && Mathf.Abs(p.y - c.y) * 2f <= size.y + margin.y;
        }
    }

    public static class Physics2D
    {
        private static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Colliders().FirstOrDefault((col) => { return col.Holds(point, new Vector2(0f, 0f)); });
        }

        // Calls OnTriggerEnter2D on both sides of each pair of boxes that began to overlap.
        internal static void Touch()
        {
            List<Collider2D> cols = Colliders();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
            {
                for (int j = i + 1; j < cols.Count; j++)
                {
                    if (!cols[i].Holds(cols[j].transform.position, cols[j].size)) { continue; }
                    now.Add((cols[i], cols[j]));
                    if (contacts.Contains((cols[i], cols[j]))) { continue; }
                    Trigger(cols[i], cols[j]);
                    Trigger(cols[j], cols[i]);
                }
            }
            contacts = now;
        }

        private static void Trigger(Collider2D col, Collider2D other)
        {
            foreach (Component c in col.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour b) { Engine.Send(b, "OnTriggerEnter2D", other); }
            }
        }

        private static List<Collider2D> Colliders()
        {
            return Engine.live.Select((obj) => { return obj.GetComponent<Collider2D>(); }).Where((col) => { return col != null; }).ToList();
        }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Input
    {
        private static HashSet<string> held = new HashSet<string>();
        private static HashSet<string> pressed = new HashSet<string>();
        private static bool clicked;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return pressed.Contains(buttonName); }
        public static bool GetMouseButtonDown(int button) { return clicked; }

        // The host holds or lets go of a button; a new hold counts as pressed in the next frame.
        public static void SetButton(string buttonName, bool hold)
        {
            if (hold && held.Add(buttonName)) { pressed.Add(buttonName); }
            if (!hold) { held.Remove(buttonName); }
        }

        // The host presses the mouse at a point for the next frame.
        public static void Click(Vector3 point)
        {
            mousePosition = point;
            clicked = true;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            clicked = false;
        }
    }

    public static class Resources
    {
        private static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // The host registers an asset under its path; a GameObject so registered is a prefab and
        // leaves the scene.
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject obj) { Engine.live.Remove(obj); }
        }

        public static Object Load(string path)
        {
            return assets.TryGetValue(path, out Object asset) ? asset : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return assets.Where((a) => { return a.Key.StartsWith(path); }).Select((a) => { return a.Value; }).OfType<T>().ToArray();
        }
    }
}
