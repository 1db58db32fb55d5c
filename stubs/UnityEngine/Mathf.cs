// Stand-in for the Unity engine: the math helpers that the project calls.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Математические функции для float.
    /// </summary>
    public static class Mathf
    {
        /// <summary>
        /// Линейная интерполяция от a к b, t ограничено отрезком от 0 до 1.
        /// </summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
        /// <summary>
        /// Квадратный корень.
        /// </summary>
        public static float Sqrt(float f)
        {
            return MathF.Sqrt(f);
        }
    }
}
