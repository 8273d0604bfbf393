// Stand-in for the engine's script base (MonoBehaviour): Invoke and InvokeRepeating on game time,
// coroutines stepped once a frame; the methods are found by name, as the engine does.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.now + time, repeat = -1f });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Engine.now + time, repeat = repeatRate });
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;

        // Runs the routine up to its next yield.
        internal void Step()
        {
            if (!done && !owner.destroyed && !owner.gameObject.destroyed)
            {
                try
                {
                    done = !routine.MoveNext();
                }
                catch (System.Exception e)
                {
                    done = true;
                    Engine.Report(e);
                }
            }
            else
            {
                done = true;
            }
        }
    }
}
