using UnityEngine;

namespace Analytics
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_Instance = null;
        private static bool s_IsDestroyed = false;

        public static T Instance
        {
            get
            {
                if (s_IsDestroyed) // Avoid call object Find in something like OnDestroy(), at that moment dont know the order of obecjts destroy
                    return null;

                if (s_Instance == null) // No instance cached yet
                {
                    s_Instance = FindObjectOfType(typeof(T)) as T;
                    if (s_Instance == null) // Dont have any instance in Scene, create one
                    {
                        // Only reached when no T exists in the scene, so the new object is named
                        // after T and survives scene loads.
                        var go = new GameObject(typeof(T).Name);
                        DontDestroyOnLoad(go);
                        s_Instance = go.AddComponent(typeof(T)) as T;
                    }
                }

                return s_Instance;
            }
        }

        protected virtual void OnDestroy()
        {
            if (s_Instance)
                Destroy(s_Instance);
            s_Instance = null;
            // The flag is static per T and never cleared, so afterwards Instance returns null
            // rather than creating a new object.
            s_IsDestroyed = true;
        }
    }
}
