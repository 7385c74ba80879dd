// Plain stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): Unity can't run here, so this does the engine's part for the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        /// <summary>
        /// Unlike Unity, where == makes a destroyed object equal null, this stub has no such
        /// operator, so a kept reference stays non-null. For objects, this flag shows only through
        /// activeInHierarchy and therefore Find.
        /// </summary>
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>Destroys a component or a whole object (with its children) at once; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            // Unity delays destruction until the end of the current frame, but this stub removes
            // the component, or hands the object to the host, immediately.
            if (obj is GameObject go) Host.DestroyObject(go);
            else if (obj is Component c && c.gameObject != null && c.gameObject.components.Remove(c)) c.destroyed = true;
        }

        /// <summary>Keeps the root of the object (or of the component's object) through level loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            // The transform is kept outside components, so here GetComponent<Transform>() gives
            // null and GetComponents<Component>() leaves it out. In Unity, every object's
            // component list includes its Transform.
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Adds the component, first adding what its [RequireComponent] asks for.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.m_Type0.IsInstanceOfType)) AddComponent(need.m_Type0);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method on every script of this object; a missing receiver is logged.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList())
                received |= Host.Invoke(mb, methodName, value);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine, null); }

        /// <summary>Starts the method of that name as a coroutine; a missing one is logged.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            var method = Host.FindMethod(GetType(), methodName, 0);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Host.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var co in Host.coroutines.Where(c => c.owner == this && c.methodName == methodName)) co.done = true;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal double resumeAt;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Position, z rotation and scale through parents (2D: only the z angle turns children).</summary>
    public sealed class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        Vector3 localAngles;

        public Vector3 localEulerAngles
        {
            get { return new Vector3(Mathf.Repeat(localAngles.x, 360f), Mathf.Repeat(localAngles.y, 360f), Mathf.Repeat(localAngles.z, 360f)); }
            set { localAngles = value; }
        }

        public Vector3 eulerAngles
        {
            get { var e = localEulerAngles; e.z = Mathf.Repeat(WorldAngle, 360f); return e; }
            set { localAngles = new Vector3(value.x, value.y, value.z - (parent == null ? 0f : parent.WorldAngle)); }
        }

        float WorldAngle { get { return localAngles.z + (parent == null ? 0f : parent.WorldAngle); } }

        public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
            set { localPosition = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        /// <summary>Setting the parent keeps the world position, as in the engine.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set { var world = position; parentTransform = value; position = world; }
        }

        public Transform root { get { return parent == null ? this : parent.root; } }

        public Vector3 TransformPoint(Vector3 local)
        {
            var s = Vector3.Scale(lossyScale, local);
            float a = WorldAngle * Mathf.Deg2Rad, cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
            return position + new Vector3(s.x * cos - s.y * sin, s.x * sin + s.y * cos, s.z);
        }

        public Vector3 InverseTransformPoint(Vector3 world)
        {
            var d = world - position;
            float a = -WorldAngle * Mathf.Deg2Rad, cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
            var s = lossyScale;
            return new Vector3((d.x * cos - d.y * sin) / s.x, (d.x * sin + d.y * cos) / s.y, d.z / s.z);
        }

        public void Rotate(Vector3 eulers) { localAngles += eulers; }
    }
}
