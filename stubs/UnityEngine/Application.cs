// Plain stand-in of the Unity engine: Quit raises quitting, and the host ends on it.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
