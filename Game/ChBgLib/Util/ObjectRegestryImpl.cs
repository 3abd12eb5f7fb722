using System.Collections.Generic;
using UnityEngine;

namespace ChBgLib.Util
{
    /// <summary>
    /// Finds scene objects by name. An object gets in through an ObjectRegestryEntry on it, and stays
    /// found while it is inactive, until it is destroyed.
    /// </summary>
    public class ObjectRegestryImpl
    {
        private readonly Dictionary<string, object> m_objects = new Dictionary<string, object>();

        public void RegisterObject(string name, object obj)
        {
            m_objects[name] = obj;
        }

        public void UnRegisterObject(string name, object obj)
        {
            object registered;
            if (m_objects.TryGetValue(name, out registered) && registered == obj)
            {
                m_objects.Remove(name);
            }
        }

        public object GetObject(string name)
        {
            object obj;
            m_objects.TryGetValue(name, out obj);
            return obj;
        }

        public T GetObjectAndCast<T>(string name) where T : class
        {
            return GetObject(name) as T;
        }
    }

    /// <summary>
    /// Registers its game object by name when it wakes.
    /// </summary>
    public class ObjectRegestryEntry : MonoBehaviour
    {
        void Awake()
        {
            DIContainer.GetObjectRegestry().RegisterObject(gameObject.name, gameObject);
        }

        void OnDestroy()
        {
            DIContainer.GetObjectRegestry().UnRegisterObject(gameObject.name, gameObject);
        }
    }
}
