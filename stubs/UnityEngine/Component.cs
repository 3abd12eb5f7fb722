// Stand-in for the game engine's components (namespace UnityEngine): Component, Behaviour,
// MonoBehaviour with its lifecycle messages, coroutines and Invoke, and Transform. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject != null ? m_gameObject.name : base.name; }
            set
            {
                if (m_gameObject != null)
                {
                    m_gameObject.name = value;
                }
                base.name = value;
            }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        public T GetComponent<T>()
        {
            return m_gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_gameObject.GetComponentsInChildren<T>();
        }

        public void SendMessage(string methodName, object value)
        {
            m_gameObject.SendMessage(methodName, value);
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            m_gameObject.SendMessageUpwards(methodName, value, options);
        }

        public void BroadcastMessage(string methodName)
        {
            m_gameObject.BroadcastMessage(methodName);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            m_gameObject.BroadcastMessage(methodName, options);
        }

        internal override void DestroyNow()
        {
            if (m_gameObject != null && !(this is Transform))
            {
                m_gameObject.m_components.Remove(this);
            }
            m_destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                if (this is MonoBehaviour mb)
                {
                    mb.UpdateActive(m_gameObject.activeInHierarchy);
                }
            }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal readonly string m_methodName;
        internal object m_wait;
        internal float m_waitUntil;
        internal int m_resumeFrame;
        internal bool m_done;

        internal Coroutine(IEnumerator routine, string methodName)
        {
            m_stack.Push(routine);
            m_methodName = methodName;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<(Type, string), MethodInfo[]> s_methods = new Dictionary<(Type, string), MethodInfo[]>();

        internal bool m_awoken;
        internal bool m_started;
        internal bool m_onEnabled;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();
        internal readonly List<KeyValuePair<float, string>> m_invokes = new List<KeyValuePair<float, string>>();

        /// <summary>Sends Awake, OnEnable and OnDisable as the object and this script turn on or off.</summary>
        internal void UpdateActive(bool objectActive)
        {
            if (m_destroyed)
            {
                return;
            }
            if (objectActive && !m_awoken)
            {
                m_awoken = true;
                EngineHost.Register(this);
                Receive("Awake", null, false);
            }
            bool on = objectActive && m_enabled;
            if (on && !m_onEnabled)
            {
                m_onEnabled = true;
                Receive("OnEnable", null, false);
            }
            else if (!on && m_onEnabled)
            {
                m_onEnabled = false;
                Receive("OnDisable", null, false);
            }
            if (!objectActive)
            {
                m_coroutines.Clear();
            }
        }

        private static MethodInfo[] Methods(Type type, string name)
        {
            lock (s_methods)
            {
                if (!s_methods.TryGetValue((type, name), out MethodInfo[] found))
                {
                    var list = new List<MethodInfo>();
                    for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    {
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (m.Name == name && m.GetParameters().Length <= 1 && list.TrueForAll(o => o.GetBaseDefinition() != m.GetBaseDefinition()))
                            {
                                list.Add(m);
                            }
                        }
                    }
                    found = list.ToArray();
                    s_methods[(type, name)] = found;
                }
                return found;
            }
        }

        /// <summary>Calls the script's method of that name, as the engine's messages do.</summary>
        internal bool Receive(string methodName, object value, bool withValue)
        {
            MethodInfo[] methods = Methods(GetType(), methodName);
            if (methods.Length == 0)
            {
                return false;
            }
            MethodInfo method = Array.Find(methods, m => m.GetParameters().Length == (value != null ? 1 : 0))
                ?? Array.Find(methods, m => m.GetParameters().Length == 0) ?? methods[0];
            object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
            object result;
            try
            {
                result = method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception from the script's method is rethrown to whoever sent the message,
                // keeping its own stack trace, whereas Unity logs exceptions thrown in messages
                // such as Awake or OnEnable and carries on.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine && m_gameObject.activeInHierarchy)
            {
                StartCoroutine(routine);
            }
            return true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Start(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo[] methods = Methods(GetType(), methodName);
            if (methods.Length == 0)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = methods[0].GetParameters().Length == 0 ? null : new object[] { value };
            return Start((IEnumerator)methods[0].Invoke(this, args), methodName);
        }

        private Coroutine Start(IEnumerator routine, string methodName)
        {
            if (!m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(routine, methodName);
            m_coroutines.Add(co);
            EngineHost.Advance(this, co);
            return co;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in m_coroutines.ToArray())
            {
                if (co.m_methodName == methodName)
                {
                    co.m_done = true;
                    m_coroutines.Remove(co);
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_coroutines)
            {
                co.m_done = true;
            }
            m_coroutines.Clear();
        }

        public void Invoke(string methodName, float time)
        {
            m_invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }
            if (m_onEnabled)
            {
                m_onEnabled = false;
                Receive("OnDisable", null, false);
            }
            if (m_awoken)
            {
                Receive("OnDestroy", null, false);
            }
            StopAllCoroutines();
            m_invokes.Clear();
            base.DestroyNow();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private Transform m_parent;
        private readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_localPosition;

        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                Vector3 world = position;
                SetParentRaw(value);
                position = world;
                if (value != null && value.gameObject.m_inScene && !gameObject.m_inScene && !gameObject.m_asset)
                {
                    gameObject.EnterScene();
                }
                else
                {
                    gameObject.RefreshActive();
                }
            }
        }

        internal void SetParentRaw(Transform value)
        {
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            m_parent = value;
            if (value != null)
            {
                value.m_children.Add(this);
            }
        }

        internal Transform[] Children()
        {
            return m_children.ToArray();
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        /// <summary>Finds a child by name, or by a path of names such as "a/b".</summary>
        public Transform FindChild(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                current = current.m_children.Find(c => c.gameObject.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Vector3 position
        {
            // Only the parents' positions are added, ignoring their rotation and scale, whereas
            // Unity's world position also applies the parents' rotation and scale. Rotation here
            // is a plain field, not combined with the parents'.
            get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
            set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_children.ToArray().GetEnumerator();
        }
    }
}
