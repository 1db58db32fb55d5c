using System;
using UnityEngine;

namespace Game.Weapons
{
    /// <summary>
    /// Класс, управляющий оружием игрока в его слотах.
    /// </summary>
    public class WeaponController : MonoBehaviour
    {
        /// <summary>
        /// Оружие в слотах игрока.
        /// </summary>
        [SerializeField]
        private Weapon[] slots;
        /// <summary>
        /// Номер слота оружия в руках.
        /// </summary>
        private int currentSlot;

        /// <summary>
        /// Вызывается при смене оружия: старое оружие, новое оружие.
        /// </summary>
        public event Action<Weapon, Weapon> OnChangeWeapon;

        /// <summary>
        /// Возвращает оружие в руках.
        /// </summary>
        public Weapon CurrentWeapon
        {
            get
            {
                return slots[currentSlot];
            }
        }
        /// <summary>
        /// Берёт в руки оружие из указанного слота.
        /// </summary>
        /// <param name="slot">Номер слота.</param>
        public void TakeWeapon(int slot)
        {
            Weapon oldWeapon = CurrentWeapon;
            currentSlot = slot;
            OnChangeWeapon?.Invoke(oldWeapon, CurrentWeapon);
        }
    }
}
