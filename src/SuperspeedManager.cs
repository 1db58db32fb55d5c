using System.Collections;
using UnityEngine;
using Game.Character.CharacterController;
using Game.Character.Stats;
using Game.Weapons;
using Game.UI;

/// <summary>
/// Класс, управляющий подсветками экрана и сменой значений при ускорении времени
/// </summary>
public class SuperspeedManager : MonoBehaviour
{
    /// <summary>
    /// <para>Время в секундах, используемое при активации супер-скорости.</para>
    /// Время в секундах, используемое при деактивации супер-скорости используется константа longTime.
    /// </summary>
    private const float shortTime = 0.2f;
    /// <summary>
    /// <para>Время в секундах, используемое при деактивации супер-скорости.</para>
    /// Время в секундах, используемое при активации супер-скорости используется константа shortTime.
    /// </summary>
    private const float longTime = 1f;
    /// <summary>
    /// Множитель, учитывающий ускорение анимации в супер-скорости.
    /// </summary>
    private const float animationMultiplier = 1.25f;
    /// <summary>
    /// Значение, которое указывает в какую сторону изменить высоту тона всех звуков.
    /// </summary>
    private const float soundPitch = 0.8f;


    /// <summary>
    /// Текущее процентное отношение активированного времени супер-скорости.
    /// </summary>
    private float _timerPercent;
    /// <summary>
    /// Сохраненный компонент контроллера анимации игрока.
    /// </summary>
    private AnimationController _animationController;
    /// <summary>
    /// Сохраненный компонент физики, установленный на объекте игрока.
    /// </summary>
    private Rigidbody _playerRigidbody;
    /// <summary>
    /// Сохраненный компонент, который управляет оружием игрока.
    /// </summary>
    private WeaponController _weaponController;
    /// <summary>
    /// Сохраненный запущенный экземпляр корутины, исполняющей смену гравитации.
    /// </summary>
    private Coroutine GravityMultiplierCoroutine;
    /// <summary>
    /// Объект, представляющий игрока.
    /// </summary>
    [SerializeField]
    private Player _player;
    /// <summary>
    /// Ссылка на скрипт, который изменяет свойства подсветки экрана при активировании супер-скорости.
    /// </summary>
    [SerializeField]
    private LightingManager Effect;
    /// <summary>
    /// Компонент анимации UI, проигрывающей каого-то анимацию при изменении временного значения.
    /// </summary>
    [SerializeField]
    private Animator UI_Animator;
    /// <summary>
    /// Сохраненный хэш-код поля анимации для UI-элемента.
    /// </summary>
    private int UIEffectHash;
    /// <summary>
    /// Скрипт, который управляет звуками слоу-мо эффекта.
    /// </summary>
    [SerializeField]
    private SoundEffect soundEffect;
    /// <summary>
    /// Значение силы бега персонажа, которое используется лайт-эффектом.
    /// </summary>
    private float targetForce;
    /// <summary>
    /// Значение силы бега персонажа, которое указывает насколько лайт-эффект уже ослабил свои значения.
    /// </summary>
    private float _tempForce;
    /// <summary>
    /// Сохраненный запущенный экземпляр корутины, исполняющей медленное воствановление временного значения.
    /// </summary>
    private Coroutine scalerCoroutine;
    /// <summary>
    /// Сохраненный запущенный экземпляр корутины, исполняющей таймер автоматической активации и деактивации скорости.
    /// </summary>
    private Coroutine TimerActivatingCoroutine;
    /// <summary>
    /// Включен ли таймер- -- автоматическая активация/деактивация супер-скорости.
    /// </summary>
    [SerializeField]
    private bool _timerActivating = true;
    /// <summary>
    /// Максимальное время, которое может находится слоу-мо эффект без перерыва.
    /// </summary>
    /// <value>
    /// Максимальное время, которое может находится слоу-мо эффект без перерыва, при включенном таймере.
    /// </value>
    private float _maxActivatingTime = 5f;
    /// <summary>
    /// Возвращает значение, к которому перейдёт текущее значение времени сразу же после активации супер-скорости.
    /// </summary>
    /// <value>
    /// Возвращает значение, к которому перейдёт текущее значение времени сразу же после активации супер-скорости.
    /// </value>
    private float _targetTimeScale = 0.5f;
    /// <summary>
    /// Значение, на которое уменьшается значение скорости в секунду, когда слоу-мо эффект отключается, а игрок уже не бежит.
    /// </summary>
    private float forceAttenuation = 0.3f;
    /// <summary>
    /// Значение, на которое умножены задержки оружия при активации супер-скорости.
    /// </summary>
    private float weaponDelayScale = 1f;

    /// <summary>
    /// Получает и устанавливает активированное состояние таймера. Если состояние true, то при каждом включении супер-скорости будет включатся
    /// таймер, который обратным образом отслеживает сколько осталось времени у способности до выключения. Если TimerActivating выключено, 
    /// то максимальное время бесконечно.
    /// </summary>
    /// <value>
    /// Возвращает или устанавливает состояние таймера. Если состояние true, то при каждом включении супер-скорости будет включатся
    /// таймер, который обратным образом отслеживает сколько осталось времени у способности до выключения. Если установлено false, 
    /// то значение MaxActivatingTime возвращает бесконечность.
    /// </value>
    public bool TimerActivating
    {
        get
        {
            return _timerActivating;
        }
        set
        {
            // The old value is kept so that only a real change starts or stops the timer
            // coroutine. Assigning the same value again changes nothing.
            bool wasActivating = _timerActivating;
            _timerActivating = value;
            // Coroutines are only touched while the component is enabled and its object is active.
            // Otherwise OnEnable starts the timer later.
            if (this.enabled && this.gameObject.activeSelf)
            {
                // Проверка: если только что стали выключать таймер
                if (wasActivating && !value && TimerActivatingCoroutine != null)
                {
                    StopCoroutine(TimerActivatingCoroutine);
                    TimerActivatingCoroutine = null;
                }
                // Проверка: если сейчас таймер не активен (то есть TimerActivating == false), и если активировали таймер
                else if (!wasActivating && value && TimerActivatingCoroutine == null)
                {
                    // The coroutine checks TimerActivating every frame itself, so it may keep
                    // running while the timer is off without counting.
                    TimerActivatingCoroutine = StartCoroutine(TimerActivatingEnumerator());
                }
            }
        }
    }
    /// <summary>
    /// Возвращает текущее процентное отношение времени слоу-мо эффекта.
    /// </summary>
    /// <value>
    /// Возвращает текущее процентное отношение времени слоу-мо эффекта.
    /// </value>
    public float TimerPercent
    {
        get
        {
            return _timerPercent;
        }
        private set
        {
            // Clamped to the range 0 to 1.
            if (value < 0f)
                value = 0f;
            else if (value > 1f)
                value = 1f;

            _timerPercent = value;
        }
    }
    /// <summary>
    /// Возвращает максимальное время, которое может находится слоу-мо эффект без перерыва.
    /// </summary>
    /// <value>
    /// Возвращает максимальное время, которое может находится слоу-мо эффект без перерыва. Если таймер выключен, то возвращается 
    /// бесконечность.
    /// </value>
    public float MaxActivatingTime
    {
        get
        {
            // With the timer off the limit is infinite. The countdown then never ends the effect,
            // and TimerPercent stays 0.
            return _timerActivating ? _maxActivatingTime : float.PositiveInfinity;
        }
        private set
        {
            _maxActivatingTime = value;
        }
    }
    /// <summary>
    /// Возвращает значение, к которому перейдёт текущее значение времени сразу же после активации супер-скорости.
    /// </summary>
    /// <value>
    /// Возвращает значение, к которому перейдёт текущее значение времени сразу же после активации супер-скорости.
    /// </value>
    public float TargetTimeScale
    {
        get
        {
            return _targetTimeScale;
        }
        private set
        {
            _targetTimeScale = value;
        }
    }
    /// <summary>
    /// Возвращает компонент контроллера анимации игрока.
    /// </summary>
    /// <value>
    /// Возвращает компонент контроллера анимации игрока.
    /// </value>
    public AnimationController animationController
    {
        get
        {
            // Fetched on first use and cached. It stays null until a player is assigned.
            if (_animationController == null && _player != null)
            {
                _animationController = _player.GetComponent<AnimationController>();
            }
            return _animationController;
        }
    }
    /// <summary>
    /// Возвращает компонент физики, установленный на объекте игрока.
    /// </summary>
    /// <value>
    /// Возвращает компонент физики, установленный на объекте игрока.
    /// </value>
    public Rigidbody PlayerRigidbody
    {
        get
        {
            if (_playerRigidbody == null && _player != null)
            {
                _playerRigidbody = _player.GetComponent<Rigidbody>();
            }
            return _playerRigidbody;
        }
    }
    /// <summary>
    /// Возвращает компонент, который управляет оружием игрока.
    /// </summary>
    /// <value>
    /// Возвращает компонент, который управляет оружием игрока.
    /// </value>
    public WeaponController WeaponController
    {
        get
        {
            if (_weaponController == null && _player != null)
            {
                _weaponController = _player.GetComponent<WeaponController>();
            }
            return _weaponController;
        }
    }
    /// <summary>
    /// Подписка на необходимые события
    /// </summary>
    private void AnimatorSubscription()
    {
        if (animationController != null)
        {
            // Jump and InAir can both fire for one jump. OnGravityMultiplier starts only one
            // coroutine for both.
            animationController.JumpEvent += OnGravityMultiplier;
            animationController.InAirEvent += OnGravityMultiplier;
            animationController.OnGroundEvent += OffGravityMultiplier;
        }
    }
    /// <summary>
    /// Отписка от всех событий
    /// </summary>
    private void AnimatorUnsubscribing()
    {
        if (animationController != null)
        {
            animationController.JumpEvent -= OnGravityMultiplier;
            animationController.InAirEvent -= OnGravityMultiplier;
            animationController.OnGroundEvent -= OffGravityMultiplier;
        }
    }
    /// <summary>
    /// Проверяет корутину этой же функциии на запущенные экземпляры и если таких нет - запускает новый экземпляр
    /// </summary>
    private void OnGravityMultiplier()
    {
        // Guard against running two gravity coroutines at once.
        if (GravityMultiplierCoroutine == null)
        {
            GravityMultiplierCoroutine = StartCoroutine(GravityMultiplierEnumerator());
        }
    }
    /// <summary>
    /// Приостанавливает корутину этой же функциии так, если такая есть
    /// </summary>
    private void OffGravityMultiplier()
    {
        if (GravityMultiplierCoroutine != null)
        {
            StopCoroutine(GravityMultiplierCoroutine);
            GravityMultiplierCoroutine = null;
        }
    }
    /// <summary>
    /// Корутина, исполняющая корректировку гравитации персонажа в определённые состояния. 
    /// Должна запускать запускаться при вызове событий таких, как прыжок и полёт - обратным методом - приземление, 
    /// вместе с переопределённой переменной, имеющей приставку On/Off.
    /// </summary>
    IEnumerator GravityMultiplierEnumerator()
    {
        // Runs until landing stops it or the component is disabled.
        while (enabled)
        {
            // Skipped while paused to avoid dividing by zero. The last multiplier stays in place.
            if (Time.timeScale != 0f)
            {
                // Movement under constant acceleration scales with the square of time, so gravity
                // is raised by the inverse square. At scale 0.5 the multiplier is 4, and at 1 it
                // is 1.
                animationController.gravityMultiplier = 1f / (Time.timeScale * Time.timeScale);
            }
            yield return null;
        }
    }
    /// <summary>
    /// Возвращает или устанавливает текущий объект-игрока.
    /// </summary>
    /// <value>
    /// Возвращает или устанавливает текущий объект-игрока.
    /// </value>
    public Player player
    {
        get
        {
            return _player;
        }
        set
        {
            // Handlers are removed from the previous player before the swap, so none are left
            // attached to it.
            PlayerUnsubscribing();
            AnimatorUnsubscribing();
            _player = value;
            // value must not be null, since its components are fetched right away.
            _animationController = _player.GetComponent<AnimationController>();
            _playerRigidbody = _player.GetComponent<Rigidbody>();
            _weaponController = _player.GetComponent<WeaponController>();
            PlayerSubscription();
            AnimatorSubscription();
        }
    }

    /// <summary>
    /// Подписка на необходимые события
    /// </summary>
    private void PlayerSubscription()
    {
        if (_player != null)
        {
            _player.PlayerGetInOutVehicleEvent += VehicleDeactivate;
            _player.PlayerDisableEvent += beginGapTimeScaling;
            _player.PlayerEnableEvent += endGapTimeScaling;
            _player.stats.OnUpdateState += UpdatePlayerState;
        }

        if (WeaponController != null)
        {
            WeaponController.OnChangeWeapon += ChangeWeapon;
        }

        // If the singleton does not exist yet, death is not handled here.
        if (PlayerDieManager.Instance != null)
        {
            PlayerDieManager.Instance.PlayerDiedEvent += PlayerDied;
        }
    }
    /// <summary>
    /// Отписка от всех событий
    /// </summary>
    private void PlayerUnsubscribing()
    {
        if (_player != null)
        {
            _player.PlayerGetInOutVehicleEvent -= VehicleDeactivate;
            _player.PlayerDisableEvent -= beginGapTimeScaling;
            _player.PlayerEnableEvent -= endGapTimeScaling;
            _player.stats.OnUpdateState -= UpdatePlayerState;
            _player.DiedEvent -= Deactivate;
        }

        if (WeaponController != null)
        {
            WeaponController.OnChangeWeapon -= ChangeWeapon;
        }

        if (PlayerDieManager.Instance != null)
        {
            PlayerDieManager.Instance.PlayerDiedEvent -= PlayerDied;
        }
    }
    /// <summary>
    /// Вызов переключения со слоу-мо на обычное время с активированием проходит в короткое время.
    /// </summary>
    public void TriggerActivating()
    {
        TriggerActivating(shortTime);
    }
    /// <summary>
    /// Вызывает отключение слоу-мо эффекта, длящееся долгое время.
    /// </summary>
    public void LongDeactivate()
    {
        Deactivate(longTime);
    }
    /// <summary>
    /// Возвращает текущее состояние эффекта слоу-мо. Если true, то слоу-мо включен, иначе false.
    /// </summary>
    /// <value>
    /// Возвращает текущее состояние эффекта слоу-мо. Если true, то слоу-мо включен, иначе false.
    /// </value>
    public bool IsActivated
    {
        get;
        private set;
    }

    void Update()
    {
        if (IsActivated)
        {
            // The effect strength jumps up to the current forward amount at once. It falls by at
            // most forceAttenuation per real second, so going from 1 to 0 takes about 3.3 seconds.
            targetForce = animationController.GetForwardAmount();

            if (targetForce >= Effect.Force)
            {
                Effect.Force = targetForce;
            }
            else if (Time.timeScale != 0)
            {
                // Unscaled time keeps the decay rate the same under slow motion.
                _tempForce = Effect.Force - forceAttenuation * Time.unscaledDeltaTime;

                // Clamped so the decay never drops below the target.
                if(_tempForce < targetForce)
                {
                    _tempForce = targetForce;
                }
                Effect.Force = _tempForce;
            }
        }
    }
    void Awake()
    {
        // Start from normal time and pitch, whatever the static time and pitch settings held
        // before.
        TimeScaler.SetDefault();
        PitchSoundEffect.AllPitch = 1f;
        IsActivated = false;
        // Loads TargetTimeScale and MaxActivatingTime from the stats. This requires _player to be
        // set in the inspector before Awake.
        UpdatePlayerState(StatsList.AccelerationForce);
        UpdatePlayerState(StatsList.AccelerationTime);
        Effect.gameObject.SetActive(false);
        UIEffectHash = Animator.StringToHash("Effect");
        // The UI bool is set only when its object is active. CheckValidateUIAnimator brings it
        // back in line on resume.
        if (UI_Animator.gameObject.activeInHierarchy)
        {
            UI_Animator.SetBool(UIEffectHash, false);
        }
    }
    void OnEnable()
    {
        UIGame.Instance.OnResume += CheckValidateUIAnimator;
        AnimatorSubscription();
        PlayerSubscription();
        // Guard against a second timer coroutine if one is still stored.
        if (TimerActivatingCoroutine == null)
        {
            TimerActivatingCoroutine = StartCoroutine(TimerActivatingEnumerator());
        }
    }
    void OnDisable()
    {
        if (TimerActivatingCoroutine != null)
        {
            StopCoroutine(TimerActivatingCoroutine);
            TimerActivatingCoroutine = null;
        }

        UIGame.Instance.OnResume -= CheckValidateUIAnimator;
        AnimatorUnsubscribing();
        PlayerUnsubscribing();
        // Clears the gravity coroutine, so the next jump after enabling starts a new one.
        OffGravityMultiplier();
        if (scalerCoroutine != null)
        {
            StopCoroutine(scalerCoroutine);
        }
        // Normal time and fixed step are restored at once, after the scaling coroutine has been
        // stopped so it cannot overwrite them.
        TimeScaler.SetDefault();
    }
    /// <summary>
    /// Включает или выключает супер-скорость с определённым временем.
    /// </summary>
    /// <param name="time">
    /// Количество времени, которое скорость будет изменяться в сывязи с активированием или деактивированием.
    /// </param>
    public void TriggerActivating(float time)
    {
        if (IsActivated)
        {
            Deactivate(time);
        }
        else
        {
            Activate(time);
        }
    }
    /// <summary>
    /// Включает супер-скорость с определённым временем, если игрок бежит на земле.
    /// </summary>
    /// <param name="time">Количество времени, которое скорость будет изменяться в сывязи с активированием.</param>
    public void Activate(float time)
    {
        // Activation is ignored unless the character is on the ground.
        if (animationController.AnimOnGround)
        {
            IsActivated = true;
            OnActivate();
            _activateFunction(time);
        }
    }
    /// <summary>
    /// Вызывает метод, что распределяет ряд необходимой прелюдии изменений, необходимых при активации слоу-мо.
    /// </summary>
    private void OnActivate()
    {
        // Each multiplication here is undone by the matching division in OnDeactivate, so the two
        // must stay paired.
        player.OnCollisionKnockingTreshold *= animationMultiplier;
        animationController.AnimationMultiplier = animationMultiplier;
        PitchSoundEffect.AllPitch = soundPitch;
        Effect.gameObject.SetActive(true);
        UI_Animator.SetBool(UIEffectHash, true);
        soundEffect.Begin();
        // Delays shrink by the target scale: a delay of 1 becomes 0.5 at a target of 0.5.
        // The scale is kept, so OnDeactivate and ChangeWeapon divide by the same value even if a
        // bonus changes the target meanwhile.
        weaponDelayScale = TargetTimeScale;
        WeaponController.CurrentWeapon.AttackDelay *= weaponDelayScale;
        if (WeaponController.CurrentWeapon is RangedWeapon)
        {
            (WeaponController.CurrentWeapon as RangedWeapon).RechargeDelay *= weaponDelayScale;
        }
    }
    /// <summary>
    /// Вызывается при инкрементации gap-ов - кол-ва интерфейсных элементов, заслоняющих игровое пространство.
    /// </summary>
    private void beginGapTimeScaling()
    {
        // Time goes back to normal, but IsActivated stays true, so endGapTimeScaling can bring the
        // slow motion back.
        if (IsActivated)
        {
            _deactivateFunction(longTime);
        }
    }
    /// <summary>
    /// Вызывается при декрементации gap-ов - кол-ва интерфейсных элементов, заслоняющих игровое пространство.
    /// </summary>
    private void endGapTimeScaling()
    {
        if (IsActivated)
        {
            _activateFunction(shortTime);
        }
    }
    /// <summary>
    /// Медленно активирует специальную функцию.
    /// </summary>
    /// <param name="time">Количество времени, за которое активируется способность.</param>
    private void _activateFunction(float time)
    {
        // This is the share of the way from the current scale to the target still left. With a
        // target of 0.5, a scale of 1 gives 1, 0.75 gives 0.5 and 0.5 gives 0, so the duration
        // shrinks with the distance left. TargetTimeScale must differ from 1, or the divisor is
        // zero.
        float Percent = (TargetTimeScale - Time.timeScale) / (TargetTimeScale - 1f);
        // A coroutine cannot be started on an inactive object, so in that case the time scale
        // stays unchanged.
        if (this.gameObject.activeSelf)
        {
            // Only one scaler may drive Time.timeScale at a time.
            if (scalerCoroutine != null)
            {
                StopCoroutine(scalerCoroutine);
            }
            scalerCoroutine = StartCoroutine(TimeScaler.SetTarget(TargetTimeScale, time * Percent));
        }
    }
    /// <summary>
    /// Вызывает отключение слоу-мо эффекта с указанным временем.
    /// </summary>
    /// <param name="time">
    /// Количество времени, которое скорость будет изменяться в сывязи с деактивированием.
    /// </param>
    public void Deactivate(float time)
    {
        // OnDeactivate runs before scaling back starts, so the velocity correction still sees the
        // slowed scale.
        OnDeactivate();
        IsActivated = false;
        _deactivateFunction(time);
    }
    /// <summary>
    /// Вызывает метод, что распределяет ряд необходимой прелюдии изменений, необходимых при деактивации слоу-мо.
    /// </summary>
    private void OnDeactivate()
    {
        player.OnCollisionKnockingTreshold /= animationMultiplier;
        animationController.AnimationMultiplier = 1f;
        // Velocity is scaled by the square root of the current scale. At 0.25 it is halved, and at
        // 1 it is unchanged.
        PlayerRigidbody.velocity = PlayerRigidbody.velocity * Mathf.Sqrt(Time.timeScale);
        PitchSoundEffect.AllPitch = 1f;
        Effect.gameObject.SetActive(false);
        soundEffect.End();
        UI_Animator.SetBool(UIEffectHash, false);
        WeaponController.CurrentWeapon.AttackDelay /= weaponDelayScale;
        if (WeaponController.CurrentWeapon is RangedWeapon)
        {
            (WeaponController.CurrentWeapon as RangedWeapon).RechargeDelay /= weaponDelayScale;
        }
    }
    /// <summary>
    /// Медленно деактивирует специальную функцию.
    /// </summary>
    /// <param name="time">Количество времени, за которое деактивируется способность.</param>
    private void _deactivateFunction(float time)
    {
        // 1 - Percent is the share of the way back to 1 still left. With a target of 0.5, a scale
        // of 0.5 gives the full time and a scale of 0.75 gives half.
        float Percent = (TargetTimeScale - Time.timeScale) / (TargetTimeScale - 1f);
        if (this.gameObject.activeSelf)
        {
            if (scalerCoroutine != null)
            {
                StopCoroutine(scalerCoroutine);
            }
            scalerCoroutine = StartCoroutine(TimeScaler.SetDefault(time * (1f - Percent)));
        }
    }
    /// <summary>
    /// Процедура обновления бонусов игрока.
    /// </summary>
    /// <param name="stat"></param>
    private void UpdatePlayerState(StatsList stat)
    {
        // Other stats are ignored.
        switch (stat)
        {
            case StatsList.AccelerationForce:
            {
                TargetTimeScale = player.stats.GetPlayerStat(StatsList.AccelerationForce);
                break;
            }
            case StatsList.AccelerationTime:
            {
                MaxActivatingTime = player.stats.GetPlayerStat(StatsList.AccelerationTime);
                break;
            }
        }
    }
    /// <summary>
    /// Корутина автоматического включения и выключения слоу-мо при активации таймера.
    /// </summary>
    IEnumerator TimerActivatingEnumerator()
    {
        float activeTime = 0f;

        // Ends when the component is disabled or the object is deactivated. activeTime is local,
        // so a restarted coroutine begins at zero.
        while (enabled && gameObject.activeSelf)
        {
            // Paused frames neither add nor drain time.
            if (TimerActivating && Time.timeScale != 0f)
            {
                if (IsActivated)
                {
                    // Real seconds are counted, so a limit of 5 means 5 real seconds at any time
                    // scale.
                    activeTime += Time.unscaledDeltaTime;
                    if (activeTime > MaxActivatingTime)
                    {
                        // After deactivation the same activeTime drains at the real-time rate. For
                        // example, 4 seconds of use take 4 seconds to recover.
                        Deactivate(shortTime);
                    }
                }
                else if (activeTime > 0f)
                {
                    activeTime -= Time.unscaledDeltaTime;
                    if (activeTime < 0f)
                    {
                        activeTime = 0f;
                    }
                }
                // The share of the limit in use: 2.5 of 5 seconds gives 0.5.
                TimerPercent = activeTime / MaxActivatingTime;
            }
            yield return new WaitForEndOfFrame();
        }
    }
    /// <summary>
    /// Вызывается, когда игрок дезактивирует с машины или активирует, чтобы отключить эффект слоу-мо.
    /// </summary>
    /// <param name="InOutStatus">Если принял значение true, то игрок сел в машину. Иначе вышел.</param>
    private void VehicleDeactivate(bool InOutStatus)
    {
        // Only entering a vehicle turns the effect off. Leaving it does nothing.
        if(InOutStatus && IsActivated)
        {
            Deactivate();
        }
    }
    /// <summary>
    /// Вызывается, когда убили игрока, чтобы герой не погиб слишком рано в слоу-мо
    /// </summary>
    /// <param name="timeOfDeath">Время до перезагрузки.</param>
    private void PlayerDied(float timeOfDeath)
    {
        if (IsActivated)
        {
            Deactivate();
        }
    }
    /// <summary>
    /// Отключает эффект слоу-мо мгновенно. Вызывается событиями, которые отключают всю игру.
    /// </summary>
    private void Deactivate()
    {
        // With zero time the loop in SetTarget is skipped and the scale is set directly.
        Deactivate(0f);
    }
    /// <summary>
    /// Переназначает все пришедшие атрибуты, проистекающие от расчётов для разных видов оружия и их перезарядок,
    /// если они связаны с отвечавшим за них временным значением.
    /// </summary>
    /// <param name="oldWeapon">Старое оружие, которое было взято из слота</param>
    /// <param name="newWeapon">Новое оружие, которое было взято из слота.</param>
    private void ChangeWeapon (Weapon oldWeapon, Weapon newWeapon)
    {
        if (IsActivated)
        {
            // The old weapon's delays are restored and the new one's are scaled, so only the
            // weapon in hand carries the change.
            oldWeapon.AttackDelay /= weaponDelayScale;
            if (oldWeapon is RangedWeapon)
            {
                (oldWeapon as RangedWeapon).RechargeDelay /= weaponDelayScale;
            }

            newWeapon.AttackDelay *= weaponDelayScale;
            if (newWeapon is RangedWeapon)
            {
                (newWeapon as RangedWeapon).RechargeDelay *= weaponDelayScale;
            }
        }
    }
    /// <summary>
    /// Вызывается при возвращении в игровой процесс из паузы. Проверяет на то, является ли UI_Animator активным, чтобы подсветка экрана 
    /// осталось прежней
    /// </summary>
    private void CheckValidateUIAnimator()
    {
        if (UI_Animator.gameObject.activeInHierarchy)
        {
            // Brings the screen highlight back in line with the current state after a pause.
            UI_Animator.SetBool(UIEffectHash, IsActivated);
        }
    }
    /// <summary>
    /// Меняет состояния таймера. Если он был включен, то выключается, и навпаки
    /// </summary>
    public void SwitchTimer()
    {
        // Goes through the property, so the timer coroutine starts or stops with it.
        TimerActivating = !TimerActivating;
    }
}
