// Stand-in for the Unity engine's player loop: it runs the game one frame at a time (Start,
// FixedUpdate with the physics step, Update, coroutines, LateUpdate, OnPreCull, OnGUI), hands in
// collisions, taps and keys, and ends destroyed objects. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double wakeAt, int frame)> coroutines = new();
        static readonly List<(Object target, double at)> doomed = new();
        static Vector2? pendingTap;
        static readonly HashSet<string> pendingKeys = new HashSet<string>();
        static double time, fixedTime;

        internal static Vector2? tap;
        internal static readonly HashSet<string> keysDown = new HashSet<string>();

        /// <summary>
        /// Every live object, active or not.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
                RunFrame();
        }

        public static void RunFrame()
        {
            Time.frameCount++;
            // Every frame lasts a fixed 0.02 seconds times the time scale, where Unity measures
            // the real time elapsed; at timeScale 0.5 each frame adds 0.01 to Time.time.
            Time.deltaTime = 0.02f * Time.timeScale;
            time += Time.deltaTime;
            Time.time = (float)time;
            tap = pendingTap;
            pendingTap = null;
            keysDown.Clear();
            keysDown.UnionWith(pendingKeys);
            pendingKeys.Clear();

            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            // Start is the only startup call here: no behaviour ever gets Awake or OnEnable as in
            // Unity.
            foreach (MonoBehaviour b in behaviours)
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }

            float frameDelta = Time.deltaTime;
            while (Time.fixedDeltaTime > 0 && fixedTime + Time.fixedDeltaTime <= time)
            {
                fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                CallAll(behaviours, "FixedUpdate");
                foreach (GameObject o in objects.ToArray())
                    if (o.activeInHierarchy)
                    {
                        o.GetComponent<Rigidbody>()?.Step(Time.fixedDeltaTime);
                        o.GetComponent<Rigidbody2D>()?.Step(Time.fixedDeltaTime);
                    }
            }
            Time.deltaTime = frameDelta;

            CallAll(behaviours, "Update");
            foreach (var c in coroutines.ToArray())
                if (c.frame < Time.frameCount && c.wakeAt <= time + 1E-6)
                {
                    coroutines.Remove(c);
                    Resume(c.owner, c.routine);
                }
            CallAll(behaviours, "LateUpdate");
            CallAll(behaviours.Where(b => b.GetComponent<Camera>() != null), "OnPreCull");
            // OnGUI runs once a frame here, where Unity calls it several times a frame, once per
            // GUI event.
            CallAll(behaviours, "OnGUI");
            EndOfFrame();
            tap = null;
        }

        /// <summary>
        /// A collision between two objects: OnCollisionEnter on both, each told of the other; none
        /// while either is not active in the hierarchy.
        /// </summary>
        public static void Collide(GameObject a, GameObject b)
        {
            // Only a Collider on each side is needed here; Unity sends OnCollisionEnter only when
            // at least one side has a Rigidbody.
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            if (!colliderA || !colliderB)
                throw new InvalidOperationException((colliderA ? b : a).name + " has no Collider");
            if (!a.activeInHierarchy || !b.activeInHierarchy)
                return;
            a.Receive("OnCollisionEnter", new Collision(colliderB));
            b.Receive("OnCollisionEnter", new Collision(colliderA));
            EndOfFrame();
        }

        /// <summary>
        /// A button's click or a tap on the object: SendMessage, then the frame's end.
        /// </summary>
        public static void Send(GameObject target, string methodName)
        {
            target.SendMessage(methodName);
            EndOfFrame();
        }

        /// <summary>
        /// A tap at a screen point, seen by the next frame's OnGUI.
        /// </summary>
        public static void Tap(float x, float y) => pendingTap = new Vector2(x, y);

        /// <summary>
        /// A key pressed during the next frame.
        /// </summary>
        public static void PressKey(string key) => pendingKeys.Add(key);

        /// <summary>
        /// Every saved value, sorted by key.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, object>> SavedPrefs => PlayerPrefs.values.OrderBy(p => p.Key, StringComparer.Ordinal);

        /// <summary>
        /// Starts over with no objects, no saved values and the services as new.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            pendingKeys.Clear();
            pendingTap = null;
            PlayerPrefs.DeleteAll();
            time = fixedTime = 0;
            Time.time = Time.deltaTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            Time.fixedDeltaTime = 0.02f;
            Input.acceleration = Vector3.zero;
            AudioListener.volume = 1;
            QualitySettings.antiAliasing = 0;
            Application.systemLanguage = Application.MachineLanguage();
            Application.isEditor = false;
            SceneManagement.SceneManager.active = SceneManagement.SceneManager.first;
            Social.Active = null;
            Facebook.Unity.FB.Reset();
        }

        static bool Runs(Behaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        static void CallAll(IEnumerable<MonoBehaviour> behaviours, string methodName)
        {
            foreach (MonoBehaviour b in behaviours.ToList())
                if (Runs(b) && b.started)
                    Call(b, methodName);
        }

        static void Call(Component c, string methodName)
        {
            MethodInfo method = FindMethod(c.GetType(), methodName, false);
            if (method != null && method.GetParameters().Length == 0)
                Invoke(c, method, null);
        }

        internal static MethodInfo FindMethod(Type type, string name, bool withArgument)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (; type != null && type != typeof(Component); type = type.BaseType)
            {
                MethodInfo[] found = type.GetMethods(flags).Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
                MethodInfo best = found.FirstOrDefault(m => m.GetParameters().Length == (withArgument ? 1 : 0)) ?? found.FirstOrDefault();
                if (best != null)
                    return best;
            }
            return null;
        }

        /// <summary>
        /// Calls into the game as the engine does: an exception is printed and play goes on, and an
        /// IEnumerator that comes back runs as a coroutine.
        /// </summary>
        internal static void Invoke(Component target, MethodInfo method, object[] args)
        {
            try
            {
                object result = method.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour owner)
                    StartCoroutine(owner, routine);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(owner, routine);

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner || !owner.gameObject.activeInHierarchy)
                return;
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
                return;
            }
            if (more)
            {
                // Anything yielded other than WaitForSeconds, a nested IEnumerator included, waits
                // only until the next frame, where Unity waits for a nested routine to finish.
                double wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                coroutines.Add((owner, routine, time + wait, Time.frameCount));
            }
        }

        internal static void Destroy(Object target, float delay)
        {
            if (target)
                doomed.Add((target, time + delay));
        }

        static void EndOfFrame()
        {
            foreach (var d in doomed.ToArray())
                if (d.at <= time + 1E-6)
                {
                    doomed.Remove(d);
                    DestroyNow(d.target);
                }
        }

        static void DestroyNow(Object target)
        {
            if (!target)
                return;
            // No OnDisable or OnDestroy is called on the destroyed components, unlike Unity.
            target.destroyed = true;
            if (target is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)target;
            foreach (Transform child in go.transform.children.ToArray())
                DestroyNow(child.gameObject);
            go.transform.parent = null;
            foreach (Component part in go.components)
                part.destroyed = true;
            objects.Remove(go);
            coroutines.RemoveAll(r => r.owner.gameObject == go);
        }

        /// <summary>
        /// Copies the object and its children; a copied field that refers into the original's
        /// hierarchy refers to the copy's counterpart, and any other reference stays.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            var counterparts = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(original, null, counterparts);
            foreach (var (c, part) in counterparts.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every instance field is copied, private and unserialized ones too, where
                        // Unity's Instantiate copies only serialized fields.
                        object value = f.GetValue(c);
                        f.SetValue(part, value is Object o && counterparts.TryGetValue(o, out Object mine) ? mine : value);
                    }
                if (c is Behaviour b)
                    ((Behaviour)part).enabled = b.enabled;
            }
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> counterparts)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.rotation = original.transform.rotation;
            counterparts[original] = copy;
            foreach (Component c in original.components)
                counterparts[c] = copy.GetComponent(c.GetType()) ?? copy.AddComponent(c.GetType());
            foreach (Transform child in original.transform.children)
                CloneTree(child.gameObject, copy.transform, counterparts);
            return copy;
        }
    }
}
