// Stand-in for the Unity engine: the UI, scene management, advertisement and event-system
// namespaces that the scripts import.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        internal Scene(string name) { this.name = name; }
        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => a.name != b.name;
        public override bool Equals(object other) => other is Scene s && s == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
    }

    /// <summary>A load takes effect at the end of the frame; the host then builds the scene's objects.</summary>
    public static class SceneManager
    {
        internal static string active, pending;
        public static Scene GetActiveScene() => new Scene(active);
        /// <summary>The scene if it is the loaded one, else an invalid scene.</summary>
        public static Scene GetSceneByName(string name) => name == active ? new Scene(name) : default;
        public static void LoadScene(string sceneName) => pending = sceneName;
        public static void LoadSceneAsync(string sceneName) => pending = sceneName;
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>No ad network here: never ready unless a test's own call says so.</summary>
    public static class Advertisement
    {
        static bool ready;
        /// <summary>Host side: how many ads were shown.</summary>
        public static int shownCount { get; internal set; }
        /// <summary>Test side only: makes an ad ready or not.</summary>
        public static void SetReady(bool value) => ready = value;
        public static bool IsReady() => ready;
        public static void Show()
        {
            shownCount++;
            Debug.Log("ad shown");
        }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Present only so that the scripts' import of this namespace resolves.</summary>
    public class EventSystem : MonoBehaviour { }
}
