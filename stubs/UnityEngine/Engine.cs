// Stand-in for the Unity engine's player loop: the one frame loop that play and the tests drive.
// Awake when a component meets an active object, Start once before its first Update, Update on
// the scripts of active objects, timed and end-of-frame Destroy with OnDestroy; messages are found
// by name, and an exception in one script's message is reported and the frame goes on.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>Every exception a script's message threw, as "script.message: error".</summary>
        public static readonly List<string> errors = new List<string>();
        /// <summary>Game time since the last Reset, in scaled seconds.</summary>
        public static float time;

        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();

        /// <summary>Empties the scene, for a new run.</summary>
        public static void Reset()
        {
            objects.Clear();
            errors.Clear();
            doomed.Clear();
            time = 0f;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
        }

        /// <summary>Waits that many seconds of real time, in frames of 1/60 s.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60f);
            for (int i = 0; i < frames; i++) Frame(1f / 60f);
        }

        public static void Frame(float length)
        {
            Time.deltaTime = length * Time.timeScale;
            time += Time.deltaTime;
            Starts();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (go.activeSelf && !go.destroyed && !c.destroyed && c.started) Send(c, "Update");
            EndOfFrame();
        }

        /// <summary>Runs Start on every script of an active object that has not started yet.</summary>
        public static void Starts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (GameObject go in objects.ToArray())
                    foreach (Component c in go.components.ToArray())
                        if (go.activeSelf && !go.destroyed && !c.destroyed && !c.started)
                        {
                            c.started = true;
                            any = true;
                            Send(c, "Start");
                        }
            }
        }

        /// <summary>Sends a message such as OnTriggerEnter to every script of an object.</summary>
        public static void Send(GameObject go, string message, params object[] args)
        {
            foreach (Component c in go.components.ToArray())
                if (!c.destroyed) Send(c, message, args);
        }

        /// <summary>Applies the Destroy calls that are due.</summary>
        public static void EndOfFrame()
        {
            foreach (var d in doomed.ToArray())
                if (d.at <= time)
                {
                    doomed.Remove(d);
                    Remove(d.obj);
                }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if ((object)obj != null) doomed.Add((obj, time + delay));
        }

        static void Remove(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            // As in Unity, a script that woke gets OnDestroy while it can still reach its object.
            foreach (Component c in (object)go != null ? go.components.ToArray() : new[] { comp })
                if (c.awoken && !c.destroyed) Send(c, "OnDestroy");
            obj.destroyed = true;
            if ((object)go != null)
            {
                objects.Remove(go);
                foreach (Component c in go.components) c.destroyed = true;
            }
            if ((object)comp != null) comp.owner.components.Remove(comp);
        }

        internal static void Awake(Component c)
        {
            if (c.awoken) return;
            c.awoken = true;
            Send(c, "Awake");
        }

        /// <summary>Sends a message, or calls a method, on one script, reporting what it throws.</summary>
        public static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), message);
            if (m == null) return;
            try
            {
                m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                string line = c.GetType().Name + "." + message + ": " + inner.GetType().Name + ": " + inner.Message;
                errors.Add(line);
                Console.Error.WriteLine(line);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> found = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string message)
        {
            if (found.TryGetValue((type, message), out MethodInfo m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(Component); t = t.BaseType)
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == message && m == null) m = candidate;
            found[(type, message)] = m;
            return m;
        }
    }
}
