using System;
using System.Reflection;
using UnityEngine;
using Game.Character.CharacterController;
using Game.UI;
using Game.Weapons;

/// <summary>
/// Сцена примера, собранная так, как её загрузил бы движок, и управление игроком по кадрам.
/// </summary>
public class DemoScene
{
    /// <summary>
    /// Частота кадров в реальных секундах.
    /// </summary>
    public const float FrameTime = 1f / 60f;

    /// <summary>
    /// Менеджер супер-скорости.
    /// </summary>
    public readonly SuperspeedManager Manager;
    /// <summary>
    /// Игрок.
    /// </summary>
    public readonly Player Player;
    /// <summary>
    /// Контроллер анимации игрока.
    /// </summary>
    public readonly AnimationController Animation;
    /// <summary>
    /// Физическое тело игрока.
    /// </summary>
    public readonly Rigidbody Body;
    /// <summary>
    /// Оружие игрока: меч в слоте 0, ружьё в слоте 1.
    /// </summary>
    public readonly WeaponController Weapons;
    /// <summary>
    /// Меч игрока.
    /// </summary>
    public readonly Weapon Sword;
    /// <summary>
    /// Ружьё игрока.
    /// </summary>
    public readonly RangedWeapon Gun;
    /// <summary>
    /// Аниматор интерфейса.
    /// </summary>
    public readonly Animator Hud;
    /// <summary>
    /// Подсветка экрана.
    /// </summary>
    public readonly LightingManager Effect;
    /// <summary>
    /// След на объекте подсветки.
    /// </summary>
    public readonly TrailRenderer Trail;
    /// <summary>
    /// Источник звука слоу-мо эффекта.
    /// </summary>
    public readonly AudioSource Sound;
    /// <summary>
    /// Игровой интерфейс.
    /// </summary>
    public readonly UIGame Game;

    /// <summary>
    /// Собирает новую сцену: каждый объект создаётся неактивным, его поля заполняются данными сцены, затем он активируется.
    /// </summary>
    public DemoScene()
    {
        EngineLoop.Clear();

        GameObject playerObject = CreatePlayer("Player");
        Player = playerObject.GetComponent<Player>();
        Animation = playerObject.GetComponent<AnimationController>();
        Body = playerObject.GetComponent<Rigidbody>();
        Weapons = playerObject.GetComponent<WeaponController>();
        Sword = playerObject.GetComponent<Weapon>();
        Gun = playerObject.GetComponent<RangedWeapon>();

        GameObject hudObject = Inactive("HUD");
        Hud = hudObject.AddComponent<Animator>();

        GameObject effectObject = Inactive("Effect");
        Effect = effectObject.AddComponent<LightingManager>();
        effectObject.AddComponent<Light>();
        Trail = effectObject.AddComponent<TrailRenderer>();
        effectObject.AddComponent<TrailEffectSwitch>();

        GameObject soundObject = Inactive("Sound");
        Sound = soundObject.AddComponent<AudioSource>();
        SoundEffect soundEffect = soundObject.AddComponent<SoundEffect>();
        soundObject.AddComponent<PitchSoundEffect>();

        GameObject gameUiObject = Inactive("Game");
        Game = gameUiObject.AddComponent<UIGame>();
        PlayerDieManager dieManager = gameUiObject.AddComponent<PlayerDieManager>();
        Fill(dieManager, "player", Player);

        GameObject managerObject = Inactive("Superspeed");
        Manager = managerObject.AddComponent<SuperspeedManager>();
        Fill(Manager, "_player", Player);
        Fill(Manager, "Effect", Effect);
        Fill(Manager, "UI_Animator", Hud);
        Fill(Manager, "soundEffect", soundEffect);

        // The manager needs UIGame and PlayerDieManager awake, and hides the effect object itself.
        foreach (GameObject sceneObject in new[] { playerObject, hudObject, effectObject, soundObject, gameUiObject, managerObject })
        {
            sceneObject.SetActive(true);
        }
    }
    /// <summary>
    /// Создаёт неактивный объект игрока с мечом в слоте 0 и ружьём в слоте 1.
    /// </summary>
    /// <param name="name">Имя объекта.</param>
    public static GameObject CreatePlayer(string name)
    {
        GameObject playerObject = Inactive(name);
        playerObject.AddComponent<Player>();
        playerObject.AddComponent<AnimationController>();
        playerObject.AddComponent<Animator>();
        playerObject.AddComponent<Rigidbody>();
        WeaponController weapons = playerObject.AddComponent<WeaponController>();
        Weapon sword = playerObject.AddComponent<Weapon>();
        RangedWeapon gun = playerObject.AddComponent<RangedWeapon>();
        gun.AttackDelay = 0.4f;
        Fill(weapons, "slots", new Weapon[] { sword, gun });
        return playerObject;
    }
    /// <summary>
    /// Играет кадры в течение seconds реальных секунд; управление каждый кадр передаёт ввод текущему игроку менеджера.
    /// </summary>
    /// <param name="seconds">Реальное время игры.</param>
    /// <param name="forward">Сила бега вперёд от 0 до 1.</param>
    /// <param name="onGround">Стоит ли персонаж на земле.</param>
    /// <param name="jump">Нажат ли прыжок.</param>
    public void Play(float seconds, float forward, bool onGround, bool jump = false)
    {
        for (int frame = (int)MathF.Round(seconds / FrameTime); frame > 0; frame--)
        {
            Manager.animationController.Move(forward, onGround, jump);
            EngineLoop.Frame(FrameTime);
        }
    }

    private static GameObject Inactive(string name)
    {
        GameObject sceneObject = new GameObject(name);
        sceneObject.SetActive(false);
        return sceneObject;
    }
    private static void Fill(object component, string field, object value)
    {
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
