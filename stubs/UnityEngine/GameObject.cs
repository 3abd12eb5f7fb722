// Stand-in for the game engine's GameObject (namespace UnityEngine): components, activation and
// messages, run by the frame stepper in EngineHost. Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public sealed class GameObject : Object
    {
        /// <summary>While above zero, new objects wait for EnterScene before their components wake.</summary>
        internal static int s_building;

        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_asset;
        internal bool m_inScene;
        internal bool m_keepOnLoad;
        private readonly Transform m_transform;

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            Attach(m_transform);
            // Objects made while EngineHost.BuildingPrefab is set are marked as assets, and
            // Register skips assets, so they never enter the scene and activeInHierarchy stays
            // false for them; in Unity every GameObject made with new at run time goes straight
            // into the active scene.
            if (s_building == 0 && !EngineHost.BuildingPrefab)
            {
                EnterScene();
            }
            else if (EngineHost.BuildingPrefab)
            {
                m_asset = true;
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                return m_inScene && !m_destroyed && m_activeSelf
                    && (m_transform.parent == null || m_transform.parent.gameObject.activeInHierarchy);
            }
        }

        public Animation animation
        {
            get { return GetComponent<Animation>(); }
        }

        /// <summary>Places a newly built object in the scene and wakes its components if it is active.</summary>
        internal void EnterScene()
        {
            Register(this);
            RefreshActive();
        }

        private static void Register(GameObject go)
        {
            if (go.m_asset)
            {
                return;
            }
            if (!go.m_inScene)
            {
                go.m_inScene = true;
                EngineHost.AddObject(go);
            }
            foreach (Transform child in go.m_transform.Children())
            {
                Register(child.gameObject);
            }
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            c.name = name;
            m_components.Add(c);
        }

        public void SetActive(bool value)
        {
            m_activeSelf = value;
            RefreshActive();
        }

        public void SetActiveRecursively(bool state)
        {
            m_activeSelf = state;
            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.SetActiveRecursively(state);
            }
            RefreshActive();
        }

        /// <summary>Sends the activation messages to every component whose active state changed.</summary>
        internal void RefreshActive()
        {
            bool active = activeInHierarchy;
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    mb.UpdateActive(active);
                }
            }
            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.RefreshActive();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            Cloner.SerializedDefaults(c);
            if (c is MonoBehaviour mb)
            {
                mb.UpdateActive(activeInHierarchy);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
            {
                if (c is T t && !c.m_destroyed)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var result = new List<T>();
            Collect(this, includeInactive, result);
            return result.ToArray();
        }

        private static void Collect<T>(GameObject go, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy && !go.m_asset)
            {
                return;
            }
            foreach (Component c in go.m_components)
            {
                if (c is T t && !c.m_destroyed)
                {
                    result.Add(t);
                }
            }
            foreach (Transform child in go.m_transform.Children())
            {
                Collect(child.gameObject, includeInactive, result);
            }
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(this, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = m_transform; t != null; t = t.parent)
            {
                received |= t.gameObject.Deliver(methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
            }
        }

        private static bool Broadcast(GameObject go, string methodName, object parameter)
        {
            bool received = go.Deliver(methodName, parameter);
            foreach (Transform child in go.m_transform.Children())
            {
                received |= Broadcast(child.gameObject, methodName, parameter);
            }
            return received;
        }

        /// <summary>Calls the named method, whatever its access, on every script of an active object.</summary>
        private bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb && !c.m_destroyed)
                {
                    received |= mb.Receive(methodName, value, true);
                }
            }
            return received;
        }

        internal override void DestroyNow()
        {
            if (m_destroyed)
            {
                return;
            }
            foreach (Transform child in m_transform.Children())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in m_components.ToArray())
            {
                c.DestroyNow();
            }
            m_transform.SetParentRaw(null);
            EngineHost.RemoveObject(this);
            m_destroyed = true;
        }
    }
}
