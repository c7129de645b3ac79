// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour):
// the live objects of the loaded level, found by name and tag, copied by Instantiate and removed
// by Destroy at the end of the frame. The player (player/) builds the objects and runs the frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<Object> pending = new List<Object>();
        internal bool destroyed;
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Any original that is not a GameObject fails the cast here, whereas Unity's
            // Instantiate also accepts a component.
            GameObject copy = Copy((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components)
                if (!(component is Transform)) copy.components.Add(component.CopyTo(copy));
            foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            pending.Add(obj);
        }

        // Called by the host at the end of each frame.
        public static void ApplyDestroys()
        {
            foreach (Object obj in pending)
            {
                obj.destroyed = true;
                // A destroyed component is only marked here, not removed from its object's list,
                // so GetComponent can still return it; in Unity it is removed.
                if (obj is GameObject gameObject) Remove(gameObject);
            }
            pending.Clear();
        }

        static void Remove(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components) component.destroyed = true;
            foreach (Transform child in gameObject.transform.children.ToArray()) Remove(child.gameObject);
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            GameObject.all.Remove(gameObject);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded level, in the order they were made.
        public static readonly List<GameObject> all = new List<GameObject>();
        public readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            return all.Find(o => o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.FindAll(o => o.tag == tag).ToArray();
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public GUITexture guiTexture => GetComponent<GUITexture>();
        public GUIText guiText => GetComponent<GUIText>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public GUITexture guiTexture => gameObject.guiTexture;
        public GUIText guiText => gameObject.guiText;
        public AudioSource audio => GetComponent<AudioSource>();

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        internal Component CopyTo(GameObject owner)
        {
            // MemberwiseClone keeps references as they were, so a copied script still points at
            // objects of the original hierarchy, whereas Unity's Instantiate redirects them to the
            // copy.
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
