// Stand-in for the Unity engine: an object of the scene that holds components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Игровой объект сцены.
    /// </summary>
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Имя объекта.
        /// </summary>
        public string name;
        /// <summary>
        /// Активен ли сам объект.
        /// </summary>
        public bool activeSelf { get; private set; } = true;
        /// <summary>
        /// Активен ли объект в сцене; у объектов этой сцены нет родителей, поэтому равно activeSelf.
        /// </summary>
        public bool activeInHierarchy
        {
            get
            {
                return activeSelf;
            }
        }
        /// <summary>
        /// Компоненты объекта в порядке добавления.
        /// </summary>
        internal IReadOnlyList<Component> Components
        {
            get
            {
                return components;
            }
        }

        /// <summary>
        /// Создаёт активный объект в сцене.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            EngineLoop.objects.Add(this);
        }
        /// <summary>
        /// Добавляет компонент; на активном объекте он сразу получает Awake и OnEnable.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeSelf && component is Behaviour behaviour)
            {
                behaviour.Activated();
            }
            return component;
        }
        /// <summary>
        /// Возвращает первый компонент типа T или null.
        /// </summary>
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        /// <summary>
        /// Активирует или деактивирует объект. Деактивация останавливает корутины его скриптов.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToList())
            {
                if (value)
                {
                    behaviour.Activated();
                }
                else
                {
                    behaviour.Deactivated();
                }
            }
            if (!value)
            {
                EngineLoop.StopCoroutines(this);
            }
        }
    }
}
