using System;
using UnityEngine;

namespace Game.Character.CharacterController
{
    /// <summary>
    /// Класс, управляющий анимацией персонажа, его состоянием на земле и в полёте и гравитацией в полёте.
    /// </summary>
    public class AnimationController : MonoBehaviour
    {
        /// <summary>
        /// Множитель гравитации, применяемый к персонажу в полёте.
        /// </summary>
        public float gravityMultiplier = 1f;
        /// <summary>
        /// Сохраненный компонент анимации персонажа.
        /// </summary>
        private Animator animator;
        /// <summary>
        /// Сохраненный компонент физики персонажа.
        /// </summary>
        private Rigidbody body;
        /// <summary>
        /// Текущая сила бега вперёд от 0 до 1.
        /// </summary>
        private float forwardAmount;

        /// <summary>
        /// Вызывается при прыжке с земли.
        /// </summary>
        public event Action JumpEvent;
        /// <summary>
        /// Вызывается, когда персонаж оторвался от земли.
        /// </summary>
        public event Action InAirEvent;
        /// <summary>
        /// Вызывается при приземлении.
        /// </summary>
        public event Action OnGroundEvent;

        /// <summary>
        /// Возвращает, стоит ли персонаж на земле.
        /// </summary>
        public bool AnimOnGround
        {
            get;
            private set;
        }
        /// <summary>
        /// Возвращает или устанавливает скорость анимации персонажа.
        /// </summary>
        public float AnimationMultiplier
        {
            get
            {
                return animator.speed;
            }
            set
            {
                animator.speed = value;
            }
        }

        void Awake()
        {
            animator = GetComponent<Animator>();
            body = GetComponent<Rigidbody>();
        }
        void FixedUpdate()
        {
            // The physics applies gravity once; the multiplier adds the rest while in the air.
            if (!AnimOnGround)
            {
                body.velocity = body.velocity + Physics.gravity * ((gravityMultiplier - 1f) * Time.fixedDeltaTime);
            }
        }
        /// <summary>
        /// Возвращает текущую силу бега вперёд от 0 до 1.
        /// </summary>
        public float GetForwardAmount()
        {
            return forwardAmount;
        }
        /// <summary>
        /// Вызывается управлением персонажа каждый кадр.
        /// </summary>
        /// <param name="forward">Сила бега вперёд от 0 до 1.</param>
        /// <param name="onGround">Стоит ли персонаж на земле.</param>
        /// <param name="jump">Нажат ли прыжок.</param>
        public void Move(float forward, bool onGround, bool jump)
        {
            forwardAmount = forward;
            if (jump && onGround)
            {
                JumpEvent?.Invoke();
            }
            if (AnimOnGround && !onGround)
            {
                AnimOnGround = false;
                InAirEvent?.Invoke();
            }
            else if (!AnimOnGround && onGround)
            {
                AnimOnGround = true;
                OnGroundEvent?.Invoke();
            }
        }
    }
}
