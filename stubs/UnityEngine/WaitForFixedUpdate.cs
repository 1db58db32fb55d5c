// Stand-in for the Unity engine: a coroutine that yields it resumes after the next fixed step.
namespace UnityEngine
{
    /// <summary>
    /// Ожидание следующего фиксированного шага физики.
    /// </summary>
    public sealed class WaitForFixedUpdate
    {
    }
}
