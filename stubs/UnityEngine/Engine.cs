// Stand-in for Unity's player loop, driven by the host (the example): it runs frames on its own clock,
// presses keys, and builds a scene's objects when SceneManager loads it. Unity is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Timer
        {
            public MonoBehaviour owner;
            public double due;
            public IEnumerator routine;
            public string method;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        // Seconds since the host began.
        public static double time { get; private set; }

        // Builds the objects of the scene with this build index, as the scene file holds them.
        public static Action<int> sceneBuilder;

        // Destroys every object, kept ones too, and stops the clock's timers: a new run of the player.
        public static void Reset()
        {
            objects.ToList().ForEach(Object.Destroy);
            timers.Clear();
            keysDown.Clear();
            time = 0;
        }

        // The key is down in the next frame only.
        public static void PressKey(KeyCode key) => keysDown.Add(key);

        // One frame: Awake on each new behaviour (all before any Start), Start, Update,
        // then the coroutines and InvokeRepeating calls that fell due.
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            foreach (var b in Behaviours().Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours())
                if (b)
                    Call(b, "Update");
            foreach (var t in timers.Where(t => t.due <= time).ToList())
            {
                if (!t.owner)
                    timers.Remove(t);
                else if (t.routine != null)
                {
                    timers.Remove(t);
                    Resume(t.owner, t.routine);
                }
                else
                {
                    t.due += t.rate;
                    Call(t.owner, t.method);
                }
            }
            keysDown.Clear();
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();

        // Runs a coroutine up to its next yield; a WaitForSeconds brings it back when that time is up.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                timers.Add(new Timer { owner = owner, routine = routine, due = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
        }

        // Calls a method by name, private ones too, as Unity's messages do; nothing when there is none.
        internal static void Call(MonoBehaviour target, string methodName, params object[] args)
        {
            var method = target.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
