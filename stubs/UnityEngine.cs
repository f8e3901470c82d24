// Stand-in for the Unity engine, which no registry serves and which is not rebuilt: plain objects
// with only the members that the mod and the example host call. Nothing renders; a frame runs when
// the host calls MonoBehaviour.RunFrame.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; } = "";

        /// <summary>
        /// Takes a component off its GameObject, or every component off a GameObject, and sends
        /// each one OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                foreach (Component component in gameObject.components.ToArray()) Destroy(component);
            else if (obj is Component component && component.gameObject.components.Remove(component))
                Send(component, "OnDestroy");
        }

        /// <summary>
        /// Calls a message method such as Awake, private or not, as the engine does.
        /// </summary>
        internal static void Send(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; } = null!;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();

        public GameObject(string name) => this.name = name;

        /// <summary>
        /// Sends Awake to the new component. fill sets its fields before that, as a loaded scene
        /// does.
        /// </summary>
        public T AddComponent<T>(Action<T>? fill = null) where T : Component, new()
        {
            T component = new() { gameObject = this };
            components.Add(component);
            fill?.Invoke(component);
            Send(component, "Awake");
            return component;
        }

        public T? GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        private static readonly List<IEnumerator> coroutines = new();
        /// <summary>
        /// Work that other threads hand to the thread that runs the frames.
        /// </summary>
        internal static readonly ConcurrentQueue<Action> mainThreadWork = new();

        /// <summary>
        /// Runs the routine up to its first yield now; each frame then steps it once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add(routine);
        }

        /// <summary>
        /// One frame, called by the host: the work handed to the main thread runs, then each
        /// running coroutine steps once.
        /// </summary>
        public static void RunFrame()
        {
            while (mainThreadWork.TryDequeue(out Action? work)) work();
            foreach (IEnumerator routine in coroutines.ToArray())
                if (!routine.MoveNext()) coroutines.Remove(routine);
        }
    }
}
