/*
 * Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
 * MonoBehaviour, Transform): only the members that the game's scripts call. Objects live in
 * Engine's scene list; Destroy takes effect at the end of the frame.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Copies a prefab with its tag, its local placement and its components' field values.
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied in this stub, and its children are not copied; Unity
            // also clones single components and copies the whole hierarchy below the object.
            GameObject src = (GameObject)original;
            GameObject obj = new GameObject(src.name + "(Clone)");
            obj.tag = src.tag;
            obj.transform.localPosition = src.transform.localPosition;
            obj.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (!(c is Transform)) { obj.components.Add(c.CopyTo(obj)); }
            }
            return obj;
        }

        public static void Destroy(Object obj)
        {
            // A component passed here fails the cast, whereas Unity's Destroy also removes a
            // single component.
            Engine.doomed.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string can be set as a tag in this stub, unlike Unity, which throws for a tag that
        /// is not defined.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.live.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.live.Find((obj) => { return obj.name == name; });
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T t) { return t; }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject obj)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = obj;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;
    }

    // Positions add up along the parents; rotation and scale don't move the children here.
    public class Transform : Component, IEnumerable
    {
        private Vector3 local;
        private Transform parentT;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Vector3 localPosition
        {
            get { return local; }
            set { local = value; }
        }

        public Vector3 position
        {
            get { return parentT == null ? local : parentT.position + local; }
            set { local = parentT == null ? value : value - parentT.position; }
        }

        // Like Unity, a new parent keeps the world position.
        public Transform parent
        {
            get { return parentT; }
            set
            {
                Vector3 p = position;
                if (parentT != null) { parentT.children.Remove(this); }
                parentT = value;
                if (value != null) { value.children.Add(this); }
                position = p;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }
}
