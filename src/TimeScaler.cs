using System.Collections;
using UnityEngine;

/// <summary>
/// Класс-расширение, который управляет разными показателями таймскейла.
/// </summary>
public static class TimeScaler
{
    /// <summary>
    /// Стандартное значение временного таймскейла без каких-либо модификаций.
    /// </summary>
    public const float defaultTimeScale = 1f;
    /// <summary>
    /// Стандартное значение фиксированного шага во времени.
    /// </summary>
    private static float _defaultFixedTime = Time.fixedDeltaTime;

    /// <summary>
    /// Возвращает стандартное значение фиксированного шага во времени.
    /// </summary>
    /// <value>
    /// Возвращает стандартное значение фиксированного шага во времени.
    /// </value>
    public static float defaultFixedTime
    {
        // Captured from Time.fixedDeltaTime when the class is first used.
        get
        {
            return _defaultFixedTime;
        }
    }
    /// <summary>
    /// Возвращает указанные параметры Time.timeScale и Time.fixedDeltaTime в первоначальное состояние: обычное течение времени.
    /// </summary>
    /// <param name="time">Количество времени до полного наступления получения обычного течения времени.</param>
    public static IEnumerator SetDefault(float time)
    {
        yield return SetTarget(defaultTimeScale, time);
    }
    /// <summary>
    /// Вовзращает указанные параметры Time.timeScale и Time.fixedDeltaTime в первоначальное состояние: обычное течение времени, мгновенно.
    /// </summary>
    public static void SetDefault()
    {
        Time.timeScale = defaultTimeScale;
        Time.fixedDeltaTime = defaultFixedTime;
    }
    /// <summary>
    /// Меняет значение течения времени на нужное за указанное в totalTime время.
    /// </summary>
    /// <param name="targetScale">Значение до которого нужо доставить указанное в скрипте данное время</param>
    /// <param name="totalTime">Время для смены времени</param>
    public static IEnumerator SetTarget(float targetScale, float totalTime)
    {
        // Starting from the current scale lets an interrupted transition continue smoothly.
        float beginScale = Time.timeScale;
        float time;

        // Each fixed step lasts defaultFixedTime real seconds, since the step follows the scale,
        // so totalTime counts real seconds and a target of zero is reached too. A totalTime of
        // zero or less skips the loop.
        for (time = 0f; time < totalTime; time += defaultFixedTime)
        {
            Time.timeScale = Mathf.Lerp(beginScale, targetScale, time / totalTime);
            // Keeps the number of physics steps per real second constant: at scale 0.5 a step of
            // 0.02 becomes 0.01.
            Time.fixedDeltaTime = defaultFixedTime * Time.timeScale;
            yield return new WaitForFixedUpdate();
        }

        // Sets the exact target, since the loop stops before Lerp reaches 1.
        Time.timeScale = targetScale;
        Time.fixedDeltaTime = defaultFixedTime * Time.timeScale;
    }

}
