// Stands in for Unity's engine: the player loop that the host drives. It loads a scene by having the
// host lay it out, runs frames (trigger messages, Start, Update, due coroutines, a requested scene
// load), calls the scripts' button methods and holds the input that the host feeds in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static string[] levels;
        public static Action<int> layOut;
        public static int loadedLevel;
        internal static int? requested;
        internal static long frame;
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 acceleration;
        public static string openedUrl;
        public static bool quit;

        internal static List<GameObject> objects = new List<GameObject>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<(MonoBehaviour owner, IEnumerator routine, long due)> routines = new List<(MonoBehaviour, IEnumerator, long)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>The live, active objects of the scene, parents before their children.</summary>
        public static IEnumerable<GameObject> Live() => objects.Where(o => o.activeInHierarchy);

        static List<T> Scene<T>() => Live().SelectMany(o => o.components.OfType<T>()).ToList();

        /// <summary>Takes a built object and its children out of the scene, to be instantiated later.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            objects.Remove(prefab);
            prefab.transform.children.ForEach(child => Prefab(child.gameObject));
            return prefab;
        }

        public static void Load(int level)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            started.Clear();
            routines.Clear();
            touching.Clear();
            loadedLevel = level;
            layOut(level);
        }

        public static void Frame()
        {
            frame++;
            List<Collider> colliders = Scene<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    // Contact here is any two colliders whose positions differ by less than 1 on
                    // every axis, whatever their shapes, sizes or trigger flags; Unity overlaps
                    // the actual collider volumes and needs a trigger and a rigidbody before it
                    // sends OnTriggerEnter. Example: positions (0,0,0) and (0.5,0,0.9) touch, but
                    // (0,0,0) and (0,0,1) do not.
                    if (a.gameObject.destroyed || b.gameObject.destroyed || Math.Abs(d.x) >= 1 || Math.Abs(d.y) >= 1 || Math.Abs(d.z) >= 1)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        Send(a, b);
                        Send(b, a);
                    }
                }
            }
            touching = now;
            foreach (MonoBehaviour script in Scene<MonoBehaviour>())
            {
                if (script.enabled && Running(script) && started.Add(script))
                {
                    script.GetType().GetMethod("Start", Methods)?.Invoke(script, null);
                }
            }
            foreach (MonoBehaviour script in Scene<MonoBehaviour>())
            {
                if (script.enabled && Running(script) && started.Contains(script))
                {
                    script.GetType().GetMethod("Update", Methods)?.Invoke(script, null);
                }
            }
            var due = routines.Where(r => r.due <= frame).ToList();
            routines.RemoveAll(r => r.due <= frame);
            due.ForEach(r => Run(r.owner, r.routine));
            LoadRequested();
        }

        /// <summary>Calls the public method of the scene's script that has it, as a button does.</summary>
        public static bool Click(string method)
        {
            MonoBehaviour script = Scene<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) != null);
            script?.GetType().GetMethod(method).Invoke(script, null);
            LoadRequested();
            return script != null;
        }

        static void LoadRequested()
        {
            if (requested is int level)
            {
                requested = null;
                Load(level);
            }
        }

        static bool Running(Component component) => !component.gameObject.destroyed && component.gameObject.activeInHierarchy;

        static void Send(Collider to, Collider other)
        {
            foreach (MonoBehaviour script in to.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (!to.gameObject.destroyed && !other.gameObject.destroyed)
                {
                    script.GetType().GetMethod("OnTriggerEnter", Methods)?.Invoke(script, new object[] { other });
                }
            }
        }

        // Runs the routine up to its next yield; after WaitForSeconds(t) it goes on in the first frame
        // at least t later, after any other yield in the next frame.
        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.destroyed && routine.MoveNext())
            {
                // WaitForSeconds is turned into whole frames at a fixed 60 per second, unlike
                // Unity, which waits on scaled game time: 0.5 s gives ceil(30 - 0.001) = 30
                // frames, and 0.01 s gives the minimum of 1.
                long wait = routine.Current is WaitForSeconds w ? Math.Max(1, (long)Math.Ceiling(w.seconds * 60 - 0.001)) : 1;
                routines.Add((owner, routine, frame + wait));
            }
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.components = original.components.Select(c => c.Clone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.parent = parent;
            original.transform.children.ForEach(child => Copy(child.gameObject, copy.transform));
            return copy;
        }

        internal static void Remove(GameObject obj)
        {
            obj.destroyed = true;
            objects.Remove(obj);
            obj.transform.children.ToList().ForEach(child => Remove(child.gameObject));
            obj.transform.parent = null;
        }
    }
}
