// Stand-in for the Unity engine (Unity itself can't be had here): Object, Component, Behaviour and
// Transform, with Unity's names and shapes for the members that the game's scripts call.
namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False once the object is destroyed, as Unity's objects compare to null.</summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            Host.Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            Host.Destroy(obj, t);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Host.Instantiate(original, position);
        }

        /// <summary>The first component of type T on an active object of the scene.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Host.Objects)
            {
                if (go.activeSelf && go.GetComponent<T>() is T found)
                {
                    return found;
                }
            }
            return null;
        }

        internal Object Copy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++lastId;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        /// <summary>Moves by the offset; with no rotation, local and world axes are the same.</summary>
        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }
    }
}
