// Stand-in for Unity's UnityEngine.UI and UnityEngine.SceneManagement. Unity is not rebuilt here:
// only the members that the scripts and the example call.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        bool _isOn;
        public bool interactable = true;
        public Action<bool> onValueChanged;

        // A new value fires onValueChanged, as Unity's does.
        public bool isOn
        {
            get => _isOn;
            set
            {
                if (_isOn == value)
                    return;
                _isOn = value;
                onValueChanged?.Invoke(value);
            }
        }
    }

    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        // Destroys the objects not kept with DontDestroyOnLoad, then has the host build the scene.
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var go in Engine.objects.Where(go => go.transform.parent == null && !go.keep).ToList())
                Object.Destroy(go);
            active = new Scene { buildIndex = sceneBuildIndex };
            Engine.sceneBuilder?.Invoke(sceneBuildIndex);
        }
    }
}
