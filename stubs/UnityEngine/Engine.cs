// Stand-in for the Unity engine: the frame loop, the clock, the keyboard and coroutines. Engine is
// the stand-in's own handle for the program that plays a scene: it holds the keys and steps frames.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { A, D, G, S, W, Z, Space }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 in Update too, unlike Unity, where only FixedUpdate sees a fixed step.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return frameCount * deltaTime; } }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        // Where sounds are written as they play.
        public static TextWriter output = System.Console.Out;
        static List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        /// <summary>
        /// Plays that many frames with the given keys held.
        /// </summary>
        public static void Step(int frames, params KeyCode[] keys)
        {
            for (int i = 0; i < frames; i++)
            {
                Input.heldBefore = Input.held;
                Input.held = new HashSet<KeyCode>(keys);
                Time.frameCount++;
                // One FixedUpdate runs per frame and no Awake or OnEnable is sent, unlike Unity,
                // which sends Awake and may run FixedUpdate zero or several times a frame.
                SendAll("Start");
                SendAll("FixedUpdate");
                Physics2D.Step();
                SendAll("Update");
                ResumeRoutines();
            }
        }

        internal static void Clear()
        {
            objects.Clear();
            routines.Clear();
            Physics2D.contacts.Clear();
        }

        static void SendAll(string message)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>())
                {
                    Send(behaviour, message, null);
                }
            }
        }

        /// <summary>
        /// Calls the message by name, private ones included, starting the behaviour first if it
        /// has not started; inactive objects and disabled behaviours get nothing.
        /// </summary>
        internal static void Send(MonoBehaviour behaviour, string message, object argument)
        {
            // Disabled behaviours get no trigger or collision messages here, unlike Unity, which
            // sends those to disabled MonoBehaviours too.
            if (!behaviour.gameObject.activeInHierarchy || !behaviour.enabled) { return; }
            if (!behaviour.started)
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            if (message != "Start") { Call(behaviour, message, argument); }
        }

        static void Call(MonoBehaviour behaviour, string message, object argument)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] arguments = argument == null ? null : new[] { argument };
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
            routine.frame = Time.frameCount;
        }

        static void ResumeRoutines()
        {
            foreach (Routine routine in routines.ToArray())
            {
                if (!routine.owner.gameObject.activeInHierarchy) { routines.Remove(routine); }
                else if (routine.frame < Time.frameCount && Time.time >= routine.resumeAt) { Advance(routine); }
            }
        }
    }
}
