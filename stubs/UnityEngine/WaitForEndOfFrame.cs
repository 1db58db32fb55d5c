// Stand-in for the Unity engine: a coroutine that yields it resumes at the end of the frame.
namespace UnityEngine
{
    /// <summary>
    /// Ожидание конца текущего кадра.
    /// </summary>
    public sealed class WaitForEndOfFrame
    {
    }
}
