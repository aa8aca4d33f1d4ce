// Stand-in for Unity's engine: no rendering, physics or orientation (Rotate turns nothing, Translate adds).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only null gives false here, while Unity also treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            // Only component types are copied, as new instances with default fields, and the
            // rotation is ignored; Unity also copies field values and children.
            foreach (Component component in ((GameObject)original).components)
            {
                copy.AddComponent(component.GetType());
            }
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Removal happens at once here, while Unity waits until the end of the frame.
            GameObject.world.Remove(obj as GameObject);
            (obj as Component)?.gameObject.components.Remove((Component)obj);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> world = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            world.Add(this);
        }

        public T GetComponent<T>() where T : Component { return (T)components.Find(component => component is T); }

        public void AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation;

        public Transform FindChild(string name) { return GameObject.world.Find(go => go.transform.parent == this && go.name == name)?.transform; }

        /// <summary>
        /// relativeTo is ignored here, while Unity moves in that transform's space.
        /// </summary>
        public void Translate(Vector3 translation, Transform relativeTo) { position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z); }

        public void Rotate(Vector3 eulers) { }
    }

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return GameObject.world.OfType<T>().ToArray(); }
    }

    public struct Vector3
    {
        public static readonly Vector3 zero;
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
    }
}
