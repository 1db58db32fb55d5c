// Stand-in for the Unity engine: marks a private field that the scene's data fills.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Помечает закрытое поле, которое заполняется данными сцены.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
