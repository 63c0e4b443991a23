// Stand-in for the Unity engine: GameObject, a named, tagged object of the scene that holds
// components and can be switched on and off.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        /// <summary>A new object is put into the scene, as in Unity.</summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                Host.Objects.Add(this);
            }
        }

        /// <summary>Switching an object off stops the coroutines of its behaviours.</summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value)
            {
                foreach (Component c in components)
                {
                    (c as MonoBehaviour)?.routines.Clear();
                }
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }
}
