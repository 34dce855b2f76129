// Plain stand-in of the Unity engine: the scene and its frame loop, which the host drives.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static double now;

        /// <summary>
        /// Runs one frame: Start then Update of each script, waiting coroutines, physics, cameras,
        /// destruction; then the pressed keys are released.
        /// </summary>
        public static void Frame()
        {
            now += Time.deltaTime;
            List<MonoBehaviour> scripts = Components<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Invoke("Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => !destroyQueue.Contains(s)))
            {
                script.Invoke("Update");
            }
            foreach (Coroutine routine in coroutines.ToList())
            {
                routine.Step();
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Rigidbody2D body in Components<Rigidbody2D>())
            {
                body.Move();
            }
            Camera.Render();
            foreach (Object obj in destroyQueue)
            {
                obj.destroyed = true;
                objects.Remove(obj as GameObject);
                (obj as Component)?.gameObject.components.Remove((Component)obj);
            }
            destroyQueue.Clear();
            Input.pressed.Clear();
        }

        /// <summary>
        /// Empties the scene and sets the clock back for a fresh start.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            Input.pressed.Clear();
            now = 0;
        }

        internal static List<T> Components<T>()
        {
            return objects.SelectMany(o => o.components).OfType<T>().ToList();
        }

        /// <summary>
        /// Sends a message to every script of the object, as Unity's messages do.
        /// </summary>
        internal static void Send(GameObject target, string message)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                script.Invoke(message);
            }
        }
    }
}
