// A stand-in for the Unity engine: its frame loop, which whoever plays the host drives one frame at a time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due, float rate)> invokes = new();
        internal static readonly List<(Object obj, float due)> destroys = new();
        const float FixedStep = 0.02f;
        // Kept in double, so that the float rounding of each frame's deltaTime does not pile up
        // and drop or add physics steps over a long run.
        static double clock, fixedTime;

        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            Time.time = Time.deltaTime = 0;
            clock = fixedTime = 0;
        }

        public static void Step(float deltaTime)
        {
            var frame = objects.ToArray();
            Time.time = (float)(clock += deltaTime);
            foreach (var component in Live(frame, false))
            {
                component.started = true;
                Send(component, "Start");
            }
            Time.deltaTime = FixedStep;
            // The margin keeps the rounding of a float deltaTime from dropping a physics step.
            for (; fixedTime + FixedStep <= clock + 1e-4; fixedTime += FixedStep)
                Broadcast(frame, "FixedUpdate");
            Time.deltaTime = deltaTime;
            Broadcast(frame, "Update");
            for (int i = 0; i < invokes.Count; i++)
            {
                var (target, method, due, rate) = invokes[i];
                if (due > Time.time || !target.gameObject.active) continue;
                if (rate > 0) invokes[i] = (target, method, due + rate, rate);
                else invokes.RemoveAt(i--);
                Send(target, method);
            }
            Broadcast(frame, "LateUpdate");
            foreach (var (obj, _) in destroys.Where(d => d.due <= Time.time))
            {
                obj.destroyed = true;
                if (obj is GameObject gone)
                {
                    objects.Remove(gone);
                    gone.components.ForEach(c => c.destroyed = true);
                }
            }
            destroys.RemoveAll(d => d.due <= Time.time);
            invokes.RemoveAll(p => !p.target);
        }

        static IEnumerable<Component> Live(GameObject[] frame, bool started) =>
            frame.Where(o => o && o.active).SelectMany(o => o.components.ToArray()).Where(c => c && c.started == started);

        static void Broadcast(GameObject[] frame, string message)
        {
            foreach (var component in Live(frame, true)) Send(component, message);
        }

        // Messages are found by name, public or not, as Unity finds them.
        static void Send(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
