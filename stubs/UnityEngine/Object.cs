// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour): a tree of named objects holding components, run by Engine's frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Nothing here overrides ==, so a destroyed object still compares unequal to null, unlike
    /// Unity, where a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // Clones the whole tree under the original, components and their field values included.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = source.Clone(null);
            copy.transform.position = position;
            copy.name = source.name + "(Clone)";
            if (original is Component)
            {
                return copy.GetComponent(original.GetType());
            }
            return copy;
        }

        // Removed at the end of the frame, as the engine does.
        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        /// <summary>
        /// Gives only the name here; Unity's ToString appends the type in parentheses.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        // A scene object gains any component asked of it (the scenes are not written).
        internal bool sceneObject;
        // A prefab lives outside the scene: it is cloned, never run.
        internal bool prefab;

        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Roots.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component found = components.FirstOrDefault(c => type.IsInstanceOfType(c));
            // A scene object gains the missing component here, where Unity's GetComponent returns
            // null.
            if (found == null && sceneObject)
            {
                found = AddComponent(type);
            }
            return found;
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Finds a shown object by name or path; one that nobody made yet is made shown at the root.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (GameObject root in Engine.Roots)
            {
                GameObject found = root.FindActive(path[0]);
                if (found == null)
                {
                    continue;
                }
                Transform t = found.transform;
                for (int i = 1; i < path.Length && t != null; i++)
                {
                    t = t.children.FirstOrDefault(c => c.name == path[i] && c.gameObject.activeSelf);
                }
                if (t != null)
                {
                    return t.gameObject;
                }
            }
            // When nothing is found, a new active object is made here, where Unity's Find returns
            // null.
            GameObject made = Engine.SceneObject(path[0]);
            made.SetActive(true);
            Transform at = made.transform;
            for (int i = 1; i < path.Length; i++)
            {
                at = at.FindChild(path[i]);
                at.gameObject.SetActive(true);
            }
            return at.gameObject;
        }

        GameObject FindActive(string name)
        {
            if (!active)
            {
                return null;
            }
            if (this.name == name)
            {
                return this;
            }
            foreach (Transform child in transform.children)
            {
                GameObject found = child.gameObject.FindActive(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.active = active;
            copy.sceneObject = sceneObject;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.parent = parent;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                Component c = copy.AddComponent(component.GetType());
                for (Type t = component.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    // Every instance field is copied, private and unserialized ones too, and
                    // references are kept as they are, so a field pointing into the original's own
                    // tree still points there; Unity clones serialized fields only and remaps such
                    // references to the copy.
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        f.SetValue(c, f.GetValue(component));
                    }
                }
                c.gameObject = copy;
                if (c is MonoBehaviour)
                {
                    ((MonoBehaviour)c).started = false;
                }
            }
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component, IEnumerable<Transform>
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.Roots.Remove(gameObject);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else if (!gameObject.prefab)
                {
                    Engine.Roots.Add(gameObject);
                }
            }
        }

        public IEnumerator<Transform> GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // A child that nobody made yet is made at its first look-up, as a hidden scene object.
        public Transform FindChild(string name)
        {
            Transform found = children.FirstOrDefault(c => c.name == name);
            // Unity's lookup returns null for a missing child, while this one makes it.
            if (found == null)
            {
                GameObject made = Engine.SceneObject(name);
                made.transform.parent = this;
                found = made.transform;
            }
            return found;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
