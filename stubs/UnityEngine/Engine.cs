// A stand-in for Unity, which cannot run here: the frame loop, messages, physics, input and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's handle on the engine: Frame runs one frame, as Unity's player loop would.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        internal static double now;
        static int frameCount;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wakeAt;
            public int frame;
        }

        /// <summary>A physics step, then Start, Update and coroutines, then a pending scene load.</summary>
        public static void Frame(float deltaTime)
        {
            frameCount++;
            now += deltaTime;
            Time.deltaTime = deltaTime;
            Input.NextFrame();
            // Physics runs before Start here, so a trigger message can reach a script whose Start
            // has not run; Unity calls Start before a script's first physics step.
            Physics(deltaTime);
            foreach (MonoBehaviour b in Scripts())
                if (!b.started && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in Scripts())
                if (b.started && b.isActiveAndEnabled)
                    Send(b, "Update");
            foreach (Routine r in routines.ToList())
                if (!r.owner || !r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (frameCount > r.frame && now >= r.wakeAt)
                    Step(r);
            SceneManagement.SceneManager.LoadPending();
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        /// <summary>Every object of the old scene is destroyed, then the new one is built and enabled.</summary>
        internal static void Load(Action build)
        {
            foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
                Object.Destroy(go);
            contacts.Clear();
            building = true;
            build();
            building = false;
            // Only OnEnable follows a build; this stub sends Awake nowhere, unlike Unity, which
            // calls Awake before OnEnable.
            foreach (MonoBehaviour b in Scripts())
                if (b.isActiveAndEnabled)
                    Send(b, "OnEnable");
        }

        internal static void Toggled(Behaviour b, bool on)
        {
            if (!building)
                Send(b, on ? "OnEnable" : "OnDisable");
        }

        /// <summary>Calls the named method, public or private, if the component's class has one.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || c.destroyed)
                return;
            object result = method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
            if (result is IEnumerator routine)
                StartCoroutine((MonoBehaviour)c, routine);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) =>
            Step(new Routine { owner = owner, body = body });

        static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.body.MoveNext())
                return;
            // Any yielded value other than WaitForSeconds waits one frame, a nested coroutine
            // included, which Unity would instead run to its end first.
            r.wakeAt = now + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            r.frame = frameCount;
            routines.Add(r);
        }

        static void Physics(float deltaTime)
        {
            foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>())
                rb.transform.position += (Vector3)rb.velocity * deltaTime;
            Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                    if ((Body(colliders[i]) || Body(colliders[j])) && Overlap(colliders[i], colliders[j]))
                        touching.Add((colliders[i], colliders[j]));
            foreach (var pair in touching)
            {
                if (!contacts.Contains(pair))
                    Touch(pair, "OnTriggerEnter2D");
                Touch(pair, "OnTriggerStay2D");
            }
            foreach (var pair in contacts.Except(touching))
                Touch(pair, "OnTriggerExit2D");
            contacts = touching;
        }

        static Rigidbody2D Body(Component c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
                if (t.GetComponent<Rigidbody2D>())
                    return t.GetComponent<Rigidbody2D>();
            return null;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            // Every collider counts as the same one-unit box whatever its size, unlike Unity,
            // which uses each collider's own shape.
            return Mathf.Abs(d.x) < 1 && Mathf.Abs(d.y) < 1;
        }

        static void Touch((Collider2D, Collider2D) pair, string message)
        {
            Tell(pair.Item1, pair.Item2, message);
            Tell(pair.Item2, pair.Item1, message);
        }

        /// <summary>The message goes to the collider's object, and to its Rigidbody2D's object where that differs.</summary>
        static void Tell(Collider2D self, Collider2D other, string message)
        {
            Rigidbody2D body = Body(self);
            foreach (GameObject go in new[] { self.gameObject, body ? body.gameObject : self.gameObject }.Distinct())
                if (go && go.activeInHierarchy)
                    foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                        Send(b, message, other);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// One table of named values: a name is both an axis and a button, as Unity's input settings make it.
    /// </summary>
    public static class Input
    {
        static readonly Dictionary<string, float> values = new Dictionary<string, float>();
        static readonly Dictionary<string, float> last = new Dictionary<string, float>();
        static readonly HashSet<string> down = new HashSet<string>();

        /// <summary>The host holds input NAME at VALUE; 0 lets go.</summary>
        public static void Hold(string name, float value) => values[name] = value;

        public static void ResetInputAxes() => values.Clear();

        internal static void NextFrame()
        {
            down.Clear();
            foreach (string name in values.Keys.Union(last.Keys).ToList())
            {
                float value = GetAxis(name);
                if (value != 0 && last.GetValueOrDefault(name) == 0)
                    down.Add(name);
                last[name] = value;
            }
        }

        public static float GetAxis(string name) => values.GetValueOrDefault(name);

        /// <summary>True in the frame where the value turned non-zero.</summary>
        public static bool GetButtonDown(string name) => down.Contains(name);

        /// <summary>
        /// A key is read as the input named like its KeyCode, in the same table as axes and
        /// buttons, unlike Unity, where keys are separate from named inputs.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
    }

    public enum KeyCode
    {
        T
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;

        public GameObject[] GetRootGameObjects() => Engine.objects.Where(o => o.transform.parent == null).ToArray();
    }

    /// <summary>The host registers how each build index is built; a load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int active = -1, pending = -1;

        public static void Register(int buildIndex, Action build) => builders[buildIndex] = build;

        public static void LoadScene(int buildIndex) => pending = buildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        internal static void LoadPending()
        {
            if (pending < 0)
                return;
            active = pending;
            pending = -1;
            Engine.Load(builders[active]);
        }
    }
}
