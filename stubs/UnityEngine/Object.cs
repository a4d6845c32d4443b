// Stand-in for the Unity engine, which does not run here: objects, components and the hierarchy,
// with only what the game's scripts call. Instantiate clones as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Clones a GameObject, or the GameObject of a component, with its children and
        /// components. Public fields are copied, arrays and lists as new ones, and references to
        /// objects inside the original point at their clones; private fields start fresh. Awake
        /// runs on the cloned scripts.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = source.Clone(map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component).ToList())
            {
                foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), map));
            }
            foreach (MonoBehaviour mb in map.Values.OfType<MonoBehaviour>())
                mb.Awake_();
            return (T)map[original];
        }

        static object Remap(object _value, Dictionary<Object, Object> _map)
        {
            if (_value is Object obj)
                return _map.TryGetValue(obj, out Object clone) ? clone : obj;
            if (_value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Remap(array.GetValue(i), _map), i);
                return copy;
            }
            if (_value is IList list)
            {
                var copy = (IList)Activator.CreateInstance(list.GetType());
                foreach (object item in list)
                    copy.Add(Remap(item, _map));
                return copy;
            }
            // Other reference values stay shared with the original in this stub, whereas Unity
            // deep-copies serializable plain classes.
            return _value;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> m_Components = new List<Component>();
        bool m_bIsActive = true;

        public int layer;
        public Transform transform { get; }
        public bool activeSelf => m_bIsActive;
        internal bool activeInHierarchy => m_bIsActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        /// <summary>
        /// Only flips the flag in this stub; Unity also runs OnEnable or OnDisable and stops the
        /// object's coroutines on deactivation.
        /// </summary>
        public void SetActive(bool value) => m_bIsActive = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            m_Components.Add(component);
            (component as MonoBehaviour)?.Awake_();
            return component;
        }

        public T GetComponent<T>() => m_Components.OfType<T>().FirstOrDefault();

        /// <summary>Components on this object and every active one below it.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var result = new List<T>();
            Collect(transform, result);
            return result.ToArray();
        }

        static void Collect<T>(Transform _tr, List<T> _result)
        {
            if (!_tr.gameObject.activeInHierarchy)
                return;
            _result.AddRange(_tr.gameObject.m_Components.OfType<T>());
            for (int i = 0; i < _tr.childCount; i++)
                Collect(_tr.GetChild(i), _result);
        }

        internal GameObject Clone(Dictionary<Object, Object> _map)
        {
            var clone = new GameObject(name) { layer = layer, m_bIsActive = m_bIsActive };
            _map[this] = clone;
            _map[transform] = clone.transform;
            foreach (Component component in m_Components.Where(c => c is not Transform))
            {
                var copy = (Component)Activator.CreateInstance(component.GetType());
                copy.gameObject = clone;
                clone.m_Components.Add(copy);
                _map[component] = copy;
            }
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Clone(_map).transform.SetParent(clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>Local pose and hierarchy; world poses are not modelled.</summary>
    public class Transform : Component
    {
        readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        public Transform parent { get; private set; }
        public int childCount => m_Children.Count;

        public Transform GetChild(int index) => m_Children[index];

        /// <summary>
        /// Keeps the local pose unchanged; Unity's SetParent(p) keeps the world pose and adjusts
        /// the local one.
        /// </summary>
        public void SetParent(Transform p)
        {
            parent?.m_Children.Remove(this);
            parent = p;
            p?.m_Children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        internal void Awake_()
        {
            GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
        }

        /// <summary>
        /// Both overloads start the routine even on an inactive object here; Unity refuses and logs
        /// an error.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Time.Start(this, methodName, (IEnumerator)method.Invoke(this, null));
        }

        public void StartCoroutine(IEnumerator routine) => Time.Start(this, null, routine);

        public void StopCoroutine(string methodName) => Time.Stop(this, methodName);
    }
}
