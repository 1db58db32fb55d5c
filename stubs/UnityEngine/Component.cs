// Stand-in for the Unity engine: a part attached to a GameObject.
namespace UnityEngine
{
    /// <summary>
    /// Компонент, прикреплённый к игровому объекту.
    /// </summary>
    public class Component
    {
        /// <summary>
        /// Объект, к которому прикреплён компонент.
        /// </summary>
        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// Возвращает первый компонент типа T на том же объекте или null.
        /// </summary>
        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
