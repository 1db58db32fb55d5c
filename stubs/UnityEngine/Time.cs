// Stand-in for the Unity engine: the time values that EngineLoop sets each frame.
namespace UnityEngine
{
    /// <summary>
    /// Значения времени движка.
    /// </summary>
    public static class Time
    {
        /// <summary>
        /// Скорость течения времени: 1 — обычная, 0 — остановлено.
        /// </summary>
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Шаг физики в масштабированных секундах.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Масштабированное время кадра.
        /// </summary>
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Реальное время кадра.
        /// </summary>
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>
        /// Номер текущего кадра.
        /// </summary>
        public static int frameCount { get; internal set; }
    }
}
