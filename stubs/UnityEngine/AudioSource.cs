// Stand-in for the Unity engine: a sound source that keeps its pitch and whether it plays; no sound is made.
namespace UnityEngine
{
    /// <summary>
    /// Источник звука.
    /// </summary>
    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Высота тона.
        /// </summary>
        public float pitch { get; set; } = 1f;
        /// <summary>
        /// Играет ли звук.
        /// </summary>
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Запускает звук.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
        /// <summary>
        /// Останавливает звук.
        /// </summary>
        public void Stop()
        {
            isPlaying = false;
        }
    }
}
