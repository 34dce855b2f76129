// Plain stand-in of the Unity engine: an orthographic camera; nothing is drawn, only the
// visibility messages are sent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// The camera that is rendering; null outside rendering.
        /// </summary>
        public static Camera current;
        public float orthographicSize = 5;
        public float aspect = 16f / 9;

        private bool Sees(Renderer renderer)
        {
            Vector2 at = renderer.transform.position;
            Vector2 centre = transform.position;
            return renderer.enabled && System.Math.Abs(at.y - centre.y) <= orthographicSize && System.Math.Abs(at.x - centre.x) <= orthographicSize * aspect;
        }

        /// <summary>
        /// Sends OnBecameVisible or OnBecameInvisible where a renderer's visibility changed, then
        /// OnWillRenderObject to what each camera sees.
        /// </summary>
        internal static void Render()
        {
            List<Camera> cameras = Engine.Components<Camera>();
            List<Renderer> renderers = Engine.Components<Renderer>();
            foreach (Renderer renderer in renderers)
            {
                bool seen = cameras.Any(c => c.Sees(renderer));
                if (seen != renderer.seen)
                {
                    renderer.seen = seen;
                    Engine.Send(renderer.gameObject, seen ? "OnBecameVisible" : "OnBecameInvisible");
                }
            }
            foreach (Camera camera in cameras)
            {
                current = camera;
                foreach (Renderer renderer in renderers.Where(camera.Sees))
                {
                    Engine.Send(renderer.gameObject, "OnWillRenderObject");
                }
            }
            current = null;
        }
    }
}
