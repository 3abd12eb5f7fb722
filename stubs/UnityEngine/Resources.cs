// Stand-in for the game engine's Resources and the small asset and component types the scripts name
// (namespace UnityEngine). A resource is a file in the resource folder; a ".prefab" file lists the
// component types of a blank game object, one per line. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            if (s_loaded.TryGetValue(path, out asset))
            {
                return asset;
            }
            string file = Path.Combine(EngineHost.ResourcePath, path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            bool building = EngineHost.BuildingPrefab;
            EngineHost.BuildingPrefab = true;
            try
            {
                var go = new GameObject(Path.GetFileName(path));
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim().Length > 0)
                    {
                        go.AddComponent(FindType(line.Trim()));
                    }
                }
                asset = go;
            }
            finally
            {
                EngineHost.BuildingPrefab = building;
            }
            s_loaded[path] = asset;
            return asset;
        }

        private static Type FindType(string name)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = assembly.GetType(name);
                if (t != null && typeof(Component).IsAssignableFrom(t))
                {
                    return t;
                }
            }
            throw new TypeLoadException("No component type " + name);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        private bool m_isDone;

        /// <summary>Raised once the operation is done.</summary>
        public event Action<AsyncOperation> completed;

        public bool isDone
        {
            get { return m_isDone; }
            internal set
            {
                m_isDone = value;
                if (value && completed != null)
                {
                    completed(this);
                }
            }
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;

        public Material(Material source)
        {
            mainTexture = source != null ? source.mainTexture : null;
        }
    }

    /// <summary>Web download. The stand-in has no network: every request ends at once with an error.</summary>
    public class WWW
    {
        public WWW(string url)
        {
        }

        public bool isDone
        {
            get { return true; }
        }

        public string error
        {
            get { return "no network"; }
        }

        public Texture2D texture
        {
            get { return null; }
        }
    }

    /// <summary>One call that reached the Android bridge.</summary>
    public class AndroidCall
    {
        public string ClassName;
        public string Method;
        public object[] Args;
    }

    /// <summary>
    /// The Android bridge. The stand-in activity records every call, and answers a call by the value
    /// that a host put under the method's name in Answers (none by default).
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        public static readonly List<AndroidCall> Calls = new List<AndroidCall>();
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        private readonly string m_className;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_className = className;
        }

        private object Record(string methodName, object[] args)
        {
            Calls.Add(new AndroidCall { ClassName = m_className, Method = methodName, Args = args });
            object answer;
            return Answers.TryGetValue(methodName, out answer) ? answer : null;
        }

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            object answer = Record(methodName, args);
            return answer is T ? (T)answer : default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Record(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(m_className + "." + fieldName);
            }
            return default(T);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
