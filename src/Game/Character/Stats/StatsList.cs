namespace Game.Character.Stats
{
    /// <summary>
    /// Характеристики игрока, которые меняются бонусами.
    /// </summary>
    public enum StatsList
    {
        /// <summary>
        /// Значение времени, к которому переходит супер-скорость.
        /// </summary>
        AccelerationForce,
        /// <summary>
        /// Максимальное время супер-скорости без перерыва в секундах.
        /// </summary>
        AccelerationTime
    }
}
