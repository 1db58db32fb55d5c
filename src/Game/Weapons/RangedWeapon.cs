namespace Game.Weapons
{
    /// <summary>
    /// Оружие дальнего боя, которое нужно перезаряжать.
    /// </summary>
    public class RangedWeapon : Weapon
    {
        /// <summary>
        /// Время перезарядки в секундах.
        /// </summary>
        public float RechargeDelay = 2f;
    }
}
