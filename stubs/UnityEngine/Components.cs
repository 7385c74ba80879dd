// Plain stand-in for the Unity engine's built-in components that the scripts use: Camera,
// SpriteRenderer (with a blank placeholder Sprite), BoxCollider, AudioSource, ParticleSystem, Animator.
using System.Linq;

namespace UnityEngine
{
    /// <summary>An orthographic camera; Camera.main is the enabled one tagged "MainCamera".</summary>
    public sealed class Camera : Behaviour
    {
        public float aspect = (float)Screen.width / Screen.height;
        public float orthographicSize = 5f;

        public static Camera main
        {
            get { return Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            var eye = transform.position;
            return new Vector3(eye.x + (screen.x / Screen.width * 2f - 1f) * orthographicSize * aspect,
                eye.y + (screen.y / Screen.height * 2f - 1f) * orthographicSize, eye.z + screen.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            var eye = transform.position;
            return new Vector3(((world.x - eye.x) / (orthographicSize * aspect) + 1f) / 2f * Screen.width,
                ((world.y - eye.y) / orthographicSize + 1f) / 2f * Screen.height, world.z - eye.z);
        }
    }

    /// <summary>Missing art: a blank placeholder one world unit square.</summary>
    public sealed class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        /// <summary>The sprite's square scaled by the object; no sprite gives an empty box.</summary>
        public Bounds bounds
        {
            get { return new Bounds(transform.position, sprite == null ? Vector3.zero : Vector3.Scale(transform.lossyScale, new Vector3(1f, 1f, 0f))); }
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal Bounds WorldBox
        {
            get
            {
                var s = transform.lossyScale;
                return new Bounds(transform.position + Vector3.Scale(s, center), Vector3.Scale(new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)), size));
            }
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Records the state asked for; the host sends a clip's events to the animated object.</summary>
    public sealed class Animator : Behaviour
    {
        public string state { get; private set; }
        public void Play(string stateName) { state = stateName; }
    }
}
