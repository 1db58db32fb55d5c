// Stand-in for the Unity engine: its player loop. It plays frames, sends the scripts' messages
// and runs coroutines; Clear starts a fresh scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Цикл движка: кадры, сообщения скриптам и корутины.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        private static float fixedTime;

        /// <summary>
        /// Играет один кадр длиной realTime реальных секунд: фиксированные шаги, Update и корутины.
        /// </summary>
        public static void Frame(float realTime)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = realTime;
            Time.deltaTime = realTime * Time.timeScale;
            fixedTime += Time.deltaTime;
            // No steps while time stands still: the scaled time does not grow.
            while (Time.fixedDeltaTime > 0f && fixedTime >= Time.fixedDeltaTime)
            {
                fixedTime -= Time.fixedDeltaTime;
                SendAll("FixedUpdate");
                ResumeAll(routine => routine.waiting is WaitForFixedUpdate);
            }
            SendAll("Update");
            ResumeAll(routine => routine.waiting == null && routine.frame < Time.frameCount);
            ResumeAll(routine => routine.waiting is WaitForEndOfFrame);
            coroutines.RemoveAll(routine => routine.done);
        }
        /// <summary>
        /// Удаляет все объекты и корутины и возвращает значения времени к начальным.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            fixedTime = 0f;
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f;
            Time.deltaTime = 0f;
            Time.unscaledDeltaTime = 0f;
            Time.frameCount = 0;
        }
        /// <summary>
        /// Вызывает у компонента метод-сообщение с указанным именем, если он его объявляет.
        /// </summary>
        internal static void Send(Behaviour behaviour, string message)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                // Messages may be private and declared on any class of the script's hierarchy.
                for (Type declaring = type; method == null && declaring != null; declaring = declaring.BaseType)
                {
                    method = declaring.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                }
                messages[(type, message)] = method;
            }
            method?.Invoke(behaviour, null);
        }
        /// <summary>
        /// Запускает корутину скрипта и выполняет её до первого yield.
        /// </summary>
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            coroutine.Resume();
            return coroutine;
        }
        /// <summary>
        /// Останавливает корутины всех скриптов объекта.
        /// </summary>
        internal static void StopCoroutines(GameObject gameObject)
        {
            foreach (Coroutine coroutine in coroutines.Where(routine => routine.owner.gameObject == gameObject))
            {
                coroutine.done = true;
            }
        }

        private static void SendAll(string message)
        {
            foreach (GameObject gameObject in objects.ToList())
            {
                foreach (Behaviour behaviour in gameObject.Components.OfType<Behaviour>().ToList())
                {
                    // An earlier script of this frame may have disabled this one.
                    if (behaviour.enabled && gameObject.activeInHierarchy)
                    {
                        Send(behaviour, message);
                    }
                }
            }
        }
        private static void ResumeAll(Func<Coroutine, bool> ready)
        {
            // Routines started while these run wait for the next phase.
            foreach (Coroutine coroutine in coroutines.Where(ready).ToList())
            {
                if (!coroutine.done)
                {
                    coroutine.Resume();
                }
            }
        }
    }
}
