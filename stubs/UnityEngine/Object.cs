// Stand-in for the Unity engine: Object (liveness, Instantiate, Destroy, Find) and the engine's inner state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed, dying;
        string objName = "";
        public virtual string name { get { return objName; } set { objName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = !a, bn = !b;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && !this; }
        public override int GetHashCode() { return base.GetHashCode(); }
        internal Object RawCopy() { return (Object)MemberwiseClone(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        /// <summary>
        /// The rotation is ignored and only the position is set, unlike Unity, which also applies
        /// the rotation to the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position); }
        public static Object Instantiate(Object original) { return Clone(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position); }

        /// <summary>
        /// Destruction takes effect at once: OnDestroy runs and the object reads as null before
        /// Destroy returns. Unity instead destroys the object after the current frame's updates.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj || obj.dying) return;
            if (obj is GameObject go) { Engine.Kill(go, true); return; }
            var c = obj as Component;
            // Destroying a Transform does nothing here, unlike Unity, which refuses it with an
            // error message.
            if (c == null || c is Transform) return;
            c.dying = true;
            if (c is MonoBehaviour mb && mb.awoken) Engine.Call(c, "OnDestroy");
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            var all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in Engine.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            var arr = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(arr);
            return arr;
        }

        static Object Clone(Object original, Vector3? position)
        {
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(src, map);
            copy.name = src.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            foreach (var o in map.Values) if (o is Component c && !(c is Transform)) Repoint(c, map);
            Engine.Wake(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject s, Dictionary<Object, Object> map)
        {
            var g = new GameObject(s.name);
            g.active = s.active;
            map[s] = g;
            map[s.transform] = g.transform;
            g.transform.position = s.transform.position;
            g.transform.localScale = s.transform.localScale;
            foreach (var c in s.components)
            {
                if (c is Transform) continue;
                var k = (Component)c.RawCopy();
                k.Attach(g);
                k.Copied();
                g.components.Add(k);
                map[c] = k;
            }
            foreach (var child in s.transform.children) CopyTree(child.gameObject, map).transform.SetUp(g.transform);
            return g;
        }

        static void Repoint(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
                    else if (v is Object[] arr)
                    {
                        var a = (Object[])arr.Clone();
                        for (int i = 0; i < a.Length; i++) if (a[i] is Object e && map.TryGetValue(e, out var m)) a[i] = m;
                        f.SetValue(c, a);
                    }
                }
        }
    }

    // The engine's inner state: objects, messages, clock, invokes, clip events and coroutines.
    internal static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<ClipEnd> clipEnds = new List<ClipEnd>();
        internal static int tick;
        internal static bool building;
        internal static string pendingLoad;
        internal static double Now { get { return tick * (double)Host.FrameTime; } }
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Invocation { public MonoBehaviour owner; public string method; public double due; public float rate; public bool off; }
        internal class ClipEnd { public Animation anim; public string evt; public double at; public bool off; }

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                foreach (var x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (x.Name == name && x.GetParameters().Length == 0) { m = x; break; }
            return methods[(type, name)] = m;
        }

        internal static void Call(Component target, string name)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return;
            object r = null;
            try { r = m.Invoke(target, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            if (r is IEnumerator it && target is MonoBehaviour mb) mb.StartCoroutine(it);
        }

        internal static void Report(Exception e)
        {
            Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in objects) foreach (var c in go.components) if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        // Awake for the not yet awoken behaviours under go that are active in hierarchy (deferred while a scene builds).
        internal static void Wake(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed) { mb.awoken = true; Call(mb, "Awake"); }
            foreach (var ch in go.transform.children.ToArray()) Wake(ch.gameObject);
        }

        internal static void WakeAll()
        {
            foreach (var go in objects.ToArray()) Wake(go);
        }

        internal static void Deactivated()
        {
            foreach (var co in coroutines) if (!co.owner || !co.owner.gameObject.activeInHierarchy) co.done = true;
            foreach (var ce in clipEnds) if (!ce.anim || !ce.anim.gameObject.activeInHierarchy) ce.off = true;
        }

        internal static void Kill(GameObject go, bool messages)
        {
            go.dying = true;
            foreach (var ch in go.transform.children.ToArray()) Kill(ch.gameObject, messages);
            foreach (var c in go.components.ToArray())
            {
                c.dying = true;
                if (messages && c is MonoBehaviour mb && mb.awoken) Call(c, "OnDestroy");
                c.destroyed = true;
            }
            go.destroyed = true;
            go.transform.SetUp(null);
            objects.Remove(go);
            Deactivated();
        }

        internal static void Step(Coroutine co)
        {
            bool more = false;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); }
            if (!more) { co.done = true; return; }
            object y = co.routine.Current;
            int t = tick;
            if (y is WaitForSeconds w) { double end = Now + w.seconds - 1e-4; co.ready = () => Now >= end; }
            else if (y is IEnumerator inner) { var c = co.owner.StartCoroutine(inner); co.ready = () => c.done; }
            else if (y is Coroutine c2) co.ready = () => c2.done;
            else co.ready = () => tick > t;
        }

        internal static void Advance()
        {
            tick++;
            double now = Now + 1e-4;
            foreach (var inv in invokes.ToArray())
            {
                if (inv.off) continue;
                if (!inv.owner) { inv.off = true; continue; }
                if (now < inv.due) continue;
                if (inv.rate > 0) inv.due += inv.rate; else inv.off = true;
                Call(inv.owner, inv.method);
            }
            invokes.RemoveAll(i => i.off);
            foreach (var ce in clipEnds.ToArray())
            {
                if (ce.off || now < ce.at) continue;
                ce.off = true;
                if (ce.anim && ce.anim.gameObject.activeInHierarchy && ce.evt != null) ce.anim.gameObject.SendMessage(ce.evt);
            }
            clipEnds.RemoveAll(c => c.off);
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (co.ready()) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }
    }
}
