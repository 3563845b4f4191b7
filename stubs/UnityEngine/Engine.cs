// Stand-in for the Unity engine: the host side. The engine's frame loop, object registry,
// coroutines, invokes and end-of-frame work; Engine itself is not a Unity type.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Host side: what the engine does between the scripts. RunFrames advances the clock and
    /// calls Start, Update, due coroutines and invokes, then ends the frame.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public double due;
            public float repeatRate;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        internal static readonly List<Routine> invokes = new List<Routine>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static bool quitRequested;
        static int frame;

        /// <summary>A new launch: no objects, time 0 in the named scene, no ad ready. Prefs stay.</summary>
        public static void Reset(string sceneName)
        {
            foreach (GameObject g in objects.ToList()) DestroyNow(g);
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            Time.now = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            frame = 0;
            quitRequested = false;
            Application.hasQuit = false;
            Application.openedURL = null;
            Input.mouseHeld = false;
            Input.mousePosition = default;
            Advertisement.SetReady(false);
            Advertisement.shownCount = 0;
            SceneManager.active = sceneName;
            SceneManager.pending = null;
        }

        /// <summary>Runs count frames of frameLength seconds each (scaled by Time.timeScale).</summary>
        public static void RunFrames(int count, float frameLength)
        {
            for (int i = 0; i < count; i++)
            {
                frame++;
                Time.deltaTime = frameLength * Time.timeScale;
                Time.now += Time.deltaTime;
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (!b.started && Runs(b))
                    {
                        b.started = true;
                        Call(b, "Start", null);
                    }
                }
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (b.started && Runs(b)) Call(b, "Update", null);
                }
                // Destroyed owners are dropped at the end of each frame, so every owner here is live.
                foreach (Routine r in routines.ToList())
                {
                    // Unlike Unity, which stops an object's coroutines when the object is
                    // deactivated, a routine here resumes whether its owner is active or not.
                    if (r.frame < frame && Due(r.due) && routines.Remove(r)) Resume(r);
                }
                foreach (Routine r in invokes.ToList())
                {
                    if (!Due(r.due)) continue;
                    if (r.repeatRate < 0) invokes.Remove(r);
                    else r.due += r.repeatRate;
                    Call(r.owner, r.method, null);
                }
                EndOfFrame();
            }
        }

        static bool Due(double due) => Time.now + 1e-6 >= due;
        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void EndOfFrame()
        {
            foreach (var d in destroys.ToList())
            {
                if (Due(d.due) && destroys.Remove(d)) DestroyNow(d.target);
            }
            Input.heldLastFrame = Input.mouseHeld;
            if (quitRequested)
            {
                quitRequested = false;
                foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationQuit", null);
                PlayerPrefs.Save();
                Application.hasQuit = true;
            }
            if (SceneManager.pending != null)
            {
                // Unlike Unity's LoadScene, which also loads the new scene's objects, this only
                // clears old roots that are neither kept nor assets and renames the active scene;
                // the new scene stays empty until the host builds it.
                foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.kept && !g.asset).ToList()) DestroyNow(g);
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = null;
            }
            invokes.RemoveAll(r => r.owner.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();
        static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Runs Awake once for each component of the object and its active children.</summary>
        internal static void Awaken(GameObject g)
        {
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (b.awoken) continue;
                b.awoken = true;
                Call(b, "Awake", null);
            }
            foreach (Transform child in g.transform.children.ToList())
            {
                if (child.gameObject.activeSelf) Awaken(child.gameObject);
            }
        }

        static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                g.transform.parent = null;
                objects.Remove(g);
            }
            else if (target is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            target.destroyed = true;
        }

        internal static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.frame = frame;
            // Every yielded value other than WaitForSeconds waits one frame here, whereas Unity
            // gives other yield instructions, such as WaitForFixedUpdate or a nested coroutine,
            // their own waits.
            r.due = Time.now + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0f);
            routines.Add(r);
        }

        /// <summary>Calls a method by name, private too, with the argument if it takes one.</summary>
        internal static void Call(MonoBehaviour target, string name, object arg)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (MethodInfo m in target.GetType().GetMethods(flags).Where(m => m.Name == name))
            {
                var parameters = m.GetParameters();
                if (parameters.Length == 0 || (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(arg)))
                {
                    m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null : new[] { arg }, null);
                    return;
                }
            }
        }
    }
}
