// Plain stand-in of the Unity engine: a UI text, nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }
}
