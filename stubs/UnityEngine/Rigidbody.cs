// Stand-in for the Unity engine: a physics body reduced to its velocity.
namespace UnityEngine
{
    /// <summary>
    /// Физическое тело объекта.
    /// </summary>
    public class Rigidbody : Component
    {
        /// <summary>
        /// Скорость тела.
        /// </summary>
        public Vector3 velocity { get; set; }
    }
}
