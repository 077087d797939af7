// Stand-in for the Unity engine: renderers, text, animation, audio, camera, colliders and UI.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        /// <summary>
        /// The size is made up from the text: 0.3 units of width per character of a TextMesh on the
        /// object (for example, "Play" gives 1.2), and zero height and depth; Unity measures the
        /// rendered mesh.
        /// </summary>
        public Bounds bounds
        {
            get
            {
                var t = GetComponent<TextMesh>();
                return new Bounds { size = new Vector3(t == null || t.text == null ? 0 : 0.3f * t.text.Length, 0, 0) };
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class AnimationState
    {
        public string name;
        public float length;
        internal string endEvent;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
        string first;

        public AnimationState this[string name] { get { return clips.TryGetValue(name, out var s) ? s : null; } }

        // Host side (not engine API): a clip of that length; when it ends, gameObject.SendMessage(endEvent).
        public void AddClip(string name, float length, string endEvent = null)
        {
            clips[name] = new AnimationState { name = name, length = length, endEvent = endEvent };
            if (first == null) first = name;
        }

        public bool Play() { return first != null && Play(first); }
        public bool Play(string animation)
        {
            if (!clips.TryGetValue(animation, out var s) || !gameObject.activeInHierarchy) return false;
            foreach (var e in Engine.clipEnds) if (e.anim == this) e.off = true;
            Engine.clipEnds.Add(new Engine.ClipEnd { anim = this, evt = s.endEvent, at = Engine.Now + s.length });
            return true;
        }

        internal override void Copied()
        {
            var old = clips;
            clips = new Dictionary<string, AnimationState>();
            foreach (var s in old.Values) AddClip(s.name, s.length, s.endEvent);
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// No sound plays here.
        /// </summary>
        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Gives the first Camera found, not the enabled camera tagged MainCamera that Unity
        /// returns.
        /// </summary>
        public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }
    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke()
        {
            foreach (var c in calls.ToArray())
            {
                try { c(); }
                catch (System.Exception e) { Engine.Report(e); }
            }
        }
        internal UnityEvent Copy() { var e = new UnityEvent(); e.calls.AddRange(calls); return e; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
        internal override void Copied() { onClick = onClick.Copy(); }
    }
}
