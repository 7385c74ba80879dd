// Host surface of the plain stand-in Unity engine: the one global world, its frame loop (Start,
// FixedUpdate, trigger contacts, mouse events, Update, coroutines, level loads), message sending by
// name, and what the example and the tests drive it with: frames, the pointer, held keys, level builders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        internal static double clock;
        internal static Vector3 pointer;
        internal static bool buttonHeld, buttonDown, buttonUp;
        internal static int? pendingLevel;

        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
        static bool wasHeld;
        static GameObject mouseTarget;

        public static int LoadedLevel { get; private set; } = -1;
        public static bool QuitCalled { get; internal set; }
        public static List<string> Log { get; } = new List<string>();
        public static List<Exception> Exceptions { get; } = new List<Exception>();

        /// <summary>Clears the world: objects, clock, input, PlayerPrefs, level builders and logs.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            keysHeld.Clear();
            levels.Clear();
            touching.Clear();
            PlayerPrefs.ints.Clear();
            clock = 0;
            pointer = Vector3.zero;
            buttonHeld = buttonDown = buttonUp = wasHeld = false;
            pendingLevel = null;
            mouseTarget = null;
            LoadedLevel = -1;
            QuitCalled = false;
            Log.Clear();
            Exceptions.Clear();
        }

        /// <summary>Application.LoadLevel(index) calls this builder after clearing the old level.</summary>
        public static void RegisterLevel(int index, Action build) { levels[index] = build; }

        public static void SetPointer(Vector3 screen) { pointer = new Vector3(screen.x, screen.y, 0f); }
        public static void SetButton(bool held) { buttonHeld = held; }
        public static void SetKey(KeyCode key, bool held) { if (held) keysHeld.Add(key); else keysHeld.Remove(key); }

        /// <summary>Puts the pointer over a world point, through the main camera.</summary>
        public static void PointAt(Vector3 world) { SetPointer(Camera.main.WorldToScreenPoint(world)); }

        /// <summary>Press and release over the object's collider, a frame each.</summary>
        public static void Tap(GameObject target)
        {
            PointAt(Grip(target));
            SetButton(true);
            Frame();
            SetButton(false);
            Frame();
        }

        /// <summary>Presses on the object, moves the pointer so the object's position lands on the
        /// given point, holds it there for a frame of contacts, then releases.</summary>
        public static void Drag(GameObject target, Vector3 to)
        {
            var grip = Grip(target);
            PointAt(grip);
            SetButton(true);
            Frame();
            PointAt(to + grip - target.transform.position);
            RunFrames(2);
            SetButton(false);
            Frame();
        }

        static Vector3 Grip(GameObject target)
        {
            var box = target.GetComponent<BoxCollider>();
            return box == null ? target.transform.position : box.WorldBox.center;
        }

        public static void RunSeconds(float seconds) { RunFrames((int)Math.Ceiling(seconds / FrameTime - 1e-3)); }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Frame()
        {
            clock += FrameTime;
            buttonDown = buttonHeld && !wasHeld;
            buttonUp = !buttonHeld && wasHeld;
            wasHeld = buttonHeld;
            RunStarts();
            // FixedUpdate runs exactly once per frame here, because FrameTime is fixed at 0.02 s;
            // the engine runs it zero or several times per rendered frame, depending on how long
            // the frame took.
            Each("FixedUpdate");
            Contacts();
            MouseEvents();
            RunStarts();
            Each("Update");
            RunCoroutines();
            if (pendingLevel.HasValue) LoadNow(pendingLevel.Value);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static List<BoxCollider> Boxes()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
        }

        static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        static void RunStarts()
        {
            foreach (var mb in Behaviours())
            {
                if (mb.started || !Alive(mb)) continue;
                mb.started = true;
                Invoke(mb, "Start", null);
            }
        }

        static void Each(string message)
        {
            foreach (var mb in Behaviours())
                if (Alive(mb)) Invoke(mb, message, null);
        }

        /// <summary>OnTriggerEnter to both objects when two enabled boxes of active objects start to overlap (2D).</summary>
        static void Contacts()
        {
            var boxes = Boxes();
            var world = boxes.Select(b => b.WorldBox).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            var entered = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Bounds a = world[i], b = world[j];
                    // Overlap is tested on x and y only, so boxes at any depth touch. The engine
                    // tests all three axes for a BoxCollider, and it sends trigger messages only
                    // when one collider is a trigger and a Rigidbody is involved. Only the
                    // entering is reported here; the engine also sends OnTriggerStay and
                    // OnTriggerExit.
                    if (Math.Abs(a.center.x - b.center.x) >= a.extents.x + b.extents.x || Math.Abs(a.center.y - b.center.y) >= a.extents.y + b.extents.y) continue;
                    now.Add((boxes[i], boxes[j]));
                    if (!touching.Contains((boxes[i], boxes[j]))) entered.Add((boxes[i], boxes[j]));
                }
            touching = now;
            foreach (var (a, b) in entered)
            {
                Trigger(a.gameObject, b);
                Trigger(b.gameObject, a);
            }
        }

        static void Trigger(GameObject receiver, BoxCollider other)
        {
            foreach (var mb in receiver.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Invoke(mb, "OnTriggerEnter", other);
        }

        /// <summary>OnMouseDown on the press over a collider, OnMouseDrag while held, and on release
        /// OnMouseUpAsButton (a click) when still over the same object, then OnMouseUp. Like the engine,
        /// these reach every script on the object, enabled or not.</summary>
        static void MouseEvents()
        {
            if (buttonDown)
            {
                mouseTarget = Pick();
                Mouse("OnMouseDown");
            }
            else if (buttonHeld) Mouse("OnMouseDrag");
            if (!buttonUp) return;
            if (mouseTarget != null && Pick() == mouseTarget) Mouse("OnMouseUpAsButton");
            Mouse("OnMouseUp");
            mouseTarget = null;
        }

        static void Mouse(string message)
        {
            if (mouseTarget == null || mouseTarget.destroyed) return;
            foreach (var mb in mouseTarget.components.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed) Invoke(mb, message, null);
        }

        /// <summary>The object whose enabled collider is under the pointer, the nearest to the camera; of
        /// equals, the one made last.</summary>
        static GameObject Pick()
        {
            var camera = Camera.main;
            if (camera == null) return null;
            var p = camera.ScreenToWorldPoint(pointer);
            // The pointer's world x and y are tested against each box with z left out. The engine
            // instead casts a ray from the camera through the pointer and takes the first collider
            // it hits.
            return Boxes().Select(b => (b.gameObject, box: b.WorldBox))
                .Where(h => Math.Abs(p.x - h.box.center.x) <= h.box.extents.x && Math.Abs(p.y - h.box.center.y) <= h.box.extents.y)
                .OrderByDescending(h => h.box.center.z - h.box.extents.z).Select(h => h.gameObject).LastOrDefault();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { owner = owner, routine = routine, methodName = name };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e)
            {
                co.done = true;
                Debug.LogException(e);
                return;
            }
            var wait = co.routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds resumes on the next frame. The
            // half-frame margin makes sure the next clock passes resumeAt. In the engine, yielding
            // a started Coroutine waits until that coroutine finishes, and WaitForEndOfFrame and
            // WaitForFixedUpdate wait for their own points in the frame.
            co.resumeAt = clock + (wait == null ? FrameTime / 2 : wait.seconds);
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (clock + 1e-6 >= co.resumeAt) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        static void LoadNow(int level)
        {
            pendingLevel = null;
            foreach (var o in objects.Where(o => !o.transform.root.gameObject.keptOnLoad).ToList()) DestroyObject(o);
            LoadedLevel = level;
            Action build;
            if (levels.TryGetValue(level, out build)) build();
        }

        internal static void DestroyObject(GameObject go)
        {
            foreach (var o in objects.Where(o => Under(o.transform, go.transform)).ToList())
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
                objects.Remove(o);
            }
        }

        static bool Under(Transform t, Transform ancestor)
        {
            return t == ancestor || (t.parent != null && Under(t.parent, ancestor));
        }

        /// <summary>Calls a method by name, public or private; one returning IEnumerator runs as a
        /// coroutine. An exception is logged and the frame goes on. False when there is no such method.</summary>
        internal static bool Invoke(MonoBehaviour mb, string name, object value)
        {
            var method = (value == null ? null : FindMethod(mb.GetType(), name, 1)) ?? FindMethod(mb.GetType(), name, 0);
            if (method == null) return false;
            try
            {
                var result = method.Invoke(mb, method.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) StartCoroutine(mb, routine, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            MethodInfo found;
            if (methods.TryGetValue((type, name, parameters), out found)) return found;
            for (var t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }
    }
}
