using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Класс, применяющий общую высоту тона к источнику звука на своём объекте.
/// </summary>
public class PitchSoundEffect : MonoBehaviour
{
    /// <summary>
    /// Текущая общая высота тона.
    /// </summary>
    private static float _allPitch = 1f;
    /// <summary>
    /// Включённые экземпляры, к которым применяется высота тона.
    /// </summary>
    private static readonly List<PitchSoundEffect> enabledEffects = new List<PitchSoundEffect>();
    /// <summary>
    /// Сохраненный источник звука.
    /// </summary>
    private AudioSource source;

    /// <summary>
    /// Возвращает или устанавливает высоту тона всех включённых источников звука.
    /// </summary>
    public static float AllPitch
    {
        get
        {
            return _allPitch;
        }
        set
        {
            _allPitch = value;
            foreach (PitchSoundEffect effect in enabledEffects)
            {
                effect.source.pitch = value;
            }
        }
    }

    void Awake()
    {
        source = GetComponent<AudioSource>();
    }
    void OnEnable()
    {
        enabledEffects.Add(this);
        source.pitch = _allPitch;
    }
    void OnDisable()
    {
        enabledEffects.Remove(this);
    }
}
