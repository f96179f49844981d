// A stand-in for the Unity engine: only what src/ and the host call.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        // Finds the method by name, private ones too
        internal void Call(string method, params object[] args) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }

    public class MonoBehaviour : Component { }
    public class Collider2D : Component { }
    public class SpriteRenderer : Component { public bool enabled = true; }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            SceneManager.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
        public void SetActive(bool value) => activeSelf = value;
        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.activeSelf && o.name == name);
        /// <summary>
        /// Here a message that no component handles is skipped silently, unlike Unity, whose
        /// default SendMessage logs an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
    }

    public static class Time { public static float deltaTime; }
    /// <summary>
    /// Prints to standard output, where the host and tests read it, unlike Unity, which writes to
    /// its own log.
    /// </summary>
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        /// <summary>
        /// An axis not in the table gives 0 in this stub, unlike Unity, which throws for an axis
        /// that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    }

    public static class Random
    {
        // Both ends included
        public static float Range(float min, float max) => min + (max - min) * (float)(System.Random.Shared.Next(int.MaxValue) / (int.MaxValue - 1.0));
    }

    public static class Application
    {
        public static bool quit;
        public static void Quit() => quit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> builder;
        public static string sceneName, next;
        public static List<GameObject> objects = new();
        static HashSet<Component> started = new();

        public static void LoadScene(string name) => next = name;

        public static void Load(string name)
        {
            next = null;
            objects.Clear();
            started.Clear();
            sceneName = name;
            builder(name);
        }

        // A scene asked for loads at the frame's end
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject o in objects)
            {
                foreach (Component script in o.components)
                {
                    if (o.activeSelf)
                    {
                        if (started.Add(script))
                        {
                            script.Call("Start");
                        }
                        script.Call("Update");
                    }
                }
            }
            if (next != null)
            {
                Load(next);
            }
        }
    }
}
