// A stand-in for Unity, which cannot run here: objects, game objects, components and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>False for null and for a destroyed object.</summary>
        public static implicit operator bool(Object obj) => (object)obj != null && !obj.destroyed;

        public static void Destroy(Object obj)
        {
            if (!obj)
                return;
            // Destruction happens at once here, unlike Unity, which destroys the object at the end
            // of the frame.
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform)
                    Destroy(child.gameObject);
                foreach (Component c in go.components.ToList())
                    Destroy(c);
                Engine.objects.Remove(go);
            }
            else if (obj is Component component)
            {
                if (component is Behaviour b && b.isActiveAndEnabled)
                    Engine.Toggled(b, false);
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        /// <summary>The active, enabled components of the loaded scene.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>()
                .Where(c => c is not Behaviour b || b.enabled).ToArray();
    }

    public class ScriptableObject : Object
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // No Awake is sent, unlike Unity, which calls Awake as the component is added.
            if (component is Behaviour b && b.isActiveAndEnabled)
                Engine.Toggled(b, true);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>()
        {
            // Inactive children are searched too, unlike Unity's default, which skips inactive
            // objects.
            T found = GetComponent<T>();
            foreach (Transform child in transform)
                if (found == null)
                    found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>Sends OnEnable or OnDisable to each behaviour below whose state this changes.</summary>
        public void SetActive(bool value)
        {
            Behaviour[] below = GetBehaviours();
            bool[] was = below.Select(b => b.isActiveAndEnabled).ToArray();
            activeSelf = value;
            for (int i = 0; i < below.Length; i++)
                if (was[i] != below[i].isActiveAndEnabled)
                    Engine.Toggled(below[i], value);
        }

        internal Behaviour[] GetBehaviours() =>
            components.OfType<Behaviour>().Concat(transform.children.SelectMany(c => c.gameObject.GetBehaviours())).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                bool was = isActiveAndEnabled;
                isEnabled = value;
                if (was != isActiveAndEnabled)
                    Engine.Toggled(this, value);
            }
        }

        public bool isActiveAndEnabled => isEnabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    /// <summary>Position is the parent's position plus localPosition; there is no rotation or parent scale.</summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting the parent keeps the world position.</summary>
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

        /// <summary>
        /// Only a direct child's name matches, while Unity's Find also takes a path with slashes.
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.gameObject.name == childName);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
