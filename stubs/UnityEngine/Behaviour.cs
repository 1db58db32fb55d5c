// Stand-in for the Unity engine: a component that can be enabled and disabled and receives the engine's messages.
namespace UnityEngine
{
    /// <summary>
    /// Компонент, который можно включать и выключать.
    /// </summary>
    public class Behaviour : Component
    {
        private bool _enabled = true;
        private bool awoken;

        /// <summary>
        /// Включён ли компонент. Смена вызывает OnEnable или OnDisable, если объект активен.
        /// </summary>
        public bool enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy)
                {
                    EngineLoop.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// Вызывается движком, когда объект становится активным.
        /// </summary>
        internal void Activated()
        {
            // Awake runs once, on the first activation, whether or not the component is enabled.
            if (!awoken)
            {
                awoken = true;
                EngineLoop.Send(this, "Awake");
            }
            if (_enabled && gameObject.activeInHierarchy)
            {
                EngineLoop.Send(this, "OnEnable");
            }
        }
        /// <summary>
        /// Вызывается движком, когда объект становится неактивным.
        /// </summary>
        internal void Deactivated()
        {
            if (_enabled && awoken)
            {
                EngineLoop.Send(this, "OnDisable");
            }
        }
    }
}
