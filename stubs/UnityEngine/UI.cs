// Stand-in for Unity's UI and events (not Unity itself): what the game's scripts call. Setting a
// text or a sprite is recorded so that the console host can print what changed on screen.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        internal readonly List<UnityAction> persistent = new List<UnityAction>();
        private readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        /// <summary>Removes the listeners added from code; those wired in the scene stay.</summary>
        public void RemoveAllListeners() => listeners.Clear();
        /// <summary>The scene's listeners first, then those added from code, as in Unity.</summary>
        public void Invoke()
        {
            foreach (UnityAction call in persistent.Concat(listeners).ToArray()) call();
        }
    }
}

namespace UnityEditor.Events
{
    /// <summary>Wires a listener as a scene file holds it (Unity's editor API).</summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction call) => unityEvent.persistent.Add(call);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Image : Graphic
    {
        private Sprite current;
        public float fillAmount = 1;
        public Sprite sprite
        {
            get => current;
            set { current = value; Engine.Changed(this); }
        }
    }

    public class Text : Graphic
    {
        private string current = "";
        public string text
        {
            get => current;
            set { current = value; Engine.Changed(this); }
        }
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
        public bool interactable = true;
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the current frame, as in Unity.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
    }
}
