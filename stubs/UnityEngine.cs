// Stand-in for the Unity engine, which cannot run here: only the members that the game code and
// the example call. Components live in a list on their GameObject; AddComponent runs Awake as the
// engine does. Nothing here renders.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// Only a null reference is false here, while Unity also treats destroyed objects as false.
        /// </summary>
        public static implicit operator bool(Object o) {
            return !ReferenceEquals(o, null);
        }
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class Transform : Component {
        public Transform parent;
    }

    public class Camera : Component {
        /// <summary>
        /// This stub lets callers set the camera; in Unity this property is read-only.
        /// </summary>
        public static Camera current;
    }

    public class GameObject : Object {
        private readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject() {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            var awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null) {
                awake.Invoke(component, null);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component {
            foreach (var component in components) {
                if (component is T) {
                    return (T)component;
                }
            }
            return null;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogError(object message) {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application {
        public static bool isPlaying;
    }

    public static class SystemInfo {
        public static string deviceUniqueIdentifier {
            get { return Environment.MachineName; }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditModeAttribute : Attribute {
    }
}
