// Stand-in for the game engine's player loop (UnityEngine). The host builds the scene and calls
// Frame for each frame; there is no clock, no input system and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<GameObject> doomed = new List<GameObject>();

        /// <summary>
        /// Runs one frame: atStart (the host's input) first, then Start once for each behaviour
        /// not yet started and Update for each enabled behaviour of an active object, in creation
        /// order, then the destructions asked for. What is made during the frame runs from the
        /// next one.
        /// </summary>
        public static void Frame(Action atStart = null)
        {
            MonoBehaviour[] live = behaviours.ToArray();
            atStart?.Invoke();
            foreach (MonoBehaviour script in live)
            {
                if (!script.started && script.isActiveAndEnabled)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in live)
            {
                if (script.started && script.isActiveAndEnabled)
                    Call(script, "Update");
            }
            foreach (GameObject obj in doomed.ToArray())
                Remove(obj);
            doomed.Clear();
        }

        /// <summary>Forgets every object, for a new scene.</summary>
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            doomed.Clear();
        }

        static void Remove(GameObject obj)
        {
            if (obj.destroyed)
                return;
            foreach (Transform child in obj.transform.children.ToArray())
                Remove(child.gameObject);
            obj.transform.SetParent(null);
            obj.destroyed = true;
            objects.Remove(obj);
            foreach (Component part in obj.components)
            {
                part.destroyed = true;
                if (part is MonoBehaviour script)
                    behaviours.Remove(script);
            }
        }

        internal static void Enable(GameObject root)
        {
            foreach (MonoBehaviour script in root.components.OfType<MonoBehaviour>().ToArray())
            {
                if (script.isActiveAndEnabled)
                    Call(script, "OnEnable");
            }
            foreach (Transform child in root.transform.children.ToArray())
                Enable(child.gameObject);
        }

        internal static void Call(MonoBehaviour script, string method)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            info?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
