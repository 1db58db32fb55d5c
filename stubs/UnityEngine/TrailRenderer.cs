// Stand-in for the Unity engine: a trail reduced to its list of points; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// След, оставляемый движущимся объектом.
    /// </summary>
    public class TrailRenderer : Component
    {
        private readonly List<Vector3> positions = new List<Vector3>();

        /// <summary>
        /// Количество точек следа.
        /// </summary>
        public int positionCount
        {
            get
            {
                return positions.Count;
            }
        }
        /// <summary>
        /// Добавляет точку в след.
        /// </summary>
        public void AddPosition(Vector3 position)
        {
            positions.Add(position);
        }
        /// <summary>
        /// Стирает все точки следа.
        /// </summary>
        public void Clear()
        {
            positions.Clear();
        }
    }
}
