// Stand-in for the Unity engine: a three-component vector.
namespace UnityEngine
{
    /// <summary>
    /// Трёхмерный вектор.
    /// </summary>
    public struct Vector3
    {
        /// <summary>
        /// Составляющие вектора.
        /// </summary>
        public float x, y, z;

        /// <summary>
        /// Создаёт вектор из трёх составляющих.
        /// </summary>
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        /// <summary>
        /// Умножает вектор на число.
        /// </summary>
        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }
        /// <summary>
        /// Складывает два вектора.
        /// </summary>
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }
}
