// Stand-in for the Unity engine, which does not run here: the clock, the frame loop and the
// coroutines that it resumes.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public object wait;
            public double until;
        }

        static readonly List<Routine> s_Routines = new List<Routine>();
        static double s_dTime;

        internal static int frameCount { get; private set; }

        /// <summary>
        /// The stand-in's own member, in the engine's place: the host runs one frame that moves
        /// the clock on by the given seconds, and every coroutine whose wait is over resumes.
        /// </summary>
        public static void Step(float seconds)
        {
            s_dTime += seconds;
            frameCount++;
            foreach (Routine routine in s_Routines.ToList())
            {
                bool ready = routine.wait switch
                {
                    WaitForSeconds _ => s_dTime >= routine.until,
                    AssetBundleCreateRequest request => request.isDone,
                    _ => true,
                };
                if (ready && s_Routines.Contains(routine))
                    Run(routine);
            }
        }

        internal static void Start(MonoBehaviour owner, string name, IEnumerator body)
        {
            var routine = new Routine { owner = owner, name = name, body = body };
            s_Routines.Add(routine);
            Run(routine);
        }

        internal static void Stop(MonoBehaviour owner, string name) => s_Routines.RemoveAll(r => r.owner == owner && r.name == name);

        static void Run(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                s_Routines.Remove(routine);
                return;
            }
            routine.wait = routine.body.Current;
            if (routine.wait is WaitForSeconds wait)
                routine.until = s_dTime + wait.seconds;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void LogError(object message) => System.Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
