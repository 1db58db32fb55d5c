using UnityEngine;
using Xunit;

/// <summary>
/// Правила и ветви, на которых держатся работы.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// В полёте включение игнорируется.
    /// </summary>
    [Fact]
    public void ActivationIsIgnoredInTheAir()
    {
        DemoScene scene = Play.OnGround();
        scene.Play(DemoScene.FrameTime, 1f, true, true);
        scene.Play(0.1f, 1f, false);

        scene.Manager.TriggerActivating();
        scene.Play(0.3f, 1f, false);

        Assert.False(scene.Manager.IsActivated);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, scene.Sword.AttackDelay);
    }

    /// <summary>
    /// Долгое выключение возвращает время за секунду.
    /// </summary>
    [Fact]
    public void LongDeactivateEasesBackOverASecond()
    {
        DemoScene scene = Play.InSuperspeed();

        scene.Manager.LongDeactivate();
        scene.Play(0.5f, 1f, true);
        Assert.True(Time.timeScale > 0.5f && Time.timeScale < 1f);
        scene.Play(1f, 1f, true);
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// Без таймера предела нет; включённый снова таймер считает заново.
    /// </summary>
    [Fact]
    public void TimerOffHasNoLimitAndCountsAnewWhenSwitchedOn()
    {
        DemoScene scene = Play.InSuperspeed();

        scene.Manager.SwitchTimer();
        Assert.Equal(float.PositiveInfinity, scene.Manager.MaxActivatingTime);
        scene.Play(6f, 1f, true);
        Assert.True(scene.Manager.IsActivated);

        scene.Manager.SwitchTimer();
        scene.Play(4.8f, 1f, true);
        Assert.True(scene.Manager.IsActivated);
        scene.Play(0.4f, 1f, true);
        Assert.False(scene.Manager.IsActivated);
    }

    /// <summary>
    /// Кадры на паузе не меняют таймер.
    /// </summary>
    [Fact]
    public void PausedFramesNeitherAddNorDrainTheTimer()
    {
        DemoScene scene = Play.InSuperspeed();
        scene.Play(0.7f, 1f, true);
        scene.Game.Pause();
        scene.Play(2f, 1f, true);
        Assert.Equal(0.2f, scene.Manager.TimerPercent, 0.01f);
        Assert.True(scene.Manager.IsActivated);

        scene.Game.Resume();
        scene.Manager.TriggerActivating();
        scene.Game.Pause();
        scene.Play(2f, 1f, true);
        Assert.Equal(0.2f, scene.Manager.TimerPercent, 0.01f);
    }

    /// <summary>
    /// Задержки оружия дальнего боя меняются только вместе с супер-скоростью.
    /// </summary>
    [Fact]
    public void RangedDelaysChangeOnlyWithSuperspeed()
    {
        DemoScene scene = Play.OnGround();

        scene.Weapons.TakeWeapon(1);
        Assert.Equal(1f, scene.Sword.AttackDelay);
        Assert.Equal(2f, scene.Gun.RechargeDelay);

        scene.Manager.TriggerActivating();
        Assert.Equal(0.2f, scene.Gun.AttackDelay, 1e-6f);
        Assert.Equal(1f, scene.Gun.RechargeDelay);
        scene.Manager.TriggerActivating();
        Assert.Equal(2f, scene.Gun.RechargeDelay);
    }

    /// <summary>
    /// Звук, включённый позже, получает действующий тон.
    /// </summary>
    [Fact]
    public void SoundEnabledLaterTakesThePitchInForce()
    {
        DemoScene scene = Play.OnGround();
        scene.Sound.gameObject.SetActive(false);

        scene.Manager.TriggerActivating();
        scene.Sound.gameObject.SetActive(true);

        Assert.Equal(0.8f, scene.Sound.pitch);
    }

    /// <summary>
    /// При нулевом времени TimeScaler устанавливает значение сразу.
    /// </summary>
    [Fact]
    public void TimeScalerWithZeroTimeSetsTheScaleAtOnce()
    {
        DemoScene scene = new DemoScene();

        scene.Game.StartCoroutine(TimeScaler.SetTarget(0.5f, 0f));

        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(0.01f, Time.fixedDeltaTime, 1e-6f);
    }

    /// <summary>
    /// Пока время стоит, множитель гравитации не меняется.
    /// </summary>
    [Fact]
    public void GravityMultiplierIsKeptWhileTimeStandsStill()
    {
        DemoScene scene = Play.InSuperspeed();
        scene.Play(DemoScene.FrameTime, 1f, true, true);
        scene.Play(0.1f, 1f, false);

        scene.Game.Pause();
        scene.Play(0.2f, 1f, false);

        Assert.Equal(4f, scene.Animation.gravityMultiplier);
    }
}
