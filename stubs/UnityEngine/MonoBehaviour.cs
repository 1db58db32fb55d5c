// Stand-in for the Unity engine: the base class of the game's scripts, with coroutines.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Базовый класс игровых скриптов.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Запускает корутину: она сразу выполняется до первого yield.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.Start(this, routine);
        }
        /// <summary>
        /// Останавливает корутину; завершённая или уже остановленная не меняется.
        /// </summary>
        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }
    }
}
