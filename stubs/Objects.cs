// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform):
// no renderer and no physics, only the objects, their hierarchy and state, kept as Unity keeps them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike UnityEngine.Object, == is not overloaded here, so a destroyed object never compares
    /// equal to null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here; a Component throws InvalidCastException, where
            // Unity clones its whole object and returns the matching component.
            GameObject clone = ((GameObject)original).Clone();
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        // Takes effect at the end of the frame, as in Unity.
        public static void Destroy(Object obj)
        {
            if (obj != null) Host.destroyed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            foreach (GameObject o in ((target as Component)?.gameObject ?? (GameObject)target).Tree()) o.dontDestroy = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroy;

        // Listing RectTransform among the types makes a UI object, whose transform is its RectTransform.
        public GameObject(string name, params System.Type[] types)
        {
            this.name = name;
            transform = (Transform)AddComponent(types.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (System.Type type in types.Where(t => t != typeof(RectTransform))) AddComponent(type);
            Host.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string value) => tag == value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(System.Type type)
        {
            Component c = (Component)System.Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        // An active object of the scene with this name.
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

        // A copy with its components' field values and its children, added to the scene.
        internal GameObject Clone()
        {
            GameObject c = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            c.components.Clear();
            foreach (Component k in components)
            {
                Component n = k.Copy();
                n.gameObject = c;
                c.components.Add(n);
            }
            c.transform = (Transform)c.components[0];
            foreach (Transform child in transform.children) c.transform.Adopt(child.gameObject.Clone().transform);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public bool CompareTag(string value) => gameObject.CompareTag(value);

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    // Positions are kept relative to the parent; rotation and scale don't carry to children.
    public class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        // Keeps the world position, as Unity does.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform GetChild(int index) => children[index];

        public void DetachChildren()
        {
            foreach (Transform child in children.ToList()) child.parent = null;
        }

        internal void Adopt(Transform child)
        {
            child.parentTransform = this;
            children.Add(child);
        }

        internal override Component Copy()
        {
            Transform t = (Transform)base.Copy();
            t.children = new List<Transform>();
            t.parentTransform = null;
            return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component Copy()
        {
            MonoBehaviour b = (MonoBehaviour)base.Copy();
            b.started = false;
            return b;
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class RequireComponent : System.Attribute
    {
        /// <summary>
        /// The type is ignored, so AddComponent adds no required component, unlike Unity.
        /// </summary>
        public RequireComponent(System.Type type) { }
    }
}
