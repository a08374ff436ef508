// Stand-in for the game engine's objects (UnityEngine): game objects, their components and
// hierarchy, Instantiate and Destroy. It is not the engine: nothing is drawn, and Engine.Frame,
// called by the host, runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        internal virtual Object Clone() => (Object)MemberwiseClone();

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.position, original.transform.rotation);

        /// <summary>
        /// Copies the object with its children and their components. References that point into
        /// the original's hierarchy are pointed at the copy's parts; the copy has no parent, and
        /// its behaviours get OnEnable at once when it is active.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            foreach (Object part in map.Values)
            {
                for (Type type = part.GetType(); type != typeof(object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(part) is Object value && map.TryGetValue(value, out Object inCopy))
                            field.SetValue(part, inCopy);
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Enable(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, original.activeSelf);
            map[original] = copy;
            foreach (Component part in original.components)
            {
                Component clone = part == original.transform ? copy.transform : (Component)part.Clone();
                if (clone is Transform t)
                {
                    t.position = part.transform.position;
                    t.eulerAngles = part.transform.eulerAngles;
                    t.localScale = part.transform.localScale;
                }
                else
                    copy.Attach(clone);
                map[part] = clone;
            }
            foreach (Transform child in original.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>Removes the object and its children at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.doomed.Add((GameObject)obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool active)
        {
            this.name = name;
            this.active = active;
            Engine.objects.Add(this);
            transform = new Transform();
            Attach(transform);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy)
                Engine.Enable(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T();
            Attach(part);
            if (part is MonoBehaviour behaviour && behaviour.isActiveAndEnabled)
                Engine.Call(behaviour, "OnEnable");
            return part;
        }

        internal void Attach(Component part)
        {
            part.gameObject = this;
            components.Add(part);
            if (part is MonoBehaviour behaviour)
            {
                behaviour.started = false;
                Engine.behaviours.Add(behaviour);
            }
        }

        /// <summary>Calls the named method on every script of this object that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
                Engine.Call(script, methodName);
        }

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool isActiveAndEnabled => isEnabled && gameObject.activeInHierarchy;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                bool was = isActiveAndEnabled;
                isEnabled = value;
                if (!was && isActiveAndEnabled && this is MonoBehaviour script)
                    Engine.Call(script, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Writes to the engine's log, standard error here.</summary>
        public static void print(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Position, turn and scale, kept as plain values; a parent does not move its children.</summary>
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Quaternion rotation
        {
            get => Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            set => eulerAngles = value.eulerAngles;
        }

        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    /// <summary>The anchors of a UI element; nothing is laid out.</summary>
    public class RectTransform : Component
    {
        public Vector2 anchorMin;
        public Vector2 anchorMax;
    }
}
