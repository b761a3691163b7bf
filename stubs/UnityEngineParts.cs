// Stand-in for Unity's UI, events and scene parts (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.SceneManagement), and for the namespaces that the scripts name only in `using` lines.
using System;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction listeners;

        public void AddListener(UnityAction call) { listeners += call; }
        public void Invoke() { listeners?.Invoke(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene, buildIndex = Engine.activeIndex }; }

        /// <summary>Loads at the end of the current frame.</summary>
        public static void LoadScene(string sceneName) { Engine.LoadAtEndOfFrame(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { Engine.LoadAtEndOfFrame(Engine.SceneName(sceneBuildIndex)); }
    }
}

// Named by the scripts in `using` lines only; each holds a placeholder so that the namespace exists.
namespace UnityEngine.Audio { internal class Placeholder { } }
namespace UnityEngine.EventSystems { internal class Placeholder { } }
namespace UnityEngine.Advertisements { internal class Placeholder { } }
