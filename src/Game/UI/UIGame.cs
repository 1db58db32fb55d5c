using System;
using UnityEngine;

namespace Game.UI
{
    /// <summary>
    /// Игровой интерфейс: пауза и возвращение из неё.
    /// </summary>
    public class UIGame : MonoBehaviour
    {
        /// <summary>
        /// Значение времени, которое было до паузы.
        /// </summary>
        private float pausedTimeScale;

        /// <summary>
        /// Возвращает единственный экземпляр игрового интерфейса.
        /// </summary>
        public static UIGame Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Вызывается при возвращении в игру из паузы.
        /// </summary>
        public event Action OnResume;

        void Awake()
        {
            Instance = this;
        }
        /// <summary>
        /// Ставит игру на паузу, запоминая текущее значение времени.
        /// </summary>
        public void Pause()
        {
            pausedTimeScale = Time.timeScale;
            Time.timeScale = 0f;
        }
        /// <summary>
        /// Возвращает игру из паузы с прежним значением времени.
        /// </summary>
        public void Resume()
        {
            Time.timeScale = pausedTimeScale;
            OnResume?.Invoke();
        }
    }
}
