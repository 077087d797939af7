// Not Unity engine API: the host's handle on the engine stand-in (scenes, frames, clicks, presses, typing, looking, reset).
using System;
using System.Linq;
using System.Text;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.05f;
        static string pressGui, typeGui;

        public static string CurrentScene { get; private set; }

        public static void Register(string scene, Action build) { SceneManager.builders[scene] = build; }

        public static void Load(string scene)
        {
            Application.LoadLevel(scene);
            Frame();
        }

        /// <summary>
        /// Each frame calls Start, then Update, then OnGUI once with the pending press and typing;
        /// unlike Unity, there is no FixedUpdate or LateUpdate, and OnGUI runs only once per frame
        /// instead of once for each GUI event.
        /// </summary>
        public static void Frame()
        {
            ApplyLoad();
            StartPass();
            foreach (var mb in Engine.Behaviours()) if (Runs(mb)) Engine.Call(mb, "Update");
            GUILayout.drawn.Clear();
            GUILayout.pressed = pressGui;
            GUILayout.typed = typeGui;
            pressGui = typeGui = null;
            foreach (var mb in Engine.Behaviours()) if (Runs(mb)) Engine.Call(mb, "OnGUI");
            GUILayout.pressed = GUILayout.typed = null;
            Engine.Advance();
            if (Engine.pendingLoad != null) { ApplyLoad(); StartPass(); }
        }

        public static void Wait(float seconds)
        {
            double end = Engine.Now + seconds - 1e-4;
            do Frame(); while (Engine.Now < end);
        }

        // Clicks the nth active object of that name (the first by default).
        public static bool Click(string name, int nth = 1)
        {
            foreach (var go in Engine.objects.ToArray())
            {
                if (go.name != name || !go.activeInHierarchy || --nth > 0) continue;
                if (!go.components.Any(c => (c is Collider || c is Collider2D) && ((Behaviour)c).enabled)) return false;
                go.SendMessage("OnMouseDown");
                go.SendMessage("OnMouseUp");
                go.SendMessage("OnMouseUpAsButton");
                Frame();
                return true;
            }
            return false;
        }

        public static bool Press(string name)
        {
            foreach (var go in Engine.objects.ToArray())
            {
                var b = go.name == name && go.activeInHierarchy ? go.GetComponent<UI.Button>() : null;
                if (b == null) continue;
                bool pressed = b.enabled && GameObject.Find("EventSystem") != null;
                if (pressed) b.onClick.Invoke();
                Frame();
                return pressed;
            }
            return false;
        }

        public static void PressGui(string label) { pressGui = label; }

        // Types text into the first GUI text field drawn in the next frame.
        public static void TypeGui(string text) { typeGui = text; }

        public static string Look()
        {
            var sb = new StringBuilder();
            foreach (var go in Engine.objects) if (go.transform.parent == null && go.activeInHierarchy) Tree(go, 0, sb);
            foreach (var d in GUILayout.drawn) sb.Append(d).Append('\n');
            return sb.ToString();
        }

        static void Tree(GameObject go, int depth, StringBuilder sb)
        {
            sb.Append(' ', depth * 2).Append(go.name);
            foreach (var c in go.components)
            {
                string text = c is TextMesh t ? t.text : c is UI.Text u ? u.text : null;
                if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                if (c is SpriteRenderer s && s.sprite) sb.Append(" [image] ").Append(s.sprite.name);
            }
            sb.Append('\n');
            foreach (var ch in go.transform.children) if (ch.gameObject.activeSelf) Tree(ch.gameObject, depth + 1, sb);
        }

        public static void Reset()
        {
            foreach (var go in Engine.objects.ToArray()) Engine.Kill(go, false);
            Engine.objects.Clear();
            Engine.invokes.Clear();
            Engine.coroutines.Clear();
            Engine.clipEnds.Clear();
            Engine.tick = 0;
            Engine.pendingLoad = null;
            Engine.building = false;
            CurrentScene = null;
            pressGui = typeGui = GUILayout.pressed = GUILayout.typed = null;
            GUILayout.drawn.Clear();
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1;
            Random.rng = new System.Random(1);
            WWW.sent.Clear();
            ServiceState.Reset();
        }

        static bool Runs(MonoBehaviour mb) { return mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

        static void StartPass()
        {
            for (bool more = true; more; )
            {
                more = false;
                foreach (var mb in Engine.Behaviours())
                {
                    if (mb.started || !mb.awoken || !mb.enabled || mb.destroyed || !mb.gameObject.activeInHierarchy) continue;
                    mb.started = more = true;
                    Engine.Call(mb, "Start");
                }
            }
        }

        static void ApplyLoad()
        {
            while (Engine.pendingLoad != null)
            {
                string scene = Engine.pendingLoad;
                Engine.pendingLoad = null;
                if (!SceneManager.builders.TryGetValue(scene, out var build))
                {
                    Debug.LogError("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
                    continue;
                }
                foreach (var go in Engine.objects.ToArray())
                    if (!go.destroyed && go.transform.parent == null && !go.keep) Engine.Kill(go, true);
                GUILayout.drawn.Clear();
                CurrentScene = scene;
                Engine.building = true;
                try { build(); }
                finally { Engine.building = false; }
                Engine.WakeAll();
            }
        }
    }
}
