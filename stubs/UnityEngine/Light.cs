// Stand-in for the Unity engine: a light reduced to its intensity.
namespace UnityEngine
{
    /// <summary>
    /// Источник света.
    /// </summary>
    public class Light : Behaviour
    {
        /// <summary>
        /// Яркость света.
        /// </summary>
        public float intensity { get; set; } = 1f;
    }
}
