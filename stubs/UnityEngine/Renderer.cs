// Plain stand-in of the Unity engine: makes its object visible to the cameras while enabled.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        internal bool seen;
    }
}
