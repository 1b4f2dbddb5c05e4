/*
 * Stand-in for the Unity engine, which can't be had here: the object tree and its components, with
 * only the members that the game's scripts and the example use. ConsolePlayer runs it.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Acts at the end of the frame, as the engine's does.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ConsolePlayer.destroyed.Add(obj);
        }

        /// <summary>
        /// Copies the tree with its components' field values, named as the engine names a copy; it
        /// gets Awake if it is active.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject copy = (original as GameObject).copy();
            copy.name += "(Clone)";
            copy.transform.SetParent(parent);
            ConsolePlayer.awaken(copy);
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<RectTransform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// An object first activated after the scene has loaded gets Awake here.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && value)
            {
                ConsolePlayer.awaken(this);
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal GameObject copy()
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.components.Clear();
            foreach (Component component in components)
            {
                copy.components.Add(component.copy(copy));
            }
            copy.transform = (Transform)copy.components[0];
            foreach (Transform child in transform.children)
            {
                child.gameObject.copy().transform.SetParent(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component copy(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    /// <summary>
    /// Every transform is a RectTransform. Positions are kept as set; nothing is laid out.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        private Vector3 angles;

        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// Read back in [0, 360), as the engine's are.
        /// </summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(wrap(value.x), wrap(value.y), wrap(value.z)); }
        }

        private static float wrap(float angle)
        {
            angle %= 360f;
            return angle < 0 ? angle + 360f : angle;
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        /// <summary>
        /// Takes a '/' path below this transform, skips empty segments and finds inactive children
        /// too; null where there is none.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length > 0)
                {
                    current = current.children.Find(child => child.name == part);
                    if (current == null)
                    {
                        return null;
                    }
                }
            }
            return current;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }

        internal override Component copy(GameObject owner)
        {
            Transform copy = (Transform)base.copy(owner);
            copy.children = new List<Transform>();
            copy.parent = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 offsetMax;

        public Rect rect
        {
            get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// The enumerator is stepped once a frame after Update while the object is active; an
        /// inactive object's coroutine does not start.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject.activeInHierarchy)
            {
                ConsolePlayer.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
            }
        }
    }

    /// <summary>
    /// Knows the panels' "state" flag alone: set to false, it plays the close clip, which ends on
    /// the next frame (see ConsolePlayer).
    /// </summary>
    public class Animator : Behaviour
    {
        internal bool state;

        public void SetBool(string name, bool value)
        {
            state = value;
            if (!value)
            {
                ConsolePlayer.closing.Add(this);
            }
        }
    }

    /// <summary>
    /// The clips are blank: one that does not loop plays for a second.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private bool playing;
        private float endTime;

        public bool loop;
        public bool mute;

        public bool isPlaying
        {
            get { return playing && (loop || Time.time < endTime); }
        }

        public void Play()
        {
            playing = true;
            endTime = Time.time + 1f;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class CanvasGroup : Behaviour
    {
    }

    public class Sprite : Object
    {
    }
}
