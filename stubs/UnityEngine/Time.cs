// Plain stand-in of the Unity engine: the frame clock, a fixed 60 frames a second.
namespace UnityEngine
{
    public static class Time
    {
        public const float deltaTime = 1f / 60;

        public static float time
        {
            get { return (float)Engine.now; }
        }
    }
}
