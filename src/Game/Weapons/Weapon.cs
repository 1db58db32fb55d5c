using UnityEngine;

namespace Game.Weapons
{
    /// <summary>
    /// Оружие игрока.
    /// </summary>
    public class Weapon : MonoBehaviour
    {
        /// <summary>
        /// Задержка между атаками в секундах.
        /// </summary>
        public float AttackDelay = 1f;
    }
}
