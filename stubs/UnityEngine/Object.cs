// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, written from what the scripts call. No rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Base of what the engine owns; a destroyed object compares equal to null.</summary>
    public class Object
    {
        internal bool destroyed;

        static bool IsNull(Object obj) => ReferenceEquals(obj, null) || obj.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other == null ? destroyed : ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Takes effect at the end of the frame that is t seconds (scaled) from now.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) Engine.destroys.Add((obj, Time.now + t));
        }

        /// <summary>
        /// Unity accepts only root objects here and warns for a child; this stub flags any object,
        /// but the scene change looks only at roots, so a kept child still goes with its unkept
        /// root.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        /// <summary>Clones the object with its components (fields copied) and children at a position.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(original, map);
            // The rotation argument is ignored, unlike Unity, which applies it; only positions are
            // copied, each shifted by the same offset so that children keep their places relative
            // to the root.
            Vector3 offset = position - original.transform.position;
            foreach (var pair in map)
            {
                if (pair.Key is Transform t) ((Transform)pair.Value).position = t.position + offset;
                else if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
            }
            if (copy.activeInHierarchy) Engine.Awaken(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, map).transform.parent = copy.transform;
            }
            return copy;
        }

        /// <summary>
        /// Unity's Instantiate copies only serialized fields; this copies every instance field
        /// declared from the component's type up to Behaviour, private and non-serialized ones too,
        /// and skips MonoBehaviour's own fields so that the clone is not marked awake or started.
        /// </summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour)) continue;
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(from);
                    if (value is Object obj && map.TryGetValue(obj, out Object mapped)) value = mapped;
                    field.SetValue(to, value);
                }
            }
        }

        /// <summary>The components of that type on active objects, as an array of that type.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            var result = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return result;
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        internal bool kept, asset;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        /// <summary>Host side: an object kept as an asset, outside any scene, for Instantiate to copy.</summary>
        public static GameObject CreatePrefab(string name) => new GameObject(name) { asset = true };

        /// <summary>False under an inactive parent, and for an asset.</summary>
        public bool activeInHierarchy => activeSelf && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy);

        /// <summary>Makes the object active or not; an object that becomes active runs its Awakes.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy) Engine.Awaken(this);
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            Attach(component);
            if (activeInHierarchy) Engine.Awaken(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            return components.OfType<T>().Concat(transform.children.Select(c => c.gameObject.GetComponentInChildren<T>())).FirstOrDefault(c => c != null);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>Calls the named method, private too, on every MonoBehaviour of the object, enabled or not.</summary>
        public void SendMessage(string methodName, object value)
        {
            // Unity skips inactive objects and, by default, logs an error when no component has
            // the method; this stub calls the method whether the object is active or not and stays
            // silent when nothing matches.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.destroyed) Engine.Call(behaviour, methodName, value);
            }
        }

        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield; the rest follows in scaled time.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Routine { owner = this, steps = routine });

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        /// <summary>Calls the method by name, private too, after time and then every repeatRate seconds (scaled).</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, due = Time.now + time, repeatRate = repeatRate });
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
        public void Translate(Vector3 translation) => position += translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }
}
