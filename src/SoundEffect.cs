using UnityEngine;

/// <summary>
/// Класс, управляющий звуком слоу-мо эффекта.
/// </summary>
public class SoundEffect : MonoBehaviour
{
    /// <summary>
    /// Запускает звук слоу-мо эффекта.
    /// </summary>
    public void Begin()
    {
        GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Останавливает звук слоу-мо эффекта.
    /// </summary>
    public void End()
    {
        GetComponent<AudioSource>().Stop();
    }
}
