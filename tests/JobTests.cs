/*
 * Each test builds a fresh DemoScene, often through the Play helpers, drives it with scene.Play
 * and direct calls on the superspeed manager, player, weapons and HUD, and then checks the
 * results. Time.timeScale, Time.fixedDeltaTime and PitchSoundEffect.AllPitch are static, so
 * assertions read the values that the last played frames left behind. Expected numbers follow the
 * default half-speed run: scale 0.5, a 5-second timer and unscaled delays of 1 for the sword and
 * 0.4 and 2 for the gun.
 */
using Game.Character.CharacterController;
using Game.Character.Stats;
using UnityEngine;
using Xunit;

/// <summary>
/// По одному тесту на каждую работу из JOBS.md.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Включение замедляет время и меняет порог, анимацию, звук, подсветку, интерфейс и оружие.
    /// </summary>
    [Fact]
    public void Job1_SuperspeedSlowsTimeAndScalesEverything()
    {
        DemoScene scene = Play.InSuperspeed();

        Assert.True(scene.Manager.IsActivated);
        Assert.Equal(0.5f, Time.timeScale);
        // 0.01 is the default physics step 0.02 multiplied by the scale 0.5.
        Assert.Equal(0.01f, Time.fixedDeltaTime, 1e-6f);
        Assert.Equal(12.5f, scene.Player.OnCollisionKnockingTreshold, 1e-4f);
        Assert.Equal(1.25f, scene.Animation.AnimationMultiplier);
        Assert.Equal(0.8f, scene.Sound.pitch);
        Assert.True(scene.Effect.gameObject.activeSelf);
        Assert.True(scene.Hud.GetBool("Effect"));
        Assert.True(scene.Sound.isPlaying);
        // The sword's delay of 1 is halved while superspeed is on.
        Assert.Equal(0.5f, scene.Sword.AttackDelay);
    }

    /// <summary>
    /// Повторный вызов отменяет все изменения и гасит скорость игрока.
    /// </summary>
    [Fact]
    public void Job2_SecondTriggerUndoesEverything()
    {
        DemoScene scene = Play.InSuperspeed();
        scene.Body.velocity = new Vector3(0f, 0f, 10f);

        scene.Manager.TriggerActivating();

        Assert.False(scene.Manager.IsActivated);
        // Switching off multiplies the player's speed by the square root of 0.5, so a forward
        // speed of 10 becomes about 7.071.
        Assert.Equal(10f * Mathf.Sqrt(0.5f), scene.Body.velocity.z, 1e-4f);
        Assert.Equal(10f, scene.Player.OnCollisionKnockingTreshold, 1e-4f);
        Assert.Equal(1f, scene.Animation.AnimationMultiplier);
        Assert.Equal(1f, scene.Sound.pitch);
        Assert.False(scene.Effect.gameObject.activeSelf);
        Assert.False(scene.Hud.GetBool("Effect"));
        Assert.False(scene.Sound.isPlaying);
        Assert.Equal(1f, scene.Sword.AttackDelay);
        // The time scale eases back over played frames, so it is checked only after 0.3 more
        // seconds.
        scene.Play(0.3f, 1f, true);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
    }

    /// <summary>
    /// Таймер выключает супер-скорость через 5 секунд, затем время восстанавливается.
    /// </summary>
    [Fact]
    public void Job3_TimerEndsSuperspeedAndDrains()
    {
        DemoScene scene = Play.OnGround();
        scene.Manager.TriggerActivating();

        scene.Play(4.9f, 1f, true);
        Assert.True(scene.Manager.IsActivated);
        // 4.9 of the 5-second limit gives 0.98; the next 0.2 seconds pass the limit and switch
        // superspeed off.
        Assert.Equal(0.98f, scene.Manager.TimerPercent, 0.01f);
        scene.Play(0.2f, 1f, true);
        Assert.False(scene.Manager.IsActivated);
        scene.Play(2.5f, 1f, true);
        // After the timer ends, it drains from about 0.98 to about 0.5 over the following seconds,
        // hence the wide tolerance.
        Assert.Equal(0.5f, scene.Manager.TimerPercent, 0.03f);
    }

    /// <summary>
    /// Бонусы характеристик меняют целевое время и предел таймера.
    /// </summary>
    [Fact]
    public void Job4_StatBonusesSetTargetAndLimit()
    {
        DemoScene scene = Play.OnGround();

        scene.Player.stats.SetPlayerStat(StatsList.AccelerationForce, 0.25f);
        scene.Player.stats.SetPlayerStat(StatsList.AccelerationTime, 2f);
        scene.Manager.TriggerActivating();
        scene.Play(1f, 1f, true);

        // An AccelerationForce bonus of 0.25 becomes the target scale, and an AccelerationTime
        // bonus of 2 becomes the timer limit.
        Assert.Equal(0.25f, Time.timeScale);
        Assert.Equal(2f, scene.Manager.MaxActivatingTime);
        // A bonus while on: the delays are still restored by the scale they were multiplied by.
        scene.Player.stats.SetPlayerStat(StatsList.AccelerationForce, 0.5f);
        // One second plus 1.1 seconds passes the 2-second limit.
        scene.Play(1.1f, 1f, true);
        Assert.False(scene.Manager.IsActivated);
        Assert.Equal(1f, scene.Sword.AttackDelay, 1e-6f);
    }

    /// <summary>
    /// В полёте гравитация усилена до приземления.
    /// </summary>
    [Fact]
    public void Job5_GravityIsRaisedInTheAirUntilLanding()
    {
        DemoScene scene = Play.InSuperspeed();

        // The fourth argument starts a jump for one frame, and the next call plays frames off the
        // ground.
        scene.Play(DemoScene.FrameTime, 1f, true, true);
        scene.Play(0.2f, 1f, false);
        Assert.Equal(4f, scene.Animation.gravityMultiplier);
        Assert.True(scene.Body.velocity.y < 0f);

        scene.Play(0.1f, 1f, true);
        scene.Manager.TriggerActivating();
        scene.Play(0.5f, 1f, true);
        // Landing and switching off still leave the multiplier at 4.
        Assert.Equal(4f, scene.Animation.gravityMultiplier);
    }

    /// <summary>
    /// Посадка в машину и гибель выключают супер-скорость сразу; выход из машины ничего не меняет.
    /// </summary>
    [Fact]
    public void Job6_VehicleAndDeathEndItAtOnce()
    {
        DemoScene scene = Play.InSuperspeed();

        // Leaving a vehicle, passed as false, keeps superspeed; entering one, passed as true, ends
        // it and restores the scale at once.
        scene.Player.GetInOutVehicle(false);
        Assert.True(scene.Manager.IsActivated);
        scene.Player.GetInOutVehicle(true);
        Assert.False(scene.Manager.IsActivated);
        Assert.Equal(1f, Time.timeScale);

        scene.Manager.TriggerActivating();
        scene.Play(0.3f, 1f, true);
        // Death ends a run that is already under way, and the scale returns to 1 with no frames
        // played.
        scene.Player.Die();
        Assert.False(scene.Manager.IsActivated);
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// Интерфейс, заслоняющий игру, возвращает обычное время, не выключая супер-скорость.
    /// </summary>
    [Fact]
    public void Job6_CoveringUiHoldsSuperspeed()
    {
        DemoScene scene = Play.InSuperspeed();

        // Gaps are counted: two are added, so removing one still holds normal time, and only
        // removing the second brings back 0.5.
        scene.Player.AddGap();
        scene.Player.AddGap();
        scene.Play(0.5f, 1f, true);
        Assert.True(Time.timeScale > 0.5f && Time.timeScale < 1f);
        scene.Play(1f, 1f, true);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(scene.Manager.IsActivated);

        scene.Player.RemoveGap();
        scene.Play(0.5f, 1f, true);
        Assert.Equal(1f, Time.timeScale);
        scene.Player.RemoveGap();
        scene.Play(0.5f, 1f, true);
        Assert.Equal(0.5f, Time.timeScale);
    }

    /// <summary>
    /// Возвращение из паузы восстанавливает параметр интерфейса.
    /// </summary>
    [Fact]
    public void Job7_ResumeRestoresTheHudBool()
    {
        DemoScene scene = Play.InSuperspeed();

        scene.Game.Pause();
        // Toggling the HUD object clears its Effect flag while the game is paused; Resume sets the
        // flag again.
        scene.Hud.gameObject.SetActive(false);
        scene.Hud.gameObject.SetActive(true);
        Assert.False(scene.Hud.GetBool("Effect"));
        scene.Game.Resume();

        Assert.True(scene.Hud.GetBool("Effect"));
        Assert.Equal(0.5f, Time.timeScale);
    }

    /// <summary>
    /// Смена оружия переносит уменьшенные задержки на новое оружие.
    /// </summary>
    [Fact]
    public void Job8_WeaponChangeMovesTheScaledDelays()
    {
        DemoScene scene = Play.InSuperspeed();

        // Taking weapon 1 restores the sword to 1 and moves the halving to the gun: attack delay
        // 0.4 becomes 0.2, and recharge delay 2 becomes 1.
        scene.Weapons.TakeWeapon(1);
        Assert.Equal(1f, scene.Sword.AttackDelay);
        Assert.Equal(0.2f, scene.Gun.AttackDelay, 1e-6f);
        Assert.Equal(1f, scene.Gun.RechargeDelay);

        scene.Manager.TriggerActivating();
        // Switching off restores the gun's own unscaled delays.
        Assert.Equal(0.4f, scene.Gun.AttackDelay, 1e-6f);
        Assert.Equal(2f, scene.Gun.RechargeDelay);
    }

    /// <summary>
    /// Сила подсветки растёт сразу и падает не быстрее 0.3 в секунду.
    /// </summary>
    [Fact]
    public void Job9_EffectForceRisesAtOnceAndFallsSlowly()
    {
        DemoScene scene = Play.InSuperspeed();
        Assert.Equal(1f, scene.Effect.Force);
        Assert.Equal(1f, scene.Effect.GetComponent<Light>().intensity);

        // The second argument to Play is the value the effect's force follows: from 1 toward 0.2
        // at 0.3 per second gives 0.7 after one second.
        scene.Play(1f, 0.2f, true);
        Assert.Equal(0.7f, scene.Effect.Force, 0.01f);
        scene.Play(3f, 0.2f, true);
        Assert.Equal(0.2f, scene.Effect.Force);
        // A higher value is taken in a single frame.
        scene.Play(DemoScene.FrameTime, 0.9f, true);
        Assert.Equal(0.9f, scene.Effect.Force);
    }

    /// <summary>
    /// Смена игрока переносит все обработчики на нового игрока.
    /// </summary>
    [Fact]
    public void Job10_PlayerSwapMovesEveryHandler()
    {
        DemoScene scene = Play.OnGround();
        GameObject otherObject = DemoScene.CreatePlayer("Other");
        otherObject.SetActive(true);
        Player other = otherObject.GetComponent<Player>();
        AnimationController otherAnimation = otherObject.GetComponent<AnimationController>();

        // Assigning the player moves the handlers; the old player's threshold stays at its normal
        // 10.
        scene.Manager.player = other;
        scene.Play(0.1f, 1f, true);
        scene.Manager.TriggerActivating();
        scene.Play(0.3f, 1f, true);
        Assert.Equal(12.5f, other.OnCollisionKnockingTreshold, 1e-4f);
        Assert.Equal(10f, scene.Player.OnCollisionKnockingTreshold);

        // Vehicle entry and jumps by the old player no longer reach the manager.
        scene.Player.GetInOutVehicle(true);
        scene.Animation.Move(1f, true, true);
        scene.Animation.Move(1f, false, false);
        scene.Play(0.1f, 1f, true);
        Assert.True(scene.Manager.IsActivated);
        Assert.Equal(1f, otherAnimation.gravityMultiplier);

        scene.Play(DemoScene.FrameTime, 1f, true, true);
        scene.Play(0.1f, 1f, false);
        Assert.Equal(4f, otherAnimation.gravityMultiplier);
        // Now the new player's vehicle entry ends superspeed.
        other.GetInOutVehicle(true);
        Assert.False(scene.Manager.IsActivated);
    }

    /// <summary>
    /// Awake сбрасывает тон и подсветку, OnDisable отписывает и возвращает время, OnEnable подписывает снова.
    /// </summary>
    [Fact]
    public void Job11_LifeCycleResetsSubscribesAndUnsubscribes()
    {
        // The pitch is set before the scene exists so that the check below shows the reset in
        // Awake.
        PitchSoundEffect.AllPitch = 0.7f;
        DemoScene scene = Play.OnGround();
        Assert.Equal(1f, PitchSoundEffect.AllPitch);
        Assert.False(scene.Effect.gameObject.activeSelf);

        scene.Manager.TriggerActivating();
        scene.Play(0.3f, 1f, true);
        // Disabling the manager restores default time at once and stops it reacting to vehicles
        // and the timer, so 6 seconds pass the 5-second limit without ending the run.
        scene.Manager.enabled = false;
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
        scene.Player.GetInOutVehicle(true);
        scene.Play(6f, 1f, true);
        Assert.True(scene.Manager.IsActivated);

        // Enabling it again subscribes it anew, so the next vehicle entry ends superspeed.
        scene.Manager.enabled = true;
        scene.Player.GetInOutVehicle(true);
        Assert.False(scene.Manager.IsActivated);
    }

    /// <summary>
    /// TimeScaler меняет время плавно за реальные секунды, в том числе до нуля.
    /// </summary>
    [Fact]
    public void Job12_TimeScalerEasesOverRealSeconds()
    {
        DemoScene scene = new DemoScene();

        // These calls pass 0 as the second argument, so the easing is measured over real seconds:
        // after 0.4 of 0.5 seconds the scale is still above 0.55.
        scene.Game.StartCoroutine(TimeScaler.SetTarget(0.5f, 0.5f));
        scene.Play(0.4f, 0f, true);
        Assert.True(Time.timeScale > 0.55f);
        scene.Play(0.2f, 0f, true);
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(0.01f, Time.fixedDeltaTime, 1e-6f);

        scene.Game.StartCoroutine(TimeScaler.SetDefault(0.5f));
        scene.Play(0.2f, 0f, true);
        Assert.True(Time.timeScale > 0.5f && Time.timeScale < 1f);
        // SetDefault called directly, without starting a coroutine, resets the scale and the
        // physics step at once.
        TimeScaler.SetDefault();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);

        // A gradual pause ends at zero.
        scene.Game.StartCoroutine(TimeScaler.SetTarget(0f, 0.5f));
        // Easing toward 0 must reach exactly 0 rather than stop just above it.
        scene.Play(0.6f, 0f, true);
        Assert.Equal(0f, Time.timeScale);
    }

    /// <summary>
    /// Включённый снова след теряет старые точки.
    /// </summary>
    [Fact]
    public void Job13_ReenabledTrailLosesItsOldPoints()
    {
        DemoScene scene = Play.InSuperspeed();
        scene.Trail.AddPosition(new Vector3(1f, 0f, 0f));

        scene.Manager.TriggerActivating();
        // Switching off keeps the trail's points; they are cleared only when superspeed starts
        // again.
        Assert.Equal(1, scene.Trail.positionCount);
        scene.Play(0.1f, 1f, true);
        scene.Manager.TriggerActivating();
        Assert.Equal(0, scene.Trail.positionCount);
    }
}
