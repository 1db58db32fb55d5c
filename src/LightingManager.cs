using UnityEngine;

/// <summary>
/// Класс, управляющий подсветкой экрана через свет на своём объекте.
/// </summary>
public class LightingManager : MonoBehaviour
{
    /// <summary>
    /// Текущая сила подсветки.
    /// </summary>
    private float _force;

    /// <summary>
    /// Возвращает или устанавливает силу подсветки; она передаётся яркости света.
    /// </summary>
    public float Force
    {
        get
        {
            return _force;
        }
        set
        {
            _force = value;
            GetComponent<Light>().intensity = value;
        }
    }
}
