// Stand-in for the Unity engine: an animator reduced to its bool parameters and speed; nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Аниматор с логическими параметрами и скоростью воспроизведения.
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

        /// <summary>
        /// Скорость воспроизведения анимаций.
        /// </summary>
        public float speed { get; set; } = 1f;

        /// <summary>
        /// Возвращает идентификатор параметра по его имени.
        /// </summary>
        public static int StringToHash(string name)
        {
            return name.GetHashCode();
        }
        /// <summary>
        /// Устанавливает логический параметр.
        /// </summary>
        public void SetBool(int id, bool value)
        {
            bools[id] = value;
        }
        /// <summary>
        /// Возвращает логический параметр.
        /// </summary>
        public bool GetBool(string name)
        {
            return bools.TryGetValue(StringToHash(name), out bool value) && value;
        }

        void OnDisable()
        {
            // As in the engine, parameters go back to their defaults when the animator is disabled.
            bools.Clear();
        }
    }
}
