/*
 * Drives the demo scene through a fixed input script and prints its state as a table. Main builds
 * the scene, then calls Run for each stretch of play. Run steps one frame at a time through
 * DemoScene.Play so it can read the state between frames.
 */
using System;
using UnityEngine;

/// <summary>
/// Пример: собирает сцену и играет супер-скорость от включения до её окончания по таймеру.
/// </summary>
public static class Program
{
    /// <summary>
    /// Точка входа примера.
    /// </summary>
    public static void Main()
    {
        DemoScene scene = new DemoScene();
        Console.WriteLine("   t  scale  fixed  pitch effect force  hud  delay gravity timer");
        Run(scene, 0.5f, 1f, true);
        Console.WriteLine("-- superspeed on");
        scene.Manager.TriggerActivating();
        Run(scene, 1f, 1f, true);
        Console.WriteLine("-- jump");
        // One frame with jump pressed while on the ground raises JumpEvent, and the next Run with
        // onGround false puts the character in the air.
        Run(scene, DemoScene.FrameTime, 1f, true, true);
        Run(scene, 0.5f, 1f, false);
        Console.WriteLine("-- land, take the gun");
        Run(scene, 0.5f, 1f, true);
        // Slot 1 holds the gun, so the delay column now shows the gun's AttackDelay.
        scene.Weapons.TakeWeapon(1);
        Console.WriteLine("-- slow down");
        Run(scene, 3.5f, 0.2f, true);
        Run(scene, 1f, 0f, true);
    }

    private static void Run(DemoScene scene, float seconds, float forward, bool onGround, bool jump = false)
    {
        // Seconds become whole frames by rounding, so 0.5 s at 60 frames per second gives 30
        // frames.
        for (int frame = (int)MathF.Round(seconds / DemoScene.FrameTime); frame > 0; frame--)
        {
            scene.Play(DemoScene.FrameTime, forward, onGround, jump);
            // One line every quarter of a real second.
            if (Time.frameCount % 15 == 0)
            {
                Console.WriteLine($"{Time.frameCount * DemoScene.FrameTime,4:0.00} {Time.timeScale,6:0.000} {Time.fixedDeltaTime,6:0.0000} {PitchSoundEffect.AllPitch,5:0.00} {scene.Effect.gameObject.activeSelf,-6} {scene.Effect.Force,4:0.00} {scene.Hud.GetBool("Effect"),-5} {scene.Weapons.CurrentWeapon.AttackDelay,5:0.00} {scene.Animation.gravityMultiplier,6:0.00} {scene.Manager.TimerPercent,5:0.00}");
            }
        }
    }
}
