// Plain stand-in of the Unity engine: a script component; the engine calls its messages by name.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the named IEnumerator method at once, up to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine routine = new Coroutine(this, (IEnumerator)Invoke(methodName));
            routine.Step();
            Engine.coroutines.Add(routine);
            return routine;
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }

        /// <summary>
        /// Calls the method of that name, whatever its access; null when the script has none.
        /// </summary>
        internal object Invoke(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method == null ? null : method.Invoke(this, null);
        }
    }

    public class Coroutine
    {
        private readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private double resumeAt;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>
        /// Runs to the next yield once its wait is over; a destroyed owner ends it.
        /// </summary>
        internal void Step()
        {
            done = done || owner.destroyed;
            if (done || Engine.now < resumeAt - 1e-6)
            {
                return;
            }
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = Engine.now + (wait == null ? 0 : wait.seconds);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
