// Stand-in for the Unity engine: the physics settings that the project reads.
namespace UnityEngine
{
    /// <summary>
    /// Настройки физики.
    /// </summary>
    public static class Physics
    {
        /// <summary>
        /// Ускорение свободного падения.
        /// </summary>
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
    }
}
