// Stand-in for the Unity engine: the uGUI parts the SDK sample names (UnityEngine.UI Button and Text,
// UnityEngine.RectTransform). Inert: they keep their values.
namespace UnityEngine
{
    public sealed class RectTransform : Transform { }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
