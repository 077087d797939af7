// Stand-in for the Facebook SDK example's base menu and log view (Facebook.Unity.Example), which src's menus derive from.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity.Example
{
    public abstract class MenuBase : MonoBehaviour
    {
        public string Status { get; protected set; }
        public string LastResponse { get; private set; } = string.Empty;  // host side: RawResult of the last answer

        protected abstract void GetGui();

        /// <summary>
        /// This stub draws only the menu's own controls and the status label, unlike the SDK
        /// example's base menu, which also draws its header and navigation buttons.
        /// </summary>
        void OnGUI()
        {
            GetGui();
            if (!string.IsNullOrEmpty(Status))
                GUILayout.Label(Status);
        }

        protected static bool Button(string label)
        {
            return GUILayout.Button(label);
        }

        protected void LabelAndTextField(string label, ref string text)
        {
            GUILayout.Label(label);
            text = GUILayout.TextField(text);
        }

        protected void HandleResult(IResult result)
        {
            Status = result == null ? "Null response" : !string.IsNullOrEmpty(result.Error) ? "Error: " + result.Error
                : result.Cancelled ? "Cancelled" : "Success";
            LastResponse = result?.RawResult ?? string.Empty;
            LogView.AddLog((Status + " " + LastResponse).Trim());
        }
    }

    public static class LogView
    {
        public static readonly List<string> Logs = new List<string>();  // host side

        public static void AddLog(string log)
        {
            Debug.Log("LogView: " + log);
            Logs.Add(log);
        }
    }
}
