using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Начальные состояния сцены для тестов.
/// </summary>
public static class Play
{
    /// <summary>
    /// Новая сцена, игрок бежит по земле.
    /// </summary>
    public static DemoScene OnGround()
    {
        DemoScene scene = new DemoScene();
        scene.Play(0.1f, 1f, true);
        return scene;
    }
    /// <summary>
    /// Новая сцена с включённой супер-скоростью, время уже замедлено.
    /// </summary>
    public static DemoScene InSuperspeed()
    {
        DemoScene scene = OnGround();
        scene.Manager.TriggerActivating();
        scene.Play(0.3f, 1f, true);
        return scene;
    }
}
