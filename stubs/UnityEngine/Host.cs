// Stand-in for the Unity engine: Host does the part of Unity's player. It holds the scene's
// objects and runs its frames (Start, bodies and contacts, Update, coroutines, then destroys and a
// scene change), and, for the example and the tests, it builds objects as a loaded scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        const double Epsilon = 1e-6;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static Dictionary<(int, int), (Collider2D a, Collider2D b)> touching = new Dictionary<(int, int), (Collider2D, Collider2D)>();

        /// <summary>A fresh start: no objects, no saved settings, normal time, the named scene.</summary>
        public static void Reset(string sceneName = "")
        {
            ClearScene();
            doomed.Clear();
            PlayerPrefs.ints.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Time.now = 0;
            Time.frameCount = 0;
            AudioListener.volume = 1;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            Input.keyDown = null;
            Input.mouseDown = false;
            Input.mousePosition = new Vector3();
            SceneManager.active = sceneName;
            SceneManager.pending = null;
        }

        /// <summary>A new object in the scene holding a T, its unset references wired.</summary>
        public static T Add<T>(string name = null) where T : Component
        {
            T c = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
            Wire(c);
            return c;
        }

        /// <summary>An object kept out of play, to be copied by Instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>Gives each unset public GameObject, Transform, Animator, Text and Rigidbody2D
        /// reference a fresh object of the scene named after the field.</summary>
        public static void Wire(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                if (f.GetValue(c) != null)
                {
                    continue;
                }
                if (t == typeof(GameObject))
                {
                    f.SetValue(c, new GameObject(f.Name));
                }
                else if (t == typeof(Transform))
                {
                    f.SetValue(c, new GameObject(f.Name).transform);
                }
                else if (t == typeof(Animator) || t == typeof(Text) || t == typeof(Rigidbody2D))
                {
                    f.SetValue(c, new GameObject(f.Name).AddComponent(t));
                }
            }
        }

        /// <summary>The key reads as pressed down during the next frame.</summary>
        public static void Press(KeyCode key)
        {
            Input.keyDown = key;
        }

        /// <summary>The left button reads as pressed down at the point during the next frame.</summary>
        public static void Click(Vector3 screenPosition)
        {
            Input.mouseDown = true;
            Input.mousePosition = screenPosition;
        }

        /// <summary>Runs frames of the given length until the seconds have passed.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (int n = (int)Math.Ceiling(seconds / step - 1e-3); n > 0; n--)
            {
                Frame(step);
            }
        }

        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> live = Behaviours();
            // Start is the only set-up message sent when a behaviour first runs; Awake and
            // OnEnable are never called here, unlike Unity, which calls both before Start.
            foreach (MonoBehaviour b in live.Where(b => !b.started && Runs(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (GameObject go in Objects.Where(go => go.activeSelf).ToList())
            {
                if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                {
                    go.transform.position += body.velocity * Time.deltaTime;
                }
            }
            Contacts();
            // Update is the only per-frame message; FixedUpdate and LateUpdate are never called
            // here, unlike Unity, which calls both.
            foreach (MonoBehaviour b in live.Where(b => b.started && Runs(b)))
            {
                Call(b, "Update");
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                foreach (Routine r in b.routines.ToArray())
                {
                    if (b.routines.Contains(r) && r.frame < Time.frameCount && Time.now + Epsilon >= r.resumeAt)
                    {
                        Advance(b, r);
                    }
                }
            }
            foreach (var d in doomed.ToArray())
            {
                if (d.at <= Time.now + Epsilon)
                {
                    doomed.Remove(d);
                    Kill(d.obj);
                }
            }
            if (SceneManager.pending != null)
            {
                ClearScene();
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = null;
            }
            Input.keyDown = null;
            Input.mouseDown = false;
        }

        /// <summary>Runs the coroutine up to its next yield and notes when it may go on.</summary>
        internal static void Advance(MonoBehaviour b, Routine r)
        {
            r.frame = Time.frameCount;
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(b, r.name, e);
                more = false;
            }
            if (!more)
            {
                b.routines.Remove(r);
                return;
            }
            r.resumeAt = r.body.Current is WaitForSeconds wait ? Time.now + wait.seconds : Time.now;
        }

        internal static void Destroy(Object obj, float t)
        {
            doomed.Add((obj, Time.now + t));
        }

        internal static T Instantiate<T>(T original, Vector3 position) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.localScale = source.transform.localScale;
            Dictionary<Object, Object> map = new Dictionary<Object, Object> { [source] = copy, [source.transform] = copy.transform };
            foreach (Component c in source.components.Where(c => c is not Transform))
            {
                Component cc = c is Animator ? new Animator() : (Component)c.Copy();
                cc.gameObject = copy;
                if (cc is MonoBehaviour b)
                {
                    b.started = false;
                    b.routines = new List<Routine>();
                }
                copy.components.Add(cc);
                map[c] = cc;
            }
            // References to the original or its own components point at the copy's, as in Unity.
            foreach (Component cc in copy.components)
            {
                for (Type t = cc.GetType(); t.Assembly != typeof(Host).Assembly; t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(AnyInstance | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(cc) is Object o && map.TryGetValue(o, out Object mapped))
                        {
                            f.SetValue(cc, mapped);
                        }
                    }
                }
            }
            return (T)map[original];
        }

        internal static List<Collider2D> Colliders()
        {
            return Objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Runs(MonoBehaviour b)
        {
            return b && b.enabled && b.gameObject.activeSelf;
        }

        static void Contacts()
        {
            List<Collider2D> colliders = Colliders();
            var now = new Dictionary<(int, int), (Collider2D a, Collider2D b)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    bool body = a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null;
                    if (a.gameObject != b.gameObject && body && a.Overlaps(b))
                    {
                        now[(Math.Min(a.id, b.id), Math.Max(a.id, b.id))] = (a, b);
                    }
                }
            }
            foreach (var (key, (a, b)) in now)
            {
                bool stay = touching.ContainsKey(key);
                if (a.isTrigger || b.isTrigger)
                {
                    string message = stay ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    Send(a, message, b);
                    Send(b, message, a);
                }
                else if (!stay)
                {
                    // Solid contacts get only OnCollisionEnter2D here; OnCollisionStay2D and
                    // OnCollisionExit2D are never sent, unlike Unity, which sends both.
                    Send(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            foreach (var (key, (a, b)) in touching)
            {
                if (!now.ContainsKey(key) && (a.isTrigger || b.isTrigger))
                {
                    Send(a, "OnTriggerExit2D", b);
                    Send(b, "OnTriggerExit2D", a);
                }
            }
            touching = now;
        }

        /// <summary>Contact messages go to every behaviour of the object, enabled or not.</summary>
        static void Send(Collider2D to, string message, object other)
        {
            if (to && to.gameObject.activeSelf)
            {
                foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    Call(b, message, other);
                }
            }
        }

        /// <summary>Calls the method of that name whatever its access; an exception is logged and
        /// the frame goes on, as in Unity.</summary>
        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(method, AnyInstance);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Report(b, method, e.InnerException);
            }
        }

        static void Report(MonoBehaviour b, string method, Exception e)
        {
            Console.Error.WriteLine($"{b.GetType().Name}.{method}: {e.GetType().Name}: {e.Message}");
        }

        static void ClearScene()
        {
            foreach (GameObject go in Objects.ToArray())
            {
                Kill(go);
            }
            touching.Clear();
        }

        static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                    (c as MonoBehaviour)?.routines.Clear();
                }
                Objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                (c as MonoBehaviour)?.routines.Clear();
            }
        }
    }
}
