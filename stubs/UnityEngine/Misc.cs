// Stand-in for the Unity engine: Debug, Time, PlayerPrefs, Application, Resources, Screen, JSON, WWW, GUILayout, attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { Console.WriteLine("Error: " + message); }
    }

    public static class Time
    {
        public static float time { get { return (float)Engine.Now; } }
        public static float deltaTime { get { return Host.FrameTime; } }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, unlike Unity, which
        /// saves them to disk.
        /// </summary>
        internal static Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, WebGLPlayer }

    public static class Application
    {
        /// <summary>
        /// Always reports Android, unlike Unity, which reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// Only records the scene name for the host to load later, unlike Unity, which loads the
        /// level itself.
        /// </summary>
        public static void LoadLevel(string name) { Engine.pendingLoad = name; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        static readonly string[] images = { ".png", ".jpg", ".jpeg" };

        public static T Load<T>(string path) where T : Object
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string want = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (Path.GetFileNameWithoutExtension(f) != want) continue;
                bool image = images.Contains(Path.GetExtension(f).ToLowerInvariant());
                if (typeof(T) == typeof(Sprite) && image) return (T)(Object)new Sprite { name = want };
                if (typeof(T) == typeof(TextAsset) && !image && !f.EndsWith(".meta")) return (T)(Object)new TextAsset { name = want, text = File.ReadAllText(f) };
            }
            return null;
        }

        // The scene's GameObjects of the type, inactive ones too.
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Engine.objects.OfType<T>().ToArray(); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 by 1280, unlike Unity, which gives the size of the current screen.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "standin-device-0001"; } }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }

    public class WWWForm
    {
        // Host side (not engine API): the fields added, in order.
        public Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
        public override string ToString() { return string.Join("&", fields.Select(kv => kv.Key + "=" + kv.Value)); }
    }

    public class WWW
    {
        // Host side (not engine API): every request made, in order.
        public static List<WWW> sent = new List<WWW>();
        public readonly string url;
        public readonly WWWForm form;
        readonly int made = Engine.tick;
        public string text { get; } = "";
        public string error { get; }
        public bool isDone { get { return Engine.tick > made; } }

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
            sent.Add(this);
            Console.WriteLine(form == null ? "WWW GET " + url : "WWW POST " + url + " " + form);
            if (url != null && url.StartsWith("file://"))
            {
                try { text = File.ReadAllText(new Uri(url).LocalPath); }
                catch (Exception e) { error = e.Message; }
            }
            else error = "no network";
        }
    }

    public static class GUILayout
    {
        internal static string pressed, typed;
        internal static List<string> drawn = new List<string>();

        public static bool Button(string text)
        {
            drawn.Add("[button] " + text);
            if (pressed != text) return false;
            pressed = null;
            return true;
        }
        public static void Label(string text) { drawn.Add("[label] " + text); }
        public static void Space(float pixels) { }
        public static string TextField(string text)
        {
            if (typed == null) return text;
            text = typed;
            typed = null;
            return text;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    // Holds the scene builders the host registers (see Host).
    public static class SceneManager
    {
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();
    }
}
