using System;
using System.Collections.Generic;

namespace Game.Character.Stats
{
    /// <summary>
    /// Характеристики игрока с учётом полученных бонусов.
    /// </summary>
    public class PlayerStats
    {
        /// <summary>
        /// Текущие значения характеристик.
        /// </summary>
        private readonly Dictionary<StatsList, float> values = new Dictionary<StatsList, float>
        {
            { StatsList.AccelerationForce, 0.5f },
            { StatsList.AccelerationTime, 5f }
        };

        /// <summary>
        /// Вызывается после изменения характеристики.
        /// </summary>
        public event Action<StatsList> OnUpdateState;

        /// <summary>
        /// Возвращает текущее значение характеристики.
        /// </summary>
        /// <param name="stat">Характеристика.</param>
        public float GetPlayerStat(StatsList stat)
        {
            return values[stat];
        }
        /// <summary>
        /// Устанавливает значение характеристики, полученное от бонуса, и сообщает об изменении.
        /// </summary>
        /// <param name="stat">Характеристика.</param>
        /// <param name="value">Новое значение.</param>
        public void SetPlayerStat(StatsList stat, float value)
        {
            values[stat] = value;
            OnUpdateState?.Invoke(stat);
        }
    }
}
