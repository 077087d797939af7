// Stand-in for the Flurry analytics SDK (built with src/): prints what is logged and keeps it on the instance.
using System.Collections.Generic;
using UnityEngine;

namespace Analytics
{
    public interface IAnalytics
    {
        void SetLogLevel(LogLevel level);
        void StartSession(string iosApiKey, string androidApiKey);
        void LogUserID(string userId);
        EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters);
    }

    public class Flurry : MonoSingleton<Flurry>, IAnalytics
    {
        // Host side: what was logged.
        public LogLevel logLevel;
        public int sessions;
        public string userId;
        public readonly List<(string name, Dictionary<string, string> parameters)> events = new();

        public void SetLogLevel(LogLevel level) { logLevel = level; }

        /// <summary>
        /// Both keys are ignored and nothing is sent; only the session count goes up, whereas the
        /// SDK starts its session with the key for the platform.
        /// </summary>
        public void StartSession(string iosApiKey, string androidApiKey)
        {
            sessions++;
            Debug.Log("Flurry.StartSession " + sessions);
        }

        public void LogUserID(string userId)
        {
            this.userId = userId;
            Debug.Log("Flurry.LogUserID " + userId);
        }

        public EventRecordStatus LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            events.Add((eventName, parameters));
            Debug.Log("Flurry.LogEvent " + eventName + " " + string.Join(", ", parameters ?? new Dictionary<string, string>()));
            return EventRecordStatus.Recorded;
        }
    }
}
