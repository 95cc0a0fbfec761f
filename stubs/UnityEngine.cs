// Stand-in for the Unity engine, which does not run here. It is not the engine: it holds only the
// members that the game's scripts, the example and the tests call, each doing its plain work, and
// runs the engine's frame (MonoBehaviour.RunFrame) for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        protected static readonly List<Object> objects = new List<Object>();

        public Object()
        {
            objects.Add(this);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return objects.OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public Transform transform { get; } = new Transform();
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        bool started;

        /// <summary>
        /// One frame: Start of each script new since the last frame, then every Update, then
        /// every LateUpdate, private ones included.
        /// </summary>
        public static void RunFrame()
        {
            List<MonoBehaviour> scripts = objects.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            scripts.ForEach(s => s.Call("Update"));
            scripts.ForEach(s => s.Call("LateUpdate"));
        }

        void Call(string name)
        {
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Animator : Component
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }
    }
}

namespace UnityEngine.UI
{
}
