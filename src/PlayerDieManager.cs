using System;
using UnityEngine;
using Game.Character.CharacterController;

/// <summary>
/// Класс, сообщающий о гибели игрока.
/// </summary>
public class PlayerDieManager : MonoBehaviour
{
    /// <summary>
    /// Игрок, за гибелью которого следит менеджер.
    /// </summary>
    [SerializeField]
    private Player player;
    /// <summary>
    /// Время в секундах от гибели до перезагрузки уровня.
    /// </summary>
    [SerializeField]
    private float timeOfDeath = 3f;

    /// <summary>
    /// Возвращает единственный экземпляр менеджера.
    /// </summary>
    public static PlayerDieManager Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Вызывается при гибели игрока со временем до перезагрузки уровня.
    /// </summary>
    public event Action<float> PlayerDiedEvent;

    void Awake()
    {
        Instance = this;
    }
    void OnEnable()
    {
        player.DiedEvent += PlayerDied;
    }
    void OnDisable()
    {
        player.DiedEvent -= PlayerDied;
    }
    /// <summary>
    /// Сообщает о гибели игрока.
    /// </summary>
    private void PlayerDied()
    {
        PlayerDiedEvent?.Invoke(timeOfDeath);
    }
}
