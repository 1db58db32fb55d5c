// Stand-in for the Unity engine: a running routine, stepped by EngineLoop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Запущенная корутина.
    /// </summary>
    public sealed class Coroutine
    {
        private readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        /// <summary>
        /// Скрипт, запустивший корутину.
        /// </summary>
        internal readonly MonoBehaviour owner;
        /// <summary>
        /// Что ожидает корутина: null — следующий кадр, WaitForFixedUpdate или WaitForEndOfFrame.
        /// </summary>
        internal object waiting;
        /// <summary>
        /// Кадр, в котором корутина остановилась на последнем yield.
        /// </summary>
        internal int frame;
        /// <summary>
        /// Завершена или остановлена.
        /// </summary>
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            routines.Push(routine);
        }
        /// <summary>
        /// Выполняет корутину до следующего yield, который ждёт чего-то, кроме вложенной корутины.
        /// </summary>
        internal void Resume()
        {
            while (true)
            {
                IEnumerator routine = routines.Peek();
                bool running = routine.MoveNext();
                // The routine may have stopped itself or its object while it ran.
                if (done)
                {
                    return;
                }
                if (!running)
                {
                    // A finished nested routine hands back to the one that yielded it.
                    routines.Pop();
                    done = routines.Count == 0;
                    if (done)
                    {
                        return;
                    }
                }
                else if (routine.Current is IEnumerator nested)
                {
                    routines.Push(nested);
                }
                else
                {
                    waiting = routine.Current;
                    frame = Time.frameCount;
                    return;
                }
            }
        }
    }
}
