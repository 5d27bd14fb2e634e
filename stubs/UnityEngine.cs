// Stand-in for the Unity engine (namespace UnityEngine): only the members that
// Velsatra's scripts, the example and the tests call, doing what the engine does for them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored and AddComponent adds nothing for it, unlike Unity, which adds the
        /// required component.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }

    public class Object
    {
        public string name { get; set; } = "";

        // As Unity's serializer does: every null [SerializeField] field of a [Serializable] class gets a fresh instance.
        protected Object()
        {
            for (Type type = GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsDefined(typeof(SerializeField)) && field.FieldType.IsDefined(typeof(SerializableAttribute), false)
                        && field.FieldType.GetConstructor(Type.EmptyTypes) != null && field.GetValue(this) == null)
                    {
                        field.SetValue(this, Activator.CreateInstance(field.FieldType));
                    }
                }
            }
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return Activator.CreateInstance<T>();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        internal void Call(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class SkinnedMeshRenderer : Component
    {
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        internal IEnumerable<Transform> Children
        {
            get { return children; }
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        // A path of child names such as "a/b"; inactive children are found too.
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string childName in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.gameObject.name == childName);
            }
            return found;
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Awake and Start run here, but no OnEnable or OnDisable, unlike Unity.
            Wake();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Active objects only, as Unity's default.
        public T[] GetComponentsInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return new T[0];
            }
            return components.OfType<T>()
                .Concat(transform.Children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>()))
                .ToArray();
        }

        // Once active in the hierarchy, each behaviour's Awake is called once, then its Start.
        private void Wake()
        {
            MonoBehaviour[] behaviours = GetComponentsInChildren<MonoBehaviour>();
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.awoken))
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            // Start runs at once here, unlike Unity, which calls it just before the behaviour's
            // first frame update.
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
        }
    }
}
