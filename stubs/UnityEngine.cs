// Stand-in for the Unity engine's scripting types (UnityEngine). Unity cannot run here: these hold
// only the members the scripts call, each doing the plain work Unity does for it. The host's frame
// step is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>A new object in the scene named "original(Clone)", at that place.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)(Object)copy;
        }

        /// <summary>Takes the object out of the scene; null is ignored, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) Engine.objects.Remove(g);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        /// <summary>Calls the method of that name on each of this object's components that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) continue;
                try { m.Invoke(c, new[] { value }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public float xMax => x + width;
        public float yMax => y + height;
        public bool Contains(Vector2 point) => point.x >= x && point.x < xMax && point.y >= y && point.y < yMax;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);
        public static Color cyan => new Color(0f, 1f, 1f, 1f);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeFieldAttribute : Attribute { }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>The clip playing now, for the host to read.</summary>
        public string playing { get; private set; }

        public void CrossFade(string animation) => playing = animation;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState();
                return state;
            }
        }
    }

    /// <summary>Set by the host for each frame.</summary>
    public static class Time
    {
        public static float deltaTime = 1f / 30f;
    }

    /// <summary>Set by the host for each frame.</summary>
    public static class Input
    {
        public static int touchCount;
    }

    /// <summary>Set by the host.</summary>
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Mathf
    {
        public static float Min(float a, float b) => a < b ? a : b;
        public static int Min(int a, int b) => a < b ? a : b;
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static float value => (float)rng.NextDouble();
        public static void InitState(int seed) => rng = new System.Random(seed);
    }

    public class Texture : Object { }

    /// <summary>A blank placeholder: only its name.</summary>
    public class Texture2D : Texture { }

    public class GUIStyle { }

    public static class Application
    {
        /// <summary>Recorded for the host, which ends the run.</summary>
        public static bool quitRequested;
        public static void Quit() => quitRequested = true;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        /// <summary>The object hit.</summary>
        public GameObject gameObject { get; }
    }
}
