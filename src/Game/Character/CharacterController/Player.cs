using System;
using UnityEngine;
using Game.Character.Stats;

namespace Game.Character.CharacterController
{
    /// <summary>
    /// Класс, представляющий игрока и события, которые с ним происходят.
    /// </summary>
    public class Player : MonoBehaviour
    {
        /// <summary>
        /// Сила столкновения, после которой игрока сбивает с ног.
        /// </summary>
        public float OnCollisionKnockingTreshold = 10f;
        /// <summary>
        /// Характеристики игрока.
        /// </summary>
        public PlayerStats stats = new PlayerStats();
        /// <summary>
        /// Количество интерфейсных элементов, заслоняющих игровое пространство.
        /// </summary>
        private int gaps;

        /// <summary>
        /// Вызывается, когда игрок садится в машину (true) или выходит из неё (false).
        /// </summary>
        public event Action<bool> PlayerGetInOutVehicleEvent;
        /// <summary>
        /// Вызывается, когда первый интерфейсный элемент заслоняет игровое пространство.
        /// </summary>
        public event Action PlayerDisableEvent;
        /// <summary>
        /// Вызывается, когда последний интерфейсный элемент перестаёт заслонять игровое пространство.
        /// </summary>
        public event Action PlayerEnableEvent;
        /// <summary>
        /// Вызывается при гибели игрока.
        /// </summary>
        public event Action DiedEvent;

        /// <summary>
        /// Сажает игрока в машину или высаживает из неё.
        /// </summary>
        /// <param name="inVehicle">Если true, то игрок сел в машину. Иначе вышел.</param>
        public void GetInOutVehicle(bool inVehicle)
        {
            PlayerGetInOutVehicleEvent?.Invoke(inVehicle);
        }
        /// <summary>
        /// Отмечает интерфейсный элемент, заслонивший игровое пространство.
        /// </summary>
        public void AddGap()
        {
            gaps++;
            if (gaps == 1)
            {
                PlayerDisableEvent?.Invoke();
            }
        }
        /// <summary>
        /// Отмечает интерфейсный элемент, который перестал заслонять игровое пространство.
        /// </summary>
        public void RemoveGap()
        {
            gaps--;
            if (gaps == 0)
            {
                PlayerEnableEvent?.Invoke();
            }
        }
        /// <summary>
        /// Убивает игрока.
        /// </summary>
        public void Die()
        {
            DiedEvent?.Invoke();
        }
    }
}
